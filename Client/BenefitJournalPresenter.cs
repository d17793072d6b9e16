/*
 * Shows a journal of benefits issued in healthcare units, where the user can search for benefits
 * and open one. OnViewSet installs a BenefitSearchPanel, wires its search event and the journal's
 * double click, and fills the organization lookup. A valid search stores its condition and starts
 * RunAsyncLoad. LoadEntityBck_DoWork then fetches BenefitView rows on the background worker, and
 * LoadEntityBck_RunWorkerCompleted unlocks the view and hands the rows to the journal. After a
 * Benefit is added, saved or deleted, RefreshEntity keeps the shown rows in step by asking
 * GetEntityView to re-query that one benefit under the last search condition.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Client.Controls;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Benefit;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Person.Patients;
using GALBERIX.ValidationErrors;

namespace Client {
    internal class BenefitJournalPresenter : Presenter<IJournalView> {

        Type _extendEntityType;

        /// <summary>
        /// Текущий критерий поиска
        /// </summary>
        private LogicalOperation _searchCondition;

        #region Presenter overrides

        protected override string GetCaption() {
            return "Журнал льгот, выданных в ЛПУ";
        }

        protected override void OnViewSet() {
            base.OnViewSet();

            TypedView.Journal.JournalSearch = new BenefitSearchPanel();
            TypedView.Journal.JournalSearch.SearchBegin += JournalSearch_SearchBegin;
            TypedView.Journal.JournalDoubleClick += Journal_JournalDoubleClick;
            
            // The journal only lists and opens benefits, so its add command is switched off.
            TypedView.Journal.CanAddJournalElement = false;
            TypedView.JornalFromCaption.Text = "Журнал льгот, выданных в ЛПУ";
            
            List<OrganizationView> lst;
            // Users who may manage all organizations get every organization of type Hcu, with the
            // lookup enabled. Everyone else gets only their own organization, and the lookup is
            // locked and preselected to it.
            if (User.Instance.Actions.Contains(ActionCode.ManageAllOrganizations))
            {
                // заполняем контрол с ЛПУ
                Condition con1 = new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Hcu);
                
                 lst = Directory<OrganizationView>.Get(Proxy.Instance, con1);
                 ((BenefitSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.Enabled = true;
            }
            else
            {
                Condition con = new Condition("_id", Comparison.Equal, User.Instance.OrganizationId);

                lst = Directory<OrganizationView>.Get(Proxy.Instance, con);
                ((BenefitSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.Enabled = false;
                ((BenefitSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.EditValue = User.Instance.OrganizationId;
            }
            ((BenefitSearchPanel)TypedView.Journal.JournalSearch).OrganizationViewBindingSource.DataSource = lst;
            
        }

        /// <summary>
        /// Opens the selected row in its own BenefitWorkItem window, built from the BenefitView
        /// under the cursor.
        /// </summary>
        private void Journal_JournalDoubleClick(object sender, EventArgs e)
        {
            BenefitView _selb = (BenefitView)TypedView.Journal.GetSelected();

            WorkItem workItem = new BenefitWorkItem(_selb);
            SmartApplication.Instance.WindowWorkspace.ShowWorkItem(workItem);
        }

        /// <summary>Выбор в строке поиска</summary>
        private void JournalSearch_SearchBegin(SearchEventArgs args) {
            // Invalid search input starts no load; the validation results go to OnException
            // wrapped in a BusinessLogicException.
            if (args.ValidationResults.IsValid) {
                // The view stays locked and shows progress until LoadEntityBck_RunWorkerCompleted
                // undoes both.
                TypedView.ReadOnly(true);
                TypedView.Journal.ShowProgression = true;

                // The condition is kept so that GetEntityView can apply the same filter when
                // RefreshEntity later re-checks a single benefit.
                _searchCondition = args.Condition;

                RunAsyncLoad(args.Condition);
            } else
                OnException(new BusinessLogicException(args.ValidationResults));

        }



        /// <summary>
        /// Runs on the background worker and receives the condition passed to RunAsyncLoad; it only
        /// fetches data and leaves the view untouched.
        /// </summary>
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e) {
            _extendEntityType = typeof(Benefit);

            ICondition criteria = e.Argument as ICondition;
            List<BenefitView> list = Directory<BenefitView>.Get(Proxy.Instance, criteria);
            e.Result = list;
        }

        /// <summary>
        /// The view is unlocked before the error check, so it becomes usable again even when the
        /// load failed.
        /// </summary>
        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            List<BenefitView> drugMeasureList = new List<BenefitView>();
            TypedView.ReadOnly(false);
            TypedView.Journal.ShowProgression = false;

            if (e.Error != null) {
                OnException(e.Error);
                return;
            }

            drugMeasureList = e.Result as List<BenefitView>;
            TypedView.Journal.SetData<BenefitView>(drugMeasureList);
            TypedView.Journal.ShowProgression = false;
        }

        /// <summary>Обновляет запись журнала после добавления, изменения или удаления льготы</summary>
        public override void RefreshEntity(Entity entity, EntityAction action) {

            //если критерия нет, то и обновлять ничего не надо; не льготы - не строки журнала
            if (_searchCondition == null || !(entity is Benefit))
                return;

            // Finds the journal row whose Identifier equals the changed entity's; position stays
            // -1 if the benefit is not shown.
            BindingSource bs = TypedView.Journal.JournalBindingSource;

            int position = -1;
            for (int i = 0; i < bs.Count; i++) {
                if (((Entity)bs.List[i]).Identifier.Equals(entity.Identifier)) {
                    position = i;
                    break;
                }
            }

            // ADD appends the benefit only if it matches the current search. DELETE drops the row
            // if it is shown. For SAVE, if the benefit no longer matches (for example, its
            // organization changed), the row is removed; if it now matches but was not shown, it
            // is appended; otherwise the row is replaced in place.
            switch (action) {
                case EntityAction.ADD:
                    Entity newEntity = GetEntityView(entity);
                    if (newEntity != null)
                        bs.Add(newEntity);
                    break;

                case EntityAction.DELETE:
                    if (position != -1)
                        bs.RemoveAt(position);
                    break;

                case EntityAction.SAVE:
                    Entity updEntity = GetEntityView(entity);
                    if (updEntity == null && position != -1)
                        bs.RemoveAt(position);
                    else if (updEntity != null && position == -1)
                        bs.Add(updEntity);
                    else if (updEntity != null && position != -1)
                        bs.List[position] = updEntity;

                    break;
            }

            // Writing through bs.List bypasses the BindingSource's own change events, so the bound
            // grid is told to re-read everything.
            bs.ResetBindings(true);

        }

        #endregion

        #region Public Properties

        public override Type EntityType {
            get { return typeof(Benefit); }
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Combines the stored search conditions with an Id equality in one And operation. A view
        /// is returned only when exactly one row comes back. No match, more than one match, or a
        /// failed query returns null; a failure is also reported through OnException.
        /// </summary>
        private Entity GetEntityView(Entity entity) {

            LogicalOperation criteria = new LogicalOperation(LogicalOperationType.And);

            if (_searchCondition != null) {
                // The conditions are copied into a new operation, so adding the Id test below
                // leaves _searchCondition unchanged for later searches.
                criteria.Conditions.AddRange(_searchCondition.Conditions);
            }

            Entity returnValue = null;

            // The cache is cleared first so the query sees the benefit as it was just changed.
            Directory<BenefitView>.ClearCache();

            criteria.Conditions.Add(new Condition("_id", Comparison.Equal, ((Benefit)entity).Id));
            try {
                List<BenefitView> colection
                = Directory<BenefitView>.Get(Proxy.Instance,
                        criteria);

                if (colection.Count == 1)
                    returnValue = colection[0];
            } catch (Exception exc) {
                OnException(exc);
                return null;
            }

            return returnValue;
        }

        #endregion
    }
}
