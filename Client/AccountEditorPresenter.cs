/*
 * Edits an account and its roles in one view. The account is wrapped in an editable copy that is
 * bound to the form, and the role grid is bound to the account's role list. Saving handles the
 * account first, then the roles, but only when a grid row was validated since the last role save.
 * The view closes only once no role save is pending. Account saves raise AddComplete or
 * UpdateComplete with the account id as sender.
 */
using System;
using System.Collections.Generic;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Person.UserRoleManagement;
using GALBERIX.DorroDex.Entities.Directories.Framework;

namespace Client
{
    class AccountEditorPresenter : Presenter<IAccountEditorView>
    {
        protected override string GetCaption()
        {
            return "Параметры учетной записи";
        }

        private EditableObject<Account> _accountEditable;
        /// <summary>
        /// Set by any row validation in the role grid and cleared only by a successful SaveRoles;
        /// while it is true, the apply and save paths keep the view open.
        /// </summary>
        private bool _needToSaveRoles;

        protected override void OnViewSet()
        {
            base.OnViewSet();

            // The full role directory, unfiltered, supplies the role choices; the account's own
            // roles are bound separately below.
            List<Role> roles = Directory<Role>.Get(GALBERIX.DorroDex.ClientProxy.Proxy.Instance, null);

            TypedView.RoleBindingSource.DataSource = roles;


            TypedView.ApllyAccountSettings += new EventHandler(TypedView_ApllyAccountSettings);
            TypedView.ApplyRoles += new EventHandler(TypedView_ApplyRoles);
            TypedView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(TypedView_ValidateRow);

            if (Entity != null)
            {
                // A missing role list is replaced by an empty one held by the account, so the grid
                // edits a list the account owns and SaveRoles can read it back through the binding
                // source.
                if (((Account)Entity).Roles != null)
                {
                    TypedView.AccountRolesBindingSource.DataSource = ((Account)Entity).Roles;
                }
                else
                {
                    ((Account)Entity).Roles = new List<Role>();
                    TypedView.AccountRolesBindingSource.DataSource = ((Account)Entity).Roles;
                }
                _accountEditable = new EditableObject<Account>(Entity as Account);
                // Entity is replaced by the wrapper's Current, so the later casts in SaveRoles and
                // SaveAccount work on that object.
                Entity = _accountEditable.Current;
                TypedView.AccountBindingSource.DataSource = _accountEditable.Current;
                // Marked saved right after loading, so a freshly opened card counts as unchanged.
                _accountEditable.Current.Saved = true;
            }

        }

        private void TypedView_ApplyRoles(object sender, EventArgs e)
        {
            SaveRoles();
        }

        /// <summary>
        /// Sends the grid's current role list to the employee behind the account. On failure the
        /// error is reported and the pending flag stays set, which keeps the view open in both
        /// callers.
        /// </summary>
        private void SaveRoles()
        {
            Account account = Entity as Account;
            GALBERIX.DorroDex.Entities.Person.Employee emp = account.EmployeeInfo;
            try
            {
                // The cast to List<Role> holds because OnViewSet gave this binding source a
                // List<Role> as its data source.
                emp.SetRoles(((List<Role>)TypedView.AccountRolesBindingSource.List));

                emp.Saved = true;
                _needToSaveRoles = false;

                
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
            

        }

        private void TypedView_ApllyAccountSettings(object sender, EventArgs e)
        {
            try
            {
                SaveAccount();

                if (_needToSaveRoles)
                {
                    SaveRoles();
                }

                // Tested again instead of using else: a successful SaveRoles clears the flag, so
                // the view closes after a good role save and stays open after a failed one.
                if (!_needToSaveRoles)
                {
                    TypedView.Close();
                }


            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }

        /// <summary>
        /// Any validated row in the role grid, changed or not, marks the roles for saving.
        /// </summary>
        private void TypedView_ValidateRow(object sender, EventArgs e)
        {
            _needToSaveRoles = true;
        }

        /// <summary>
        /// Same order as the apply button: account first, then roles if they changed, then close
        /// the view once the roles are saved.
        /// </summary>
        protected override void TryToSaveEntity()
        {
            try
            {
                SaveAccount();

                if (_needToSaveRoles)
                {
                    SaveRoles();
                }

                if (!_needToSaveRoles)
                {
                    TypedView.Close();
                }
                else
                {
                    // Roles that failed to save leave the account unsaved, so Close keeps the
                    // card open for another try.
                    ((Account)Entity).Saved = false;
                }
            }
            catch (Exception e)
            {
                OnException(e);
            }
        }
        /// <summary>
        /// Raised from SaveAccount with the saved account's id as sender and null arguments:
        /// AddComplete for an account that had no id before saving, UpdateComplete otherwise.
        /// </summary>
        public event EventHandler UpdateComplete;
        public event EventHandler AddComplete;

        /// <summary>
        /// Does nothing when no account was bound. Errors are passed on to the caller, which
        /// reports them and does not close the view.
        /// </summary>
        private void SaveAccount()
        {
            if (_accountEditable != null)
            {
                bool needAddEvent = false;
                // A missing id before Save marks a new account; the Id.Value reads below then
                // depend on Save having assigned one.
                if (!_accountEditable.Current.Id.HasValue)
                {
                    needAddEvent=true;
                }
                
                _accountEditable.Current.Save();
                // EndEdit runs only after Save returns; if Save throws, the edit stays open and no
                // event is raised.
                _accountEditable.EndEdit();
                ((Account)Entity).Saved = true;

                if (needAddEvent)
                {
                    if (AddComplete != null)
                    {
                        AddComplete(_accountEditable.Current.Id.Value, null);
                    }
                }
                else
                {
                    if (UpdateComplete != null)
                    {
                        UpdateComplete(_accountEditable.Current.Id.Value, null);
                    }
                }
            }
        }
    }
}
