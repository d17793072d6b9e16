/*
 * Drives the organization directory journal: it installs a search panel, loads matching
 * organizations on a background worker, and opens, adds or deletes organizations from the grid. A
 * search stores its condition in _searchCondition and passes it to RunAsyncLoad.
 * LoadEntityBck_DoWork fetches OrganizationView rows for that condition, and
 * LoadEntityBck_RunWorkerCompleted puts them into the journal and unlocks the view. RefreshEntity
 * later keeps the loaded rows in step with organizations changed elsewhere. It re-queries each
 * changed one through GetEntityView under the same stored condition, so a row stays only while it
 * still matches the search.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Client.Controls;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities;
using GALBERIX.ValidationErrors;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Organizations;
using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// Презентер для журнала Организации.
    /// </summary>
    internal class OrganizationJournalPresenter : Presenter<IJournalView>
    {

        /// <summary>
        /// Set to the Organization type each time the background load runs.
        /// </summary>
        private Type _extendEntityType;

        #region Methods

        /// <summary>
        /// Возвращает заголовок для вьюшки.
        /// </summary>
        /// <returns></returns>
        protected override string GetCaption()
        {
            return "Справочник организаций";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();

            // The panel is assigned first because the next line subscribes to SearchBegin on this
            // same new panel object.
            TypedView.Journal.JournalSearch = new OrganizationSearchPanel();
            TypedView.Journal.JournalSearch.SearchBegin += new SearchEventHandler(JournalSearch_SearchBegin);

            TypedView.Journal.JournalDoubleClick += new EventHandler(Journal_JournalDoubleClick);

            TypedView.Journal.AddNewJournalElement += new EventHandler<EventArgs>(Journal_AddNewJournalElement);
            // Adding is enabled here and switched off below when the user lacks the
            // EditOrganizationDictionary action, so the permission check has to stay after this
            // line.
            TypedView.Journal.CanAddJournalElement = true;

            //удалить организацию из журнала
            TypedView.Journal.DeleteVisible = true;
            TypedView.Journal.DeleteElement += new EventHandler(Journal_DeleteElement);

            if (!User.Instance.Actions.Contains(ActionCode.EditOrganizationDictionary))
                TypedView.Journal.CanAddJournalElement = false;

            TypedView.JornalFromCaption.Text = "Справочник организаций";
        }

        void Journal_DeleteElement(object sender, EventArgs e)
        {
            // The answer is read before the selection; a null selection or Cancel leaves both the
            // server and the grid untouched.
            DialogResult result = MessageBox.Show("Вы действительно хотите удалить выбранную запись?", "Удаление", MessageBoxButtons.OKCancel,MessageBoxIcon.Question);
            OrganizationView organization = (OrganizationView)TypedView.Journal.GetSelected();
            if (organization != null && result == DialogResult.OK)
            {
                //удалить запись
                try
                {
                    // If this call throws, the error is reported and the handler returns, so a row
                    // leaves the grid only after the server accepted the delete.
                    Proxy.Instance.DeleteOrganization(organization.Id, User.Instance.UserId);
                }
                catch (Exception ex)
                {
                    OnException(ex);
                    return;
                }
                //удалить запись из журнала
                List<OrganizationView> list = (List<OrganizationView>)TypedView.Journal.JournalBindingSource.DataSource;
                // The matching row is found by Id in the list behind the binding source; the break
                // ends the loop right after removal, so enumeration does not continue over the
                // modified list.
                foreach (OrganizationView org in list)
                {
                    if (organization.Id == org.Id)
                    {
                        // Через BindingSource: иначе таблица остается на убранной последней строке.
                        TypedView.Journal.JournalBindingSource.Remove(org);
                        TypedView.Journal.JournalBindingSource.ResetBindings(true);
                        break;
                    }
                }
            }
        }

        void Journal_JournalDoubleClick(object sender, EventArgs e)
        {
            // The selected row goes to OrganizationWorkItem to open it in the window workspace;
            // the add handler uses the parameterless constructor for a new organization instead.
            OrganizationView org = (OrganizationView) TypedView.Journal.GetSelected();

            WorkItem wi = new OrganizationWorkItem(org);
            SmartApplication.Instance.WindowWorkspace.ShowWorkItem(wi);
        }

        void JournalSearch_SearchBegin(SearchEventArgs args)
        {
            // The view stays locked with progress shown until LoadEntityBck_RunWorkerCompleted
            // undoes both, whether or not the load failed.
            TypedView.ReadOnly(true);
            TypedView.Journal.ShowProgression = true;

            // Kept so RefreshEntity and GetEntityView can later test changed organizations against
            // this same search.
            this._searchCondition = args.Condition;

            RunAsyncLoad(args.Condition);
        }

        void Journal_AddNewJournalElement(object sender, EventArgs e)
        {
            WorkItem wi = new OrganizationWorkItem();
            SmartApplication.Instance.WindowWorkspace.ShowWorkItem(wi);
        }

        /// <summary>
        /// Метод загружает список организаций из прокси.
        /// </summary>
        protected override void LoadEntityBck_DoWork(object sender,System.ComponentModel.DoWorkEventArgs e)
        {
            _extendEntityType = typeof(Organization);

            // The condition handed to RunAsyncLoad comes back as e.Argument; the as cast yields
            // null for any other type, and that null is passed on to Directory.Get.
            GALBERIX.DorroDex.Entities.Directories.Framework.ICondition kc
                = e.Argument as GALBERIX.DorroDex.Entities.Directories.Framework.ICondition;

            List<OrganizationView> list =
             Directory<OrganizationView>.Get(Proxy.Instance, kc);

            // LoadEntityBck_RunWorkerCompleted reads this list back from e.Result.
            e.Result = list;
        }


        protected override void LoadEntityBck_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Progress and read-only are reset before the error check so the view is unlocked even
            // after a failed load.
            TypedView.Journal.ShowProgression = false;
            TypedView.ReadOnly(false);

            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }

            List<OrganizationView> list = e.Result as List<OrganizationView>;
            TypedView.Journal.SetData<OrganizationView>(list);
        }

        /// <summary>
        /// Null until the first search, and RefreshEntity ignores every change while it is null.
        /// </summary>
        private LogicalOperation _searchCondition;

        /// <summary>
        /// Applies an add, delete or save of one organization to the loaded rows without rerunning
        /// the whole search, then redraws the grid.
        /// </summary>
        public override void RefreshEntity(Entity entity, EntityAction action)
        {
            // Until a search has run the journal holds no rows, so there is nothing to refresh;
            // entities other than organizations (a saved certificate, say) are not its rows.
            if (this._searchCondition == null || !(entity is Organization))
                return;

            var bindingSource = TypedView.Journal.JournalBindingSource;

            var indexOff = -1;
            // Looks for the row with the same Identifier; indexOff stays -1 when the organization
            // is not shown.
            for (var i = 0; i < bindingSource.Count; i++)
            {
                if (((Entity)bindingSource.List[i]).Identifier.Equals(entity.Identifier))
                {
                    indexOff = i;
                    break;
                }
            }

            Entity newEntity;
            switch (action)
            {
                case (EntityAction.ADD):
                    // On ADD the organization is appended only if GetEntityView finds it under the
                    // current search.
                    newEntity = GetEntityView(entity);
                    if (newEntity != null)
                        bindingSource.Add(newEntity);
                    break;
                case (EntityAction.DELETE):
                    if (indexOff != -1)
                        bindingSource.RemoveAt(indexOff);
                    break;
                // SAVE covers three cases: a shown row that no longer matches is removed, a match
                // not yet shown is appended, and a shown match is replaced in place. Example: an
                // organization edited so it fails the search gives newEntity null with indexOff 2,
                // so row 2 is removed.
                case (EntityAction.SAVE):
                    newEntity = GetEntityView(entity);
                    if (newEntity == null && indexOff != -1)
                        bindingSource.RemoveAt(indexOff);
                    else if (newEntity != null && indexOff == -1)
                        bindingSource.Add(newEntity);
                    else if (newEntity != null && indexOff != -1)
                        bindingSource.List[indexOff] = newEntity;
                    break;
                default:
                    break;
            }

            // Makes the grid reread the list after the direct edits above.
            bindingSource.ResetBindings(true);
        }

        public override Type EntityType
        {
            get { return typeof(Organization); }
        }

        /// <summary>
        /// Re-queries one organization under the stored search by copying its conditions into a new
        /// AND operation and adding an _id equality, so a row comes back only if the organization
        /// still matches.
        /// </summary>
        private Entity GetEntityView(Entity entity)
        {
            var operation = new LogicalOperation(LogicalOperationType.And);
            if (this._searchCondition != null)
            {
                operation.Conditions.AddRange(this._searchCondition.Conditions);
            }

            Entity result = null;
            Directory<OrganizationView>.ClearCache();
            operation.Conditions.Add(new Condition("_id", Comparison.Equal, ((Organization)entity).Id));
            try
            {
                var loadResult = Directory<OrganizationView>.Get(Proxy.Instance, operation);

                // Any count other than exactly one gives null, including zero when the
                // organization falls outside the search; a failed query is reported and also gives
                // null.
                if (loadResult.Count == 1)
                {
                    result = loadResult[0];
                }
            }
            catch (Exception e)
            {
                OnException(e);
            }

            return result;
        }

    
        #endregion

    }

    
}
