/*
 * Runs a journal of drug packing names in the same way. Attaching the view hooks its row-change
 * and save events and starts a background load of the rows whose _deleted field is false. Changed
 * rows gather in changedRows until the view asks to save. Then each row is saved through the
 * proxy, the directory cache and the list are cleared, and the data is reloaded.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;

using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.Directories.Framework;


namespace Client
{
	internal class PackingNameJournalPresenter : Presenter<IPackingNameJournalView>
	{
		private List<PackingName> changedRows = new List<PackingName>();
		
		protected override string GetCaption()
		{
			return "Справочник наименований упаковок ЛС";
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
		/// Keeps each changed row once. A row with a null Id is skipped while deleted, and is taken
		/// out of the queue if it becomes deleted after being queued. Rows with an Id are queued
		/// whether or not they are deleted.
		/// </summary>
		private void TypedView_RowChanged(PackingName obj)
		{
			foreach (PackingName r in changedRows)
				if (r.Equals(obj))
				{
					if (obj.Id == null && obj.Deleted) changedRows.Remove(obj);
					return;
				}
			if (obj.Id == null)
			{
				if (obj.Deleted) return;
			}
			changedRows.Add(obj);
		}

		protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
		{
			List<PackingName> packingNameList = Directory<PackingName>.Get(Proxy.Instance , new Condition("_deleted", Comparison.Equal, false));
			e.Result = packingNameList;
		}

		protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Error != null)
			{
				// The progress indicator is hidden before the error is reported, so it does not
				// stay on after a failed load.
				base.TypedView.ShowProgress = false;
				base.OnException(e.Error);
			}
			else
			{
				foreach (PackingName r in e.Result as List<PackingName>)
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
                    foreach (PackingName row in changedRows)
                    {
                        // A row without a DataProxy gets Proxy.Instance before Save is called.
                        if (row.DataProxy == null) row.DataProxy = Proxy.Instance;
                        row.Save();
                    }
                }
                Directory<PackingName>.ClearCache();
                changedRows.Clear();
                base.TypedView.SaveCompleted();
                base.TypedView.ShowProgress = true;
                base.RunAsyncLoad(base.Entity);
            }
            catch (Exception ex)
            {
                base.OnException(ex);
            }
        }
    }
}
