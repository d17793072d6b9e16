/*
 * Edits the pharmacological group directory. Attaching the view subscribes to row-change and save
 * events, shows progress and starts an asynchronous load. The worker fetches groups whose _deleted
 * is false, marks each Saved and binds the list to the view. Changed rows collect in changedRows
 * until a save, which saves each one, clears the directory cache and the list, notifies the view
 * and reloads. Load and save errors go to OnException.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.ClientProxy;

namespace Client
{
    class PharmacologicalGroupJournalPresenter : Presenter<IPharmacologicalGroupJournalView>
    {
        /// <summary>
        /// Rows awaiting save, each held once. The list is emptied only after every Save succeeds.
        /// </summary>
        private List<PharmacologicalGroup> changedRows = new List<PharmacologicalGroup>();
        
        protected override string GetCaption()
        {
            return "Справочник фармгрупп";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();

            TypedView.RowChanged += TypedView_RowChanged;
            TypedView.SaveChanges += TypedView_SaveChanges;
            TypedView.ShowProgress = true;
            RunAsyncLoad(Entity);
        }

        void TypedView_SaveChanges(object sender, EventArgs e)
        {
            TryToSaveEntity();
        }

        void TypedView_RowChanged(PharmacologicalGroup pharmacologicalGroup)
        {
            // A row already tracked is not added again. If it has never been saved (Id null) and
            // is now deleted, it is dropped instead. Returning right after Remove stops the
            // foreach from continuing over the changed list.
            foreach (PharmacologicalGroup item in changedRows)
            {
                if (item.Equals(pharmacologicalGroup))
                {
                    if (pharmacologicalGroup.Id == null && pharmacologicalGroup.Deleted)
                        changedRows.Remove(pharmacologicalGroup);
                    return;
                }
            }
            // An untracked row is added unless it is both unsaved and deleted. For example, a new
            // row deleted before any earlier change report is never tracked.
            if (pharmacologicalGroup.Id != null || !pharmacologicalGroup.Deleted)
                changedRows.Add(pharmacologicalGroup);
        }

        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            List<PharmacologicalGroup> groups =
                Directory<PharmacologicalGroup>.Get(Proxy.Instance,
                    new Condition("_deleted", GALBERIX.DorroDex.Entities.Directories.Framework.Comparison.Equal, false));

            e.Result = groups;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }
            foreach (var item in e.Result as List<PharmacologicalGroup>)
            {                
                item.Saved = true;
            }
            TypedView.BindingData.DataSource = e.Result;
            TypedView.ShowProgress = false;
        }

        protected override void TryToSaveEntity()
        {
            try
            {
                if (changedRows.Count > 0)
                {
                    foreach (PharmacologicalGroup pharmacologicalGroup in changedRows)
                    {
                        // Rows created in the view can arrive without a DataProxy, so
                        // Proxy.Instance is attached before Save.
                        if (pharmacologicalGroup.DataProxy == null)
                            pharmacologicalGroup.DataProxy = Proxy.Instance;
                        pharmacologicalGroup.Save();
                    }
                }
                // Reloading after the save rebinds the grid to fresh rows, and each of them is
                // flagged Saved again by the completion handler.
                Directory<PharmacologicalGroup>.ClearCache();
                changedRows.Clear();
                TypedView.SaveCompleted();
                TypedView.ShowProgress = true;
                RunAsyncLoad(Entity);
            }
            catch (Exception ex)
            {
                // A failing Save ends the loop early. All rows stay in changedRows, including
                // those already saved, and no reload runs.
                OnException(ex);
            }
        }
    }
}
