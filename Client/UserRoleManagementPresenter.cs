/*
 * Shows a journal of user accounts not marked deleted, loaded in the background once the view is
 * attached. It opens an account editor for a new account or for the double-clicked row. The
 * editor's completion events carry the account id as sender. Their handlers clear the account
 * cache, refetch that single row by id and insert it into the list behind the journal's binding
 * source, so the journal updates without a full reload. These handlers cast the binding source's
 * DataSource to List<AccountView>, so they rely on the list set by the load step.
 */
namespace Client
{
    using Client;
    using GALBERIX.DorroDex.ClientProxy;
    using GALBERIX.DorroDex.Entities;
    using GALBERIX.DorroDex.Entities.Directories.Framework;
    using GALBERIX.DorroDex.Entities.Person.UserRoleManagement;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    internal class UserRoleManagementPresenter : Presenter<IJournalView>
    {
        protected override string GetCaption()
        {
            return "Создание и редактирование пользователей";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            // Turns on the add action whose AddNewJournalElement event is wired below.
            base.TypedView.Journal.CanAddJournalElement = true;
            base.TypedView.Journal.JournalDoubleClick += new EventHandler(this.AccountJournal_JournalDoubleClick);
            base.TypedView.Journal.AddNewJournalElement += new EventHandler<EventArgs>(this.AccountJournal_AddNewJournalElement);
            base.TypedView.JornalFromCaption.Text = "Журнал пользователей";
            base.TypedView.Journal.ShowProgression = true;
            // Starts the load only after the handlers are wired and progress is shown. The DoWork
            // and RunWorkerCompleted overrides below supply the fetch and the completion handling.
            base.RunAsyncLoad(null);
        }

        private void AccountJournal_AddNewJournalElement(object sender, EventArgs e)
        {
            // Subscribing to AddComplete lets the journal pick up the saved account afterwards.
            AccountEditorWorkItem item = new AccountEditorWorkItem(new Account(GALBERIX.DorroDex.ClientProxy.Proxy.Instance));
            ((AccountEditorPresenter) item.Presenter).AddComplete += new EventHandler(this.UserRoleManagementPresenter_AddComplete);
            SmartApplication.Instance.WindowWorkspace.ShowWorkItem(item);
        }

        private void AccountJournal_JournalDoubleClick(object sender, EventArgs e)
        {
            // Returns null when nothing is selected or the row is not an AccountView, and then
            // nothing happens.
            AccountView selected = base.TypedView.Journal.GetSelected() as AccountView;
            if (selected != null)
            {
                Account account = null;
                try
                {
                    // Takes the first result of the id lookup. A lookup that fails or returns
                    // nothing goes to OnException and returns, so the editor does not open.
                    account = Directory<Account>.Get(GALBERIX.DorroDex.ClientProxy.Proxy.Instance, new GALBERIX.DorroDex.Entities.Directories.Framework.Condition("_id", Comparison.Equal, selected.Id))[0];
                }
                catch (Exception exception)
                {
                    base.OnException(exception);
                    return;
                }
                AccountEditorWorkItem item = new AccountEditorWorkItem(account);
                ((AccountEditorPresenter) item.Presenter).UpdateComplete += new EventHandler(this.UserRoleManagementPresenter_UpdateComplete);
                SmartApplication.Instance.WindowWorkspace.ShowWorkItem(item);
            }
        }

        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread, so it only fetches and leaves the list in e.Result for
            // the completion handler.
            e.Result = Directory<AccountView>.Get(GALBERIX.DorroDex.ClientProxy.Proxy.Instance, new GALBERIX.DorroDex.Entities.Directories.Framework.Condition("_deleted", Comparison.Equal, false));
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Progress is hidden before the error check, so it clears on both paths.
            base.TypedView.Journal.ShowProgression = false;
            if (e.Error != null)
            {
                base.OnException(e.Error);
            }
            else
            {
                base.TypedView.Journal.SetData(e.Result as System.Collections.Generic.List<AccountView>);
            }
        }

        private void UserRoleManagementPresenter_AddComplete(object sender, EventArgs e)
        {
            // Drops cached Account entries before the refetch, because the saved account has
            // changed.
            Directory<Account>.ClearCache();
            try
            {
                // Fetches by the sender id and appends the matches to the bound list.
                // ResetBindings(true) then redraws the journal.
                System.Collections.Generic.List<AccountView> list = Directory<AccountView>.Get(GALBERIX.DorroDex.ClientProxy.Proxy.Instance, new GALBERIX.DorroDex.Entities.Directories.Framework.Condition("_id", Comparison.Equal, sender));
                ((System.Collections.Generic.List<AccountView>) base.TypedView.Journal.JournalBindingSource.DataSource).AddRange(list);
                base.TypedView.Journal.JournalBindingSource.ResetBindings(true);
            }
            catch (Exception exception)
            {
                base.OnException(exception);
            }
        }

        private void UserRoleManagementPresenter_UpdateComplete(object sender, EventArgs e)
        {
            Directory<Account>.ClearCache();
            System.Collections.Generic.List<AccountView> list = null;
            try
            {
                list = Directory<AccountView>.Get(GALBERIX.DorroDex.ClientProxy.Proxy.Instance, new GALBERIX.DorroDex.Entities.Directories.Framework.Condition("_id", Comparison.Equal, sender));
            }
            catch (Exception exception)
            {
                base.OnException(exception);
                return;
            }
            // Applies the result only on exactly one match. Zero or several results leave the
            // journal as it was.
            if (list.Count == 1)
            {
                for (int i = 0; i < base.TypedView.Journal.JournalBindingSource.Count; i++)
                {
                    // Scans the bound list linearly, comparing each row's Id with sender, which
                    // this cast requires to be a boxed Guid.
                    if (((System.Collections.Generic.List<AccountView>) base.TypedView.Journal.JournalBindingSource.DataSource)[i].Id.Value.Equals((Guid) sender))
                    {
                        ((System.Collections.Generic.List<AccountView>) base.TypedView.Journal.JournalBindingSource.DataSource)[i] = list[0];
                        base.TypedView.Journal.JournalBindingSource.ResetBindings(true);
                        // After the row is replaced and the bindings are refreshed, the updated
                        // row is selected again and the scan stops at the first match.
                        base.TypedView.Journal.SetSelected(list[0]);
                        return;
                    }
                }
            }
        }
    }
}
