/*
 * Presents the pharmacological group directory and loads all rows not flagged deleted on a
 * background worker when the view is attached. The view reports edited, added and deleted rows
 * through RowChanged, and they gather in changedRows. On SaveChanges each row is written through
 * the proxy, then the directory cache is cleared, the list emptied and the full load run again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Directories;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Drug.Directory;

namespace Client
{
    class PharmacologicalGroup665JournalPresenter : Presenter<IPharmacologicalGroup665JournalView>
    {
        /// <summary>
        /// Rows awaiting a write, each held once; cleared only when every Save succeeds.
        /// </summary>
        private List<PharmacologicalGroup665> changedRows = new List<PharmacologicalGroup665>();
        protected override string GetCaption() {
    		return "Справочник фармгрупп";
    	}
        protected override void OnViewSet() {
            base.OnViewSet();
            TypedView.RowChanged += new Action<PharmacologicalGroup665>(TypedView_RowChanged);
            TypedView.SaveChanges += new EventHandler(TypedView_SaveChanges);
            TypedView.ShowProgress = true;
            // The load starts at once; Entity is handed to the worker but its DoWork ignores the
            // argument.
            RunAsyncLoad(Entity);
        }

        private void TypedView_SaveChanges(object sender, EventArgs e) {
            TryToSaveEntity();
        }

        /// <summary>
        /// Matching uses Equals. A matched row without an Id that is now deleted is removed, since
        /// it never reached storage; any other matched row stays as it is.
        /// </summary>
        private void TypedView_RowChanged(PharmacologicalGroup665 obj) {
            foreach (PharmacologicalGroup665 item in changedRows)
            {
                if (item.Equals(obj))
                {
                    if (!obj.Id.HasValue && obj.Deleted)
                    {
                        changedRows.Remove(obj);
                    }
                    return;
                }
            }

            // Example: an existing row deleted in the grid has an Id and is added so its deletion
            // is saved; a brand-new row already deleted when first reported is skipped.
            if (obj.Id.HasValue || !obj.Deleted)
            {
                changedRows.Add(obj);
            }
        }

    	protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e) {
            // Always fetches the whole non-deleted list with no search filter.
            List<PharmacologicalGroup665> result = Directory<PharmacologicalGroup665>.Get(Proxy.Instance, new Condition("_deleted",Comparison.Equal, false));
    		e.Result = result;
    	}

    	protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
    		if(e.Error != null) {
    			OnException(e.Error);
    			return;
    		}
            // Rows straight from storage are flagged Saved before binding.
            foreach (PharmacologicalGroup665 item in e.Result as List<PharmacologicalGroup665>)
    		{
    			item.Saved = true;
    		}

            TypedView.BindingData.DataSource = e.Result;
    	    TypedView.ShowProgress = false;
    	}

        protected override void TryToSaveEntity() {
            try {
                if (changedRows.Count > 0)
                {
                    foreach (PharmacologicalGroup665 item in changedRows)
                    {
                        // Rows added in the grid may have no proxy, so the shared instance is
                        // assigned before Save.
                        if (item.DataProxy == null)
                        {
                            item.DataProxy = Proxy.Instance;
                        }
                        item.Save();
                    }
                }
                // Cleared even when no rows changed, so the reload below and other readers get
                // fresh data; an exception from Save skips this and keeps changedRows intact.
                Directory<PharmacologicalGroup665>.ClearCache();
                changedRows.Clear();
                TypedView.SaveCompleted();
                TypedView.ShowProgress = true;
                RunAsyncLoad(Entity);
             }
             catch (Exception ex)
    		{
    			OnException(ex);
    		}
        }
    }
}
