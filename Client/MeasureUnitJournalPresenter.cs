/*
 * Presents the measure unit directory, loading every row not flagged deleted on a background
 * worker as soon as the view is attached. RowChanged events from the view fill changedRows with
 * rows to write. Saving writes them through the proxy, clears the directory cache, empties the
 * list and starts the same full load again, so the grid shows the stored state.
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
    class MeasureUnitJournalPresenter : Presenter<IMeasureUnitJournalView>
    {
        /// <summary>
        /// Pending rows to write, each held once until a save finishes without an exception.
        /// </summary>
        private List<MeasureUnit> changedRows = new List<MeasureUnit>();
        protected override string GetCaption() {
    		return "Справочник единиц измерения ЛС";
    	}
        protected override void OnViewSet() {
            base.OnViewSet();
            TypedView.RowChanged += new Action<MeasureUnit>(TypedView_RowChanged);
            TypedView.SaveChanges += new EventHandler(TypedView_SaveChanges);
            TypedView.ShowProgress = true;
            // Entity is passed as the worker argument, but LoadEntityBck_DoWork does not read it.
            RunAsyncLoad(Entity);
        }

        private void TypedView_SaveChanges(object sender, EventArgs e) {
            TryToSaveEntity();
        }

        /// <summary>
        /// A tracked row is never added twice; a row without an Id that becomes deleted is dropped
        /// because it was never stored. Untracked rows are added if they have an Id or are not
        /// deleted.
        /// </summary>
        private void TypedView_RowChanged(MeasureUnit obj) {
            foreach (MeasureUnit item in changedRows)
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

            if (obj.Id.HasValue || !obj.Deleted)
            {
                changedRows.Add(obj);
            }
        }

    	protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e) {
    		// No search criteria here: the single filter only excludes rows flagged deleted.
    		List<MeasureUnit> result = Directory<MeasureUnit>.Get(Proxy.Instance, new Condition("_deleted",Comparison.Equal, false));
    		e.Result = result;
    	}

    	protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
    		if(e.Error != null) {
    			OnException(e.Error);
    			return;
    		}
    		// Every loaded row is flagged Saved before it reaches the grid.
    		foreach (MeasureUnit item in e.Result as List<MeasureUnit>)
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
                    // A failing Save jumps to the catch, leaving the list, cache and grid
                    // unchanged, so the same rows are retried on the next save.
                    foreach (MeasureUnit item in changedRows)
                    {
                        if (item.DataProxy == null)
                        {
                            item.DataProxy = Proxy.Instance;
                        }
                        item.Save();
                    }
                }
                Directory<MeasureUnit>.ClearCache();
                changedRows.Clear();
                TypedView.SaveCompleted();
                TypedView.ShowProgress = true;
                // The reload replaces the grid data after the cache was cleared, so it reads from
                // storage rather than cached rows.
                RunAsyncLoad(Entity);
             }
             catch (Exception ex)
    		{
    			OnException(ex);
    		}
        }
    }
}
