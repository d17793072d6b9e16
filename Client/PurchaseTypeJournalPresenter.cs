/*
 * Loads the purchase type directory on a background worker, collects the rows the view reports as
 * changed, and saves them when the view asks. OnViewSet wires the view's events and starts the
 * first load. RowChanged fills the queue, and TryToSaveEntity empties it and reloads, so the grid
 * is rebound to fresh data after every save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Documents.Purchase;

namespace Client
{
    /// <summary>
    /// Справочник видов закупки: измененные строки копятся в changedRows и сохраняются вместе
    /// </summary>
    class PurchaseTypeJournalPresenter : Presenter<IPurchaseTypeJournalView>
    {
        /// <summary>
        /// Survives reloads: a load never clears it, and only a completed save does.
        /// </summary>
        private List<PurchaseType> changedRows = new List<PurchaseType>();

        protected override string GetCaption()
        {
            return "Справочник видов закупки";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.RowChanged += TypedView_RowChanged;
            TypedView.SaveChanges += delegate { TryToSaveEntity(); };
            // The view stays in progress mode until the load completes; on a load error the
            // completion handler returns before switching it off.
            TypedView.ShowProgress = true;
            RunAsyncLoad(Entity);
        }

        /// <summary>
        /// Строка ставится в очередь один раз; новая строка, удаленная до сохранения, из очереди
        /// убирается
        /// </summary>
        private void TypedView_RowChanged(PurchaseType purchaseType)
        {
            if (changedRows.Contains(purchaseType))
            {
                // Example: a new row with Id null is queued on its first edit, and deleting it
                // afterwards removes it here. A deleted row that has an Id stays queued, so its
                // deletion is saved.
                if (purchaseType.Id == null && purchaseType.Deleted)
                    changedRows.Remove(purchaseType);
                return;
            }
            if (purchaseType.Id != null || !purchaseType.Deleted)
                changedRows.Add(purchaseType);
        }

        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = Directory<PurchaseType>.Get(Proxy.Instance, new Condition("_deleted", Comparison.Equal, false));
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }
            foreach (PurchaseType purchaseType in (List<PurchaseType>)e.Result)
                purchaseType.Saved = true;
            TypedView.BindingData.DataSource = e.Result;
            TypedView.ShowProgress = false;
        }

        /// <summary>
        /// Сохраняет строки очереди и перечитывает справочник мимо кэша; при ошибке очередь
        /// остается
        /// </summary>
        protected override void TryToSaveEntity()
        {
            try
            {
                foreach (PurchaseType purchaseType in changedRows)
                {
                    // Any row without a DataProxy gets the shared Proxy.Instance before Save is
                    // called.
                    if (purchaseType.DataProxy == null)
                        purchaseType.DataProxy = Proxy.Instance;
                    purchaseType.Save();
                }
                Directory<PurchaseType>.ClearCache();
                changedRows.Clear();
                TypedView.SaveCompleted();
                TypedView.ShowProgress = true;
                RunAsyncLoad(Entity);
            }
            catch (Exception ex)
            {
                // When a Save throws, the queue is not cleared, so rows already saved in this pass
                // are saved again on the next attempt.
                OnException(ex);
            }
        }
    }
}
