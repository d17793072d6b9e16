/*
 * Presenter for the drug journal screen. On attach it fills the organization, division and state
 * lookups and subscribes to the view's search and action events. A search runs on a background
 * worker that loads journal rows and the non-deleted drug list, then binds them and sets the
 * action buttons from the first row. Each action handler takes the qualifying rows from the bound
 * list, groups them, and opens one invoice, write-off or report work item per group in the tab
 * workspace. Every invoice and write-off work item re-runs the search when it saves, so the
 * journal reloads after each saved document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.ClientProxy;
using System.ComponentModel;

using GALBERIX.DorroDex.Entities.Documents;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.ConstRefs;
using GALBERIX.ValidationErrors;
using GALBERIX.DorroDex;
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities.Warehouse;

namespace Client
{
    class DrugJournalPresenterNew : Presenter<IDrugJournalView>
    {
        protected override string GetCaption()
        {
            return "Журнал лекарственных средств";
        }

        /// <summary>
        /// Calls the base first, then loads server data inside a try so that a failed directory
        /// load goes to OnException while the constant lookups and all event subscriptions below
        /// still run and the screen stays usable.
        /// </summary>
        protected override void OnViewSet()
        {
            base.OnViewSet();

            try
            {
                // The In condition lists only the organization types the user has a show action
                // for: both types when the user holds both actions, one type when the user holds
                // one.
                var types = new List<Guid>();
                if (User.Instance.Actions.Contains(ActionCode.ShowWarehouseDrugJournal))
                    types.Add(OrganizationType.Warehouse);
                if (User.Instance.Actions.Contains(ActionCode.ShowPharmacyDrugJournal))
                    types.Add(OrganizationType.Pharmacy); 

                TypedView.OrganizationBindingSource.DataSource = Directory<OrganizationView>.Get(Proxy.Instance, new Condition("_organizationTypeId", Comparison.In, types));
         
                // Only warehouse and pharmacy users get their own organization preselected; other
                // users keep whatever OrganizationID the view already holds.
                if (User.Instance.OrganizationTypeId == OrganizationType.Warehouse ||
                   User.Instance.OrganizationTypeId == OrganizationType.Pharmacy)
                {
                    TypedView.OrganizationID = User.Instance.OrganizationId;
                }

                // Passes no condition, so every warehouse division is loaded into the lookup.
                TypedView.WarehouseDivisionBindingSource.DataSource = Directory<GALBERIX.DorroDex.Entities.Warehouse.WarehouseDivision>.Get(Proxy.Instance, null);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }

            TypedView.DrugItemStateBindingSource.DataSource = ConstDirectory.Inst.DrugItemState;

            TypedView.PositionStateBindingSource.DataSource = ConstDirectory.Inst.DrugStateToInvoiceCW;

            // Every handler below is reached only through these subscriptions, so the view must
            // raise these events for the presenter to act.
            TypedView.SearchBegin += new Controls.SearchEventHandler(JournalSearch_SearchBegin);

            TypedView.Deduct += new EventHandler(TypedView_Deduct);

            TypedView.ReplaceWarehouseDivision += new EventHandler(TypedView_ReplaceWarehouseDivision);

            TypedView.ReplaceToPharmacy += new EventHandler(TypedView_ReplaceToPharmacy);

            TypedView.ReturnToVendor += new EventHandler(TypedView_ReturnToVendor);

            TypedView.ReplaceToHCU += new EventHandler(TypedView_ReplaceToHCU);

            TypedView.Print += new EventHandler(TypedView_Print);

            TypedView.PrintStillageCard += new EventHandler(TypedView_PrintStillageCard);

            TypedView.ChangeHCU += new EventHandler(TypedView_ChangeHCU);
        }

        /// <summary>
        /// Unlike the invoice actions, this looks only at the Selected flag and ignores
        /// CountToReplace. The empty-list check runs first; a list with rows but none ticked shows
        /// the same warning.
        /// </summary>
        private void TypedView_PrintStillageCard(object sender, EventArgs e)
        {
            if(TypedView.BindingData.List.Count == 0)
            {
                MessageBox.Show("Выберите ЛС для печати стеллажной карточки", "Не выбраны ЛС", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            var drugs = TypedView.BindingData.List as List<WarehouseDrugs>;
            var selectedDrugs = drugs.Where(item => item.Selected).ToList();

            if (selectedDrugs.Count > 0)
            {
                // Two Torg12ReportWorkItem tabs open for the same selection, first with the flag
                // false and then with it true.
                var item = new Torg12ReportWorkItem(selectedDrugs, false);
                SmartApplication.Instance.TabWorkspace.ShowWorkItem(item);
                item = new Torg12ReportWorkItem(selectedDrugs, true);
                SmartApplication.Instance.TabWorkspace.ShowWorkItem(item);
            }
            else
            {
                MessageBox.Show("Выберите ЛС для печати стеллажной карточки", "Не выбраны ЛС", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }

        /// <summary>
        /// GetDrugsToReplace throws BusinessLogicException when nothing qualifies; the catch passes
        /// it to OnException and drugsToReplace stays null, so the handler returns without opening
        /// a work item. The other action handlers follow the same pattern.
        /// </summary>
        private void TypedView_ChangeHCU(object sender, EventArgs e)
        {
            List<WarehouseDrugs> drugsToReplace = null;

            try
            {
                drugsToReplace = GetDrugsToReplace();
            }
            catch (Exception ex)
            {
                OnException(ex);
            }

            if (drugsToReplace == null)
                return;

            CreateInvoicePHCU(drugsToReplace);
        }

        private void CreateInvoicePHCU(List<WarehouseDrugs> drugsToReplace)
        {
            // One InvoicePHCUWorkItem per distinct HcuId: rows with HcuId A, A, B give two work
            // items holding two rows and one row.
            foreach (var hcuId in drugsToReplace.Select(x => x.HcuId).Distinct())
            {
                var drugs = drugsToReplace.Where(x => x.HcuId == hcuId);
                var item = new InvoicePHCUWorkItem(drugs.ToList(), hcuId);
                item.SaveCompleted += new EventHandler(DrugItemJournalPresenter_SaveCompleted);
                SmartApplication.Instance.TabWorkspace.ShowWorkItem(item);
            }  
        }

        /// <summary>
        /// Hides the working and detail columns so the printout shows only the remaining columns,
        /// then shows them again after PrintGrid returns.
        /// </summary>
        private void TypedView_Print(object sender, EventArgs e)
        {
            var grid = TypedView.GridControl;
            SetColumnVisibility(false);
            Controls.GridPrinting.PrintGrid(grid, TypedView.SearchPanel);
            SetColumnVisibility(true);
        }

        /// <summary>
        /// Columns are looked up by name in the main GridView, so these ten names must match the
        /// grid's column names.
        /// </summary>
        private void SetColumnVisibility(bool visible)
        {
            var gridView = (DevExpress.XtraGrid.Views.Grid.GridView)TypedView.GridControl.MainView;
            gridView.Columns["Selected"].Visible = visible;
            gridView.Columns["colCountToReplace"].Visible = visible;
            gridView.Columns["ISN"].Visible = visible;
            gridView.Columns["Contractor"].Visible = visible;
            gridView.Columns["DocumentNumber"].Visible = visible;
            gridView.Columns["InvoiceCreatedDate"].Visible = visible;
            gridView.Columns["Purchase"].Visible = visible;
            gridView.Columns["Comment"].Visible = visible;
            gridView.Columns["DrugCode"].Visible = visible;
            gridView.Columns["OrganizationName"].Visible = visible;
        }

        /// <summary>
        /// Shared by every invoice and write-off action. A row qualifies only when it is Selected
        /// and its CountToReplace is set and above zero; for example, three selected rows with 5, 0
        /// and null give a list of one row. An empty result throws, so callers never receive an
        /// empty list.
        /// </summary>
        private List<WarehouseDrugs> GetDrugsToReplace()
        {
            if (TypedView.BindingData.List == null || TypedView.BindingData.List.Count == 0)
                throw new BusinessLogicException("Не выбраны ЛС");

            // Relies on the binding source holding a List<WarehouseDrugs>, which
            // LoadEntityBck_RunWorkerCompleted assigns.
            var drugs = TypedView.BindingData.List as List<WarehouseDrugs>;
            var drugsToReplace = drugs.Where(drug => drug.Selected && drug.CountToReplace != null && drug.CountToReplace > 0).ToList();

            if (drugsToReplace.Count == 0)
                throw new BusinessLogicException("Не выбраны ЛС");
          
            return drugsToReplace;
        }

        private void TypedView_ReturnToVendor(object sender, EventArgs e)
        {
            List<WarehouseDrugs> drugsToReplace = null;

            try
            {
                drugsToReplace = GetDrugsToReplace();
            }
            catch (Exception ex)
            {
                OnException(ex);
            }

            if (drugsToReplace == null)
                return;

            CreateInvoiceWC(drugsToReplace);
        }

        /// <summary>
        /// Builds one return invoice per contractor and division pair that has rows. With
        /// contractors C1 and C2, divisions D1 and D2, and rows (C1,D1), (C1,D2) and (C2,D1), three
        /// work items open and the empty (C2,D2) pair is skipped.
        /// </summary>
        private void CreateInvoiceWC(List<WarehouseDrugs> drugsToReplace)
        {
            var divisionUIds = drugsToReplace.Select(x => x.WarehouseDivisionID).Distinct().ToList();
            var contractorIds = drugsToReplace.Select(x => x.ContractorId).Distinct();
            
            foreach (var contractorId in contractorIds)
            {
                foreach (var wdId in divisionUIds)
                {
                    var drugs = drugsToReplace.Where(drug => drug.ContractorId == contractorId && drug.WarehouseDivisionID == wdId).ToList();

                    if (drugs.Count == 0)
                        continue;

                    var item = new InvoiceWCWorkItem(drugs, contractorId);
                    item.SaveCompleted += new EventHandler(DrugItemJournalPresenter_SaveCompleted);
                    SmartApplication.Instance.TabWorkspace.ShowWorkItem(item);
                }
            }
        }

        private void TypedView_ReplaceToPharmacy(object sender, EventArgs e)
        {
            List<WarehouseDrugs> drugsToReplace = null;

            try
            {
                drugsToReplace = GetDrugsToReplace();
            }
            catch (Exception ex)
            {
                OnException(ex);
            }

            if (drugsToReplace == null)
                return;

            // The first qualifying row's organization type decides the invoice kind for the whole
            // selection; a type that is neither warehouse nor pharmacy opens nothing.
            if (drugsToReplace[0].OrganizationTypeId.Value == OrganizationType.Warehouse)
            {
                CreateInvoiceWP(drugsToReplace);
            }
            if (drugsToReplace[0].OrganizationTypeId.Value == OrganizationType.Pharmacy)
            {
                CreateInvoicePP(drugsToReplace);
            }
        }

        private void CreateInvoicePP(List<WarehouseDrugs> drugsToReplace)
        {
            // Groups by HcuId in the same way as CreateInvoicePHCU, but opens InvoicePPWorkItem
            // instead.
            foreach (var hcuId in drugsToReplace.Select(x => x.HcuId).Distinct())
            {
                var drugs = drugsToReplace.Where(x => x.HcuId == hcuId);
                var item = new InvoicePPWorkItem(drugs.ToList(), hcuId);
                item.SaveCompleted += new EventHandler(DrugItemJournalPresenter_SaveCompleted);
                SmartApplication.Instance.TabWorkspace.ShowWorkItem(item);
            }
        }

        /// <summary>
        /// All qualifying rows go into a single work item, with no grouping.
        /// </summary>
        private void CreateInvoiceWP(List<WarehouseDrugs> drugsToReplace)
        {
            var item = new InvoiceWPWorkItem(drugsToReplace);
            item.SaveCompleted += new EventHandler(DrugItemJournalPresenter_SaveCompleted);
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(item);
        }

        private void TypedView_ReplaceWarehouseDivision(object sender, EventArgs e)
        {
            List<WarehouseDrugs> drugsToReplace = null;

            try
            {
                drugsToReplace = GetDrugsToReplace();
            }
            catch (Exception ex)
            {
                OnException(ex);
            }

            if (drugsToReplace == null)
                return;

            // As with the pharmacy move, the first row's organization type chooses between the
            // warehouse-to-warehouse and pharmacy-to-warehouse invoice.
            if (drugsToReplace[0].OrganizationTypeId.Value == OrganizationType.Warehouse)
            {
                CreateInvoiceWW(drugsToReplace);
            }
            if (drugsToReplace[0].OrganizationTypeId.Value == OrganizationType.Pharmacy)
            {
                CreateInvoicePW(drugsToReplace);
            }
        }

        /// <summary>
        /// Splits per contractor only when the user's division list includes the receiving
        /// division; otherwise all rows go into a single InvoiceWWWorkItem.
        /// </summary>
        private void CreateInvoiceWW(List<WarehouseDrugs> drugsToReplace)
        {
            var contractorIds = drugsToReplace.Select(x => x.ContractorId).Distinct();

            if (User.Instance.WarehouseDivisionList.Contains(ConstDirectory.Inst.ReceivingDivision))
            {
                foreach (var docId in contractorIds)
                {
                    var drugs = drugsToReplace.Where(drug => drug.ContractorId == docId).ToList();
                    var item = new InvoiceWWWorkItem(drugs);
                    item.SaveCompleted += new EventHandler(DrugItemJournalPresenter_SaveCompleted);
                    SmartApplication.Instance.TabWorkspace.ShowWorkItem(item);
                }
            }
            else
            {
                // The variable is typed as WorkItem, so it is cast back to InvoiceWWWorkItem to
                // reach SaveCompleted.
                WorkItem item = new InvoiceWWWorkItem(drugsToReplace);
                ((InvoiceWWWorkItem)item).SaveCompleted += new EventHandler(DrugItemJournalPresenter_SaveCompleted);
                SmartApplication.Instance.TabWorkspace.ShowWorkItem(item);
            }
        }

        private void CreateInvoicePW(List<WarehouseDrugs> drugsToReplace)
        {
            var item = new InvoicePWWorkItem(drugsToReplace);
            item.SaveCompleted += new EventHandler(DrugItemJournalPresenter_SaveCompleted);
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(item);
        }

        /// <summary>
        /// Warehouse selections get one write-off per ContractorId, while pharmacy selections get
        /// one write-off for all rows. The comparison is on the nullable type without .Value, so a
        /// row with no type matches neither branch.
        /// </summary>
        private void TypedView_Deduct(object sender, EventArgs e)
        {
            List<WarehouseDrugs> drugsToWriteOff = null;

            try
            {
                drugsToWriteOff = GetDrugsToReplace();
            }
            catch (Exception ex)
            {
                OnException(ex);
            }

            if (drugsToWriteOff == null)
                return;

            if (drugsToWriteOff[0].OrganizationTypeId == OrganizationType.Warehouse)
            {
                var docIds = drugsToWriteOff.Select(x => x.ContractorId).Distinct();

                foreach (var docId in docIds)
                {
                    var drugs = drugsToWriteOff.Where(drug => drug.ContractorId == docId).ToList();
                    CreateWriteOff(drugs);
                }
            }
            if (drugsToWriteOff[0].OrganizationTypeId == OrganizationType.Pharmacy)
            {
                CreateWriteOff(drugsToWriteOff);
            }
        }

        private void CreateWriteOff(List<WarehouseDrugs> drugsToWriteOff)
        {
            var item = new WriteOffInvoiceWorkItem(drugsToWriteOff);
            item.SaveCompleted += new EventHandler(DrugItemJournalPresenter_SaveCompleted);
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(item);
        }

        private void TypedView_ReplaceToHCU(object sender, EventArgs e)
        {
            List<WarehouseDrugs> drugsToReplace = null;

            try
            {
                drugsToReplace = GetDrugsToReplace();
            }
            catch (Exception ex)
            {
                OnException(ex);
            }

            if (drugsToReplace == null)
                return;

            CreateInvoiceWHCU(drugsToReplace);
        }

        private void CreateInvoiceWHCU(List<WarehouseDrugs> drugsToReplace)
        {
            var item = new InvoiceWHCUWorkItem(drugsToReplace);
            item.SaveCompleted += new EventHandler(DrugItemJournalPresenter_SaveCompleted);
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(item);
        }

        /// <summary>
        /// Shared by every invoice and write-off work item opened here: a save re-runs the view's
        /// search so the journal reloads.
        /// </summary>
        void DrugItemJournalPresenter_SaveCompleted(object sender, EventArgs e)
        {
            TypedView.Search();
        }

        /// <summary>
        /// Clears the grid filter, shows progress and locks the view before starting the load; the
        /// search condition reaches LoadEntityBck_DoWork as e.Argument.
        /// </summary>
        private void JournalSearch_SearchBegin(Controls.SearchEventArgs args)
        {
            TypedView.ClearFilter();
            TypedView.ShowProgress = true;
            TypedView.ReadOnly(true);
            RunAsyncLoad(args.Condition);
        }

        /// <summary>
        /// Runs on the background worker and makes two server calls. Their order in the result list
        /// matters because the completion handler reads the items by position: index 0 holds the
        /// journal rows and index 1 the drugs whose _deleted flag is false.
        /// </summary>
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            var result = new List<object>();
            var criteria = e.Argument as ICondition;
            var journal = Directory<WarehouseDrugs>.Get(Proxy.Instance, criteria);
            result.Add(journal);
            var allDrugs = Directory<DrugView>.Get(Proxy.Instance, new Condition("_deleted", Comparison.Equal, false));
            result.Add(allDrugs);
            e.Result = result;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The view is unlocked and the progress indicator hidden before the error check, so a
            // failed load does not leave the screen locked.
            TypedView.ReadOnly(false);
            TypedView.ShowProgress = false;
            // The grid is reset to an empty list first, so after an error it shows no rows instead
            // of the previous results.
            TypedView.BindingData.DataSource = new List<WarehouseDrugs>();

            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }

            var result = (List<object>)e.Result;
            var drugs = result[0] as List<WarehouseDrugs>;
            TypedView.BindingData.DataSource = drugs;
            TypedView.AllDrugs = result[1] as List<DrugView>;

            // The action buttons follow the first row's organization type; when the search returns
            // no rows, the buttons keep their previous state.
            if (drugs.Count > 0)
                TypedView.SetActionButtons(drugs[0].OrganizationTypeId.Value);
        }

    }
}
