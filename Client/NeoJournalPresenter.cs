/*
 * Loads warehouse drug positions into a journal panel. When the view is set, it fills the
 * warehouse-division list and the state lookups, picks a default division and subscribes to search
 * and print. A search clears the filter, locks the view, adds a state exclusion to the condition
 * and starts the background load. DoWork reads WarehouseDrugs on the worker thread, and the
 * completion handler unlocks the view and binds the result or reports the error.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.ConstRefs;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Orders;
using GALBERIX.DorroDex.Entities.Warehouse;
using GALBERIX.DorroDex.Entities.Prescriptions;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.ValidationErrors;
using DevExpress.XtraGrid.Columns;
using System.Windows.Forms;

namespace Client
{
    internal class NeoJournalPresenter : Presenter<INeoDrugJournaPanel>
    {
        /// <summary>
        /// Assigned on the worker thread at the start of each load, so it is null until the first
        /// search runs.
        /// </summary>
        private System.Type _extendEntityType;
        /// <summary>
        /// Refers to the same object that was passed to the load, so it includes the added state-3
        /// exclusion.
        /// </summary>
        LogicalOperation searchCondition;

        protected override string GetCaption()
        {
            return "Журнал лекарственных средств";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            try
            {
                TypedView.WarehouseDivisionBindingSource.DataSource =
                    Directory<WarehouseDivision>.Get(Proxy.Instance, null);
            
                // Division 1 is the default. A warehouse user with divisions gets the first
                // division in their list instead.
                int wdivid = 1;
                if (User.Instance.OrganizationTypeId == OrganizationType.Warehouse && User.Instance.WarehouseDivisionList.Count > 0)
                {
                    wdivid = User.Instance.WarehouseDivisionList[0];
                }
                TypedView.WarehouseDivisionID = wdivid;
            }
            catch (Exception ex)
            {
                OnException(ex);
            }

            // These lines run after the try block, so the state lookups are still filled and the
            // handlers are still subscribed even if loading the divisions failed.
            TypedView.DrugItemStateBindingSource.DataSource = ConstDirectory.Inst.DrugItemState;
            TypedView.PositionStateBindingSource.DataSource = ConstDirectory.Inst.DrugStateToInvoiceCW;

            // Each call to OnViewSet subscribes again, so setting the view twice would run every
            // search and print twice.
            TypedView.SearchBegin += new Controls.SearchEventHandler(JournalSearch_SearchBegin);
            TypedView.Print += new EventHandler(TypedView_Print);
        }

        /// <summary>
        /// Calling the view's search again reloads the grid with the panel's current condition, so
        /// the saved changes appear in it.
        /// </summary>
        private void DrugItemJournalPresenter_SaveCompleted(object sender, EventArgs e)
        {
            TypedView.Search();
        }

        /// <summary>
        /// Clears the filter and locks the view until loading completes. The RunWorkerCompleted
        /// handler unlocks it on both success and error.
        /// </summary>
        void JournalSearch_SearchBegin(Controls.SearchEventArgs args)
        {
            TypedView.ClearFilter();
            TypedView.ShowProgress = true;
            TypedView.ReadOnly(true);
            // Every search also excludes positions whose invoice-position state is 3. This
            // condition is added to the caller's condition object itself.
            args.Condition.Conditions.Add(
                new Condition("_invoicePositionState", Comparison.NotEqual, (byte)3));
            searchCondition = args.Condition;
            RunAsyncLoad(args.Condition);
        }

        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            _extendEntityType = typeof(WarehouseDrugs);
            // An argument that is not an ICondition becomes null here and is passed to Get
            // unchanged.
            ICondition c = e.Argument as ICondition;
            List<WarehouseDrugs> t = Directory<WarehouseDrugs>.Get(Proxy.Instance, c);
            e.Result = t;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            TypedView.ReadOnly(false);
            TypedView.ShowProgress = false;
            // The grid is emptied before the error check, so a failed search leaves it empty
            // rather than showing old results.
            TypedView.WarehouseDrugsBindingSource.DataSource = new List<WarehouseDrugs>();
            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }

            List<WarehouseDrugs> i = e.Result as List<WarehouseDrugs>;
            TypedView.WarehouseDrugsBindingSource.DataSource = i;
        }

        private void TypedView_Print(object sender, EventArgs e)
        {
            // The grid and search panel are read from the concrete class, so this cast throws
            // InvalidCastException when the view is any other INeoDrugJournaPanel.
            NeoDrugJournaPanel journal = (NeoDrugJournaPanel)TypedView;
            Controls.GridPrinting.PrintGrid(journal.Grid, journal.SearchPanel);
        }
    }
}
