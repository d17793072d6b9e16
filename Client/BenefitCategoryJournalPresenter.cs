/*
 * Runs a journal view of benefit categories. When a view is attached, it subscribes to the view's
 * row-change and save events and loads the categories whose _deleted field is false on a
 * background worker, binding them to the view. Edited rows collect in changedRows. A save request
 * writes each one through the proxy, clears the directory cache, empties the list and reloads the
 * grid.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;

using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Benefit;
using GALBERIX.DorroDex.Entities.Directories.Framework;



namespace Client
{
	internal class BenefitCategoryJournalPresenter : Presenter<IBenefitCategoryJournalView>
	{
		/// <summary>
		/// Rows to write on the next save; a row found here by Equals is not added again.
		/// </summary>
		private List<BenefitCategory> changedRows = new List<BenefitCategory>();
		
		protected override string GetCaption()
		{
			return "Справочник льготных категорий";
		}
		
		protected override void OnViewSet()
		{
            base.OnViewSet();

			base.TypedView.RowChanged += TypedView_RowChanged;
			base.TypedView.SaveChanges += TypedView_SaveChanges;
			base.TypedView.ShowProgress = true;
			base.RunAsyncLoad(base.Entity);
		}

		private void TypedView_SaveChanges(object sender, EventArgs e)
		{
			TryToSaveEntity();
		}

		/// <summary>
		/// Queues a row the view reports as changed. A row with an empty Id that is already queued
		/// and then arrives deleted is dropped, so it is never saved. One with an empty Id that
		/// arrives deleted is never queued. Rows with a real Id are queued even when deleted.
		/// </summary>
		private void TypedView_RowChanged(BenefitCategory obj)
		{
			foreach (BenefitCategory r in changedRows)
				if (r.Equals(obj))
				{
					// Removing inside the foreach works only because return follows at once and
					// the loop never resumes.
					if (obj.Id == Guid.Empty && obj.Deleted) changedRows.Remove(obj);
					return;
				}
            if (obj.Id == Guid.Empty)
            {
                if (!obj.Deleted) changedRows.Add(obj);
            }
            else changedRows.Add(obj);
		}

		protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
		{
			List<BenefitCategory> packingNameList = Directory<BenefitCategory>.Get(Proxy.Instance , new Condition("_deleted", Comparison.Equal, false));
			e.Result = packingNameList;
		}

		protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Error != null)
			{
				base.OnException(e.Error);
			}
			else
			{
				foreach (BenefitCategory r in e.Result as List<BenefitCategory>)
				{
					r.Saved = true;
				}
				base.TypedView.BindingData.DataSource = e.Result;
				base.TypedView.ShowProgress = false;
			}
		}

        protected override void TryToSaveEntity()
        {
            try
            {
                if (changedRows.Count > 0)
                {
                    foreach (BenefitCategory row in changedRows)
                    {
                        if (row.DataProxy == null) row.DataProxy = Proxy.Instance;
                        row.Save();
                    }
                }
                Directory<BenefitCategory>.ClearCache();
                changedRows.Clear();
                base.TypedView.SaveCompleted();
                base.TypedView.ShowProgress = true;
                base.RunAsyncLoad(base.Entity);
            }
            catch (Exception ex)
            {
                // If any Save throws, changedRows is not cleared and no reload runs.
                base.OnException(ex);
            }
        }
    }
}
