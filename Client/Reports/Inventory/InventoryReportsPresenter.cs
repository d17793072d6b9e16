/*
 * Loads and shows the inventory listing report for one inventory document. Attaching the view
 * shows progress and starts a background load, which fetches that document's positions and sorts
 * them by drug name. The completion handler hides progress, then either reports the error or binds
 * the positions and the document to the view and activates the report. Inventory must be set
 * before the view is attached.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using GALBERIX.DorroDex.Entities.Inventory;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.ClientProxy;

namespace Client.Reports.Inventory
{
    class InventoryReportsPresenter : Presenter<IInventoryReportsView>
    {
        protected override string GetCaption()
        {
            return "Инвентаризационная опись";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            base.TypedView.ShowProgress = true;
            RunAsyncLoad(base.Entity);
        }

        private InventoryDocument _inventory;
        public InventoryDocument Inventory { set { _inventory = value; } }

        public bool PrintCounts { get; set; }

        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            List<InventoryPositionView> r = Directory<InventoryPositionView>.Get(Proxy.Instance, new Condition("_inventoryId",
               Comparison.Equal, _inventory.Id));

            // A null DrugName throws here, and BackgroundWorker passes that exception on through
            // e.Error.
            r.Sort(delegate (InventoryPositionView a, InventoryPositionView b) { return a.DrugName.CompareTo(b.DrugName); });

            e.Result = r;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            base.TypedView.ShowProgress = false;

            // Progress is already hidden, so a failed load leaves the view unbound.
            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }

            base.TypedView.BindingData.DataSource = e.Result;
            base.TypedView.BindingDocument.DataSource = _inventory;
            // The flag is copied only at completion, so later changes to PrintCounts don't reach
            // this report.
            base.TypedView.PrintCounts = this.PrintCounts;
            base.TypedView.ActivateReport();
        }
    }
}
