/*
 * Runs the patient journal window. When the view is attached, it installs a patient search panel
 * and wires up cell colouring, double-click, add and search events. It also fills the Hcu lookup
 * with either every Hcu organization or only the user's own one, depending on the user's rights.
 * Each search stores its condition and loads rows in the background; rows come back as PatientView
 * or PatientViewWithHcu, depending on whether a "_setupHcuId" condition is present. Patient
 * editors opened from the journal raise Save, which goes to RefreshEntity; it re-queries that one
 * patient under the stored search and adds, replaces or removes its row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Person.Patients;
using DevExpress.XtraGrid.Views.Base;
using Client.Controls;

namespace Client
{
    class PatientJournalPresenter : Presenter<IJournalView>
    {
        private Type _extendEntityType = null;
        /// <summary>
        /// Condition of the latest search, null until the first search runs; RefreshEntity and
        /// GetEntityView reuse it so refreshed rows obey the same filter.
        /// </summary>
        private LogicalOperation _searchCondition = null;

        protected override string GetCaption()
        {
            return "Журнал пациентов";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.Journal.JournalSearch = new PatientSearchPanel();
            TypedView.Journal.JournalSearch.SearchBegin += JournalSearch_SearchBegin;
            TypedView.Journal.JournalDoubleClick += Journal_JournalDoubleClick;
            TypedView.Journal.JournalGridView.CustomDrawCell += JournalGridView_CustomDrawCell;

            if (User.Instance.OrganizationTypeId == OrganizationType.Hcu)
            {
                TypedView.JornalFromCaption.Text = "Журнал пациентов по ЛПУ";
            }

            try
            {
                List<OrganizationView> organizations;
                // Users with the fast-journal right, and pharmacy users, may pick any Hcu, so the
                // lookup is enabled and filled with all of them.
                if (User.Instance.Actions.Contains(ActionCode.PatientFastJournalView) || 
                    User.Instance.OrganizationTypeId == OrganizationType.Pharmacy)
                {
                    //Загрузка справочника всех действующих ЛПУ
                    Condition condition = new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Hcu);

                    organizations = Directory<OrganizationView>.Get(Proxy.Instance, condition);

                    ((PatientSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.Enabled = true;
                
                }
                else
                {
                    //Загрузка справочника only one ЛПУ пользователя
                    Condition condition = new Condition("_id", Comparison.Equal, User.Instance.OrganizationId);

                    // Any other user gets only their own organization, preselected in a disabled
                    // lookup, so they cannot search other organizations.
                    organizations = Directory<OrganizationView>.Get(Proxy.Instance, condition);

                    ((PatientSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.Enabled = false;
                    ((PatientSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.EditValue = User.Instance.OrganizationId;
                }

                // The add handler is attached only for users with the edit right, so other users
                // have no way to create patients from here.
                if (User.Instance.Actions.Contains(ActionCode.EditPatients))
                {
                    TypedView.Journal.CanAddJournalElement = true;
                    TypedView.Journal.AddNewJournalElement += Journal_JournalAdd;
                }

                ((PatientSearchPanel)TypedView.Journal.JournalSearch).OrganizationViewBindingSource.DataSource = organizations;
            }
            catch (Exception ex)
            {
                // If a directory load throws, the error is reported and the remaining setup is
                // skipped: the lookup gets no data source, and add may stay disabled.
                OnException(ex);
            }
        }

        /// <summary>
        /// Colours are applied in order and later checks overwrite earlier ones, so the precedence
        /// is Recusant (red), then federal benefits (green), then several benefits (orange), then
        /// exactly one (blue). Example: BenefitsCount 2 with FederalBenefitsCount 1 sets orange and
        /// then green, so the row is drawn green.
        /// </summary>
        void JournalGridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            var benCount = ((PatientView)TypedView.Journal.JournalGridView.GetRow(e.RowHandle)).BenefitsCount;
            var fedBen = ((PatientView)TypedView.Journal.JournalGridView.GetRow(e.RowHandle)).FederalBenefitsCount;

            if (benCount == 1)
            {
                e.Appearance.ForeColor = Color.Blue;
            }
            else if (benCount > 1)
            {
                e.Appearance.ForeColor = Color.DarkOrange;
            }
            if (fedBen > 0)
            {
                e.Appearance.ForeColor = Color.Green;
            }
            if (((PatientView)TypedView.Journal.JournalGridView.GetRow(e.RowHandle)).Recusant)
            {
                e.Appearance.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Subscribing to the editor's Save before showing it lets any save, add or delete made
        /// there flow back into this journal through RefreshEntity.
        /// </summary>
        private void Journal_JournalDoubleClick(object sender, EventArgs e)
        {
            PatientView selected = (PatientView)TypedView.Journal.GetSelected();
            PatientWorkItem workitem = new PatientWorkItem(selected);
            ((PatientPresenter)workitem.Presenter).Save += PatientJournalPresenter_Save;
            SmartApplication.Instance.WindowWorkspace.ShowWorkItem(workitem);
        }

        private void Journal_JournalAdd(object sender, EventArgs e)
        {
            PatientWorkItem workitem = new PatientWorkItem();
            ((PatientPresenter)workitem.Presenter).Save += PatientJournalPresenter_Save;
            SmartApplication.Instance.WindowWorkspace.ShowWorkItem(workitem);
        }

        void PatientJournalPresenter_Save(object sender, PatientArgs e)
        {
            // The sender is the saved entity itself; the action tells RefreshEntity whether to
            // add, remove or re-check its row.
            RefreshEntity((Entity)sender, e.Action);
        }

        /// <summary>
        /// Runs on the background worker with the search condition passed to RunAsyncLoad. Every
        /// condition except "_setupHcuId" is copied into a new And group. Example: a search on
        /// {_lastName, _setupHcuId} sets flag, so PatientViewWithHcu is queried with the full
        /// original search. A search on {_lastName} alone queries PatientView with the copy.
        /// </summary>
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            _extendEntityType = typeof(Patient);

            LogicalOperation search = e.Argument as LogicalOperation;
            LogicalOperation condition = new LogicalOperation(LogicalOperationType.And);
            bool flag = false;
            foreach (ICondition c in search.Conditions)
            {
                if (c is Condition && ((Condition)c).FieldName == "_setupHcuId")
                {
                    flag = true;
                }
                else
                {
                    condition.Conditions.Add(c);
                }
            }

            if (!flag)
            {
                var workend = Directory<PatientView>.Get(Proxy.Instance, condition);
                e.Result = workend;
            }
            else
            {
                var pvwh = Directory<PatientViewWithHcu>.Get(Proxy.Instance, search, 0);
                e.Result = pvwh;
            }
        }

        /// <summary>
        /// Runs after the worker ends. The view is unlocked and progress hidden before the error
        /// check, so a failed search still leaves the window usable.
        /// </summary>
        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            TypedView.Journal.ShowProgression = false;
            TypedView.ReadOnly(false);
            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }
            // The result's exact list type decides which row type gets bound; a result of any
            // other type is ignored.
            if (e.Result.GetType() == typeof(List<PatientView>))
            {
                TypedView.Journal.SetData<PatientView>((List<PatientView>)e.Result);
            }
            else if (e.Result.GetType() == typeof(List<PatientViewWithHcu>))
            {
                TypedView.Journal.SetData<PatientViewWithHcu>((List<PatientViewWithHcu>)e.Result);
            }
        }

        private void JournalSearch_SearchBegin(SearchEventArgs args)
        {
            TypedView.ReadOnly(true);
            TypedView.Journal.ShowProgression = true;
            // The condition is stored before loading starts, so later refreshes filter the same
            // way as the rows being shown.
            _searchCondition = args.Condition;
            RunAsyncLoad(args.Condition);
        }

        public override void RefreshEntity(Entity entity, EntityAction action)
        {
            // Until a search has run the journal holds no rows, so there is nothing to update;
            // entities other than patients (a saved benefit, say) are not its rows.
            if (_searchCondition == null || !(entity is Patient))
            {
                return;
            }

            // Linear scan by Identifier; recordId stays -1 when the patient is not currently
            // shown.
            BindingSource bs = TypedView.Journal.JournalBindingSource;

            int recordId = -1;
            int i;
            for (i = 0; i < bs.Count; i++)
            {
                if (((Entity)bs.List[i]).Identifier.Equals(entity.Identifier))
                {
                    recordId = i;
                    break;
                }
            }
            Entity ne;
            switch (action)
            {
                case EntityAction.ADD:
                    ne = GetEntityView(entity);
                    if (ne != null)
                    {
                        bs.Add(ne);
                    }
                    break;
                case EntityAction.DELETE:
                    if (recordId != -1)
                    {
                        bs.RemoveAt(recordId);
                    }
                    break;
                // A save is re-checked against the search. If the patient no longer matches, its
                // row is removed; if it now matches, a row is added; if it still matches, the row
                // is replaced in place.
                case EntityAction.SAVE:
                    ne = GetEntityView(entity);
                    if (ne == null && recordId != -1)
                    {
                        bs.RemoveAt(recordId);
                    }
                    else if (ne != null && recordId == -1)
                    {
                        bs.Add(ne);
                    }
                    else if (ne != null && recordId != -1)
                    {
                        bs.List[recordId] = ne;
                    }
                    break;
                default:
                    break;
            }
            // Passing true makes the grid reread the whole list, including a row replaced through
            // bs.List directly.
            bs.ResetBindings(true);
        }

        private Entity GetEntityView(Entity entity)
        {
            try
            {
                // Rebuilds the last search and later adds an "_id" filter, so a row comes back
                // only while the patient still satisfies the search.
                LogicalOperation condition = new LogicalOperation(LogicalOperationType.And);
                if (_searchCondition != null)
                {
                    condition.Conditions.AddRange(_searchCondition.Conditions);
                }
                Entity result = null;

                // Uses the same "_setupHcuId" test as LoadEntityBck_DoWork, so the refreshed row
                // has the same type as the rows already bound.
                bool flag = false;
                foreach (ICondition c in _searchCondition.Conditions)
                {
                    if (c is Condition && ((Condition)c).FieldName == "_setupHcuId")
                    {
                        flag = true;
                    }
                }

                Directory<PatientView>.ClearCache();
                if (!flag)
                {
                    condition.Conditions.Add(new Condition("_id", Comparison.Equal, ((Patient)entity).Id));
                    List<PatientView> list = Directory<PatientView>.Get(Proxy.Instance, condition);
                    // Only exactly one match counts; zero rows yields null, which RefreshEntity
                    // reads as "not in this journal".
                    if (list.Count == 1)
                    {
                        result = list[0];
                    }
                }
                else
                {
                    Directory<PatientView>.ClearCache();
                    condition.Conditions.Add(new Condition("_id", Comparison.Equal, ((Patient)entity).Id));
                    List<PatientViewWithHcu> list = Directory<PatientViewWithHcu>.Get(Proxy.Instance, condition, 0);
                    if (list.Count == 1)
                    {
                        result = list[0];
                    }
                }

                return result;
            }
            catch (Exception ex)
            {
                // On failure the error is reported and null is returned, so a SAVE in progress
                // removes the patient's row as if it no longer matched.
                OnException(ex);
                return null;
            }
        }
    }
}
