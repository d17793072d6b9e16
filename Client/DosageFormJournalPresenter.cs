/*
 * Backs an editable list of dosage forms. Attaching the view hooks its row-change and save events,
 * turns on the progress indicator and starts a background load of records whose _deleted flag is
 * false. Edited rows are collected in changedRows. A save writes each of them, then clears the
 * list and reloads the data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.Directories.Framework;

namespace Client
{
    class DosageFormJournalPresenter : Presenter<IDosageFormJournalView>
    {
        #region overrides localcode

        protected override String GetCaption()
        {
            return "Справочник лекарственных форм";
        }

        protected override void  OnViewSet()
        {
 	        base.OnViewSet();
            ((IDosageFormJournalView)View).RowChanged += DosageFormJournalPresenter_RowChanged;
            ((IDosageFormJournalView)View).SaveChanges += DosageFormJournalPresenter_SaveChanges;
            ((IDosageFormJournalView)View).ShowProgress = true;
            RunAsyncLoad(Entity);
        }

        private void DosageFormJournalPresenter_SaveChanges(object sender, EventArgs e)
        {
            TryToSaveEntity();
        }

        /// <summary>
        /// Tracks pending rows. A row already in the list stays unless it has no Id and is marked
        /// deleted, in which case it is dropped without being saved. An untracked row is added
        /// unless it is both new and deleted.
        /// </summary>
        private void DosageFormJournalPresenter_RowChanged(DosageForm obj)
        {
            foreach (DosageForm item in changedRows)
            {
                if (item.Equals(obj))
                {
                    if (obj.Id == null && obj.Deleted)
                    {
                        changedRows.Remove(obj);
                    }
                    return;
                }
            }
            if (obj.Id != null || !obj.Deleted)
            {
                changedRows.Add(obj);
            }
        }

        private List<DosageForm> changedRows = new List<DosageForm>();

        #endregion

        #region Overrides base class

        protected override void LoadEntityBck_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs on the background worker and fetches only the entries not flagged as deleted.
            List<DosageForm> entityList = Directory<DosageForm>.Get(Proxy.Instance, new Condition("_deleted", Comparison.Equal, false));
            e.Result = entityList;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(System.Object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }
            // Marks each fetched item as Saved before it is bound.
            foreach (Entity item in e.Result as List<DosageForm>)
            {
                item.Saved = true;
            }

            ((IDosageFormJournalView)View).BindingData.DataSource = e.Result;
            ((IDosageFormJournalView)View).ShowProgress = false;
        }

        protected override void TryToSaveEntity()
        {
            try
            {
                if (changedRows.Count > 0)
                {
                    foreach (DosageForm item in changedRows)
                    {
                        // Rows created in the grid may lack a DataProxy, so the shared proxy is
                        // assigned before Save.
                        if (item.DataProxy == null)
                        {
                            item.DataProxy = Proxy.Instance;
                        }
                        item.Save();
                    }
                }
                // Reached only if every Save succeeded. If any Save throws, changedRows keeps its
                // rows and the error goes to OnException.
                Directory<DosageForm>.ClearCache();
                changedRows.Clear();
                ((IDosageFormJournalView)View).SaveCompleted();
                ((IDosageFormJournalView)View).ShowProgress = true;
                // Reloads the data so the grid shows the stored state after saving.
                RunAsyncLoad(Entity);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }
        #endregion
    }
}
