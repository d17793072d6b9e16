/*
 * Presents the disease directory in a grid, loading rows on a background worker only when the view
 * raises a search. RowChanged events from the view collect edited, added and deleted rows in
 * changedRows. SaveChanges writes each collected row through the proxy, clears the directory cache
 * and empties the list. Loaded rows are flagged Saved before binding, so only rows the view
 * reports afterwards are written.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using GALBERIX.DorroDex.Entities.Directories;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities.Directories.Framework;

namespace Client
{
    class DiseaseDirectoryPresenter : Presenter<IDiseaseDirectoryView>
    {
        /// <summary>
        /// Rows reported as changed since the last successful save, each held once; emptied only
        /// after every row saved without an exception.
        /// </summary>
        private List<Disease> changedRows = new List<Disease>();
    	protected override string GetCaption() {
    		return "Справочник МКБ";
    	}
        /// <summary>
        /// Only hooks the view's events; this presenter starts no load here, so the grid waits for
        /// the first search.
        /// </summary>
        protected override void OnViewSet() {
            base.OnViewSet();
            TypedView.RowChanged += new Action<Disease>(TypedView_RowChanged);
            TypedView.SaveChanges += new EventHandler(TypedView_SaveChanges);
            TypedView.SearchBegin += new Controls.SearchEventHandler(TypedView_SearchBegin);
        }

        private void TypedView_SearchBegin(Controls.SearchEventArgs args) {
            TypedView.ShowProgress = true;
            RunAsyncLoad(args);
        }

        private void TypedView_SaveChanges(object sender, EventArgs e) {
            TryToSaveEntity();
        }

        /// <summary>
        /// A row already in the list is not added twice. If it has no Id and is now deleted, it was
        /// never stored and is dropped: a new row edited and then deleted before saving sends
        /// nothing.
        /// </summary>
        private void TypedView_RowChanged(Disease obj) {
            foreach (Disease item in changedRows)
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

            // An untracked row is added if it already has an Id (deletions included) or is not
            // deleted; a new row that is deleted when first reported is ignored.
            if (obj.Id.HasValue || !obj.Deleted)
            {
                changedRows.Add(obj);
            }
        }

    	protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e) {
            LogicalOperation condition = ((Controls.SearchEventArgs)e.Argument).Condition;
            // Changes the search's own condition object so rows flagged deleted never come back.
            condition.Conditions.Add(new Condition("_deleted", Comparison.Equal, false));
    		List<Disease> result = Directory<Disease>.Get(Proxy.Instance, condition);

    		e.Result = result;
    	}

    	protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
    		if(e.Error != null) {
    			TypedView.ShowProgress = false;
    			OnException(e.Error);
    			return;
    		}
    		foreach (Disease item in e.Result as List<Disease>)
    		{
    			item.Saved = true;
    		}
            // Таблица под Mono падает, если текущая строка прежнего списка за концом нового.
            TypedView.BindingData.Position = 0;
            TypedView.BindingData.DataSource = e.Result;
    	    TypedView.ShowProgress = false;
    	}

        protected override void TryToSaveEntity() {
            try {
                if (changedRows.Count > 0)
                {
                    foreach (Disease item in changedRows)
                    {
                        // Rows created in the grid may have no proxy; the shared instance is
                        // assigned so Save can go through it.
                        if (item.DataProxy == null)
                        {
                            item.DataProxy = Proxy.Instance;
                        }
                        item.Save();
                    }
                }
                // Runs even when nothing changed. If any Save throws, these steps are skipped and
                // changedRows keeps every row, including those already written, so they are saved
                // again next time.
                Directory<Disease>.ClearCache();
                changedRows.Clear();
                TypedView.SaveCompleted();
            }
            catch (Exception ex)
    		{
    			OnException(ex);
    		}
        }
    }
}
