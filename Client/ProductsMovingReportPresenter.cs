/*
 * Produces the products-movement report. Filter lookups load once when the view is attached,
 * report rows load on each refresh request, and printing builds a preview from the current filters
 * and grid. Both loads share one background worker and are told apart by a boolean argument: true
 * for lookups, false for rows. The completion handler tells the results apart by count, three
 * items versus one. The view's controls are reached by position: 0 is the date interval, 1 the
 * organization, 3 the grid, 4 the warehouse division and 5 the budget.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Printing;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Warehouse;
using GALBERIX.DorroDex.Entities.ConstRefs;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.ReportEntities.CustomReports;
using GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.RemainsAndMoving;
using GALBERIX.DorroDex.ClientProxy;
using Client.Controls;
using Client.Controls.PrintingLinks;

namespace Client
{
    /// <summary>
    /// Отчет "Движение товаров"
    /// </summary>
    class ProductsMovingReportPresenter : Presenter<IProductsMovingReportView>
    {
        protected override string GetCaption()
        {
            return "Движение товаров";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();            
            TypedView.PrintReport += new EventHandler(TypedView_PrintReport);
            TypedView.RefreshPharmacyInputOutput += new EventHandler(TypedView_RefreshPharmacyInputOutput);
            TypedView.ShowProgress = true;
            // True selects the lookup branch of LoadEntityBck_DoWork.
            RunAsyncLoad(true);          
        }

        void TypedView_RefreshPharmacyInputOutput(object sender, EventArgs e)
        {
            TypedView.ShowProgress = true;            
            RunAsyncLoad(false);
        }

        int DrugToIdConverter(DrugView drug)
        {
            return drug.GroupId;
        }

        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            List<object> returnCollection = new List<object>();
            if ((bool)e.Argument)
            {
                List<DrugView> drug = Directory<DrugView>.Get(Proxy.Instance, null);
                // The grouped list from DrugHelper.GetDrugViewGroups replaces the raw drug list
                // before it is returned.
                drug = DrugHelper.GetDrugViewGroups(drug);
                returnCollection.Add(drug);

                // The Or of two conditions limits organizations to pharmacies and warehouses.
                LogicalOperation lOp = new LogicalOperation(LogicalOperationType.Or);
                lOp.Conditions.Add(new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Pharmacy));
                lOp.Conditions.Add(new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Warehouse));
                List<OrganizationView> org = Directory<OrganizationView>.Get(Proxy.Instance, lOp);
                returnCollection.Add(org);

                List<WarehouseDivision> warehouseDivisions = new List<WarehouseDivision>(Directory<WarehouseDivision>.Get(Proxy.Instance, null));
                // For a pharmacy user, the receiving and not-received divisions are dropped from
                // the division choices.
                if (User.Instance.OrganizationTypeId == OrganizationType.Pharmacy)
                {
                    warehouseDivisions.RemoveAll(div => { if (div.Id == ConstDirectory.Inst.ReceivingDivision || div.Id == ConstDirectory.Inst.NotReceivedDivision) return true; else return false; });
                }
                returnCollection.Add(warehouseDivisions);
            }
            else
            {
                // Rows are grouped by drug code and organization and filtered by the view's
                // current filters and the user's id.
                List<CustomReportGrouping> selectColumns = new List<CustomReportGrouping>();
                selectColumns.Add(CustomReportGrouping.DrugCode);
                selectColumns.Add(CustomReportGrouping.Organization);
              
                List<RemainsCustomReport> remainsMoving = RemainsCustomReport.GetRemains(Proxy.Instance, selectColumns, CustomReportGrouping.None, TypedView.Filters, User.Instance.UserId);
                // Keeps only items that moved; for example, a row with InputCount 5 and
                // OutputCount 0 stays, while 0 and 0 is removed.
                remainsMoving.RemoveAll(item => { if (item.InputCount == 0 && item.OutputCount == 0) return true; else return false; });
                returnCollection.Add(remainsMoving);
            }
            e.Result = returnCollection;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null) { 
                TypedView.ShowProgress = false;
                OnException(e.Error);
                return; 
            }
            List<Control> controls = TypedView.GetControls();
            List<object> result = (List<object>)e.Result;
            // Only the lookup branch returns more than one item, so the count picks the branch.
            if (result.Count > 1)
            {
                TypedView.DrugBindingSource.DataSource = result[0];
                TypedView.OrganizationsBindingSource.DataSource = result[1];
                (controls[1] as DevExpress.XtraEditors.LookUpEdit).EditValue = User.Instance.OrganizationId;
                TypedView.WarehouseDivisionBindingSource.DataSource = result[2];
                TypedView.BudgetBindingSource.DataSource = ConstDirectory.Inst.FinSource;
                // The budget and division editors get a default of 1 only when empty. The defaults
                // are a byte and an int respectively, because a boxed byte and a boxed int never
                // compare equal.
                if ((controls[5] as DevExpress.XtraEditors.LookUpEdit).EditValue == null) (controls[5] as DevExpress.XtraEditors.LookUpEdit).EditValue = (byte)1;
                if ((controls[4] as DevExpress.XtraEditors.LookUpEdit).EditValue == null) (controls[4] as DevExpress.XtraEditors.LookUpEdit).EditValue = 1;                
            }
            else
            {
                TypedView.RemainsBindingSource.DataSource = ((List<object>)e.Result)[0];
            }
            TypedView.ShowProgress = false;
        }

        void TypedView_PrintReport(object sender, EventArgs e)
        {
            List<Control> controls = TypedView.GetControls();
            // Create a PrintingSystem component.
            PrintingSystem ps = new PrintingSystem();
            ps.ShowMarginsWarning = false;
            // Create a link for the grid and header.
            CompositeLink link = new CompositeLink(ps);
            WrappedStringListHeaderLink header = new WrappedStringListHeaderLink(new Font("Arial", 14));
            header.List = new string[2];
            // The period goes into the title only when both ends of the interval are set.
            if ((controls[0] as Client.Controls.IntervalDateTime).Date != null && (controls[0] as Client.Controls.IntervalDateTime).EndDate != null)
                header.List[0] = "Движение товаров за период " + (controls[0] as Client.Controls.IntervalDateTime).Date.Value.ToShortDateString() + " - " + (controls[0] as Client.Controls.IntervalDateTime).EndDate.Value.ToShortDateString();
            else
                header.List[0] = "Движение товаров ";
            // The blank second entry leaves a spacer line under the title.
            header.List[1] = " ";
            header.CreateDocument(ps);
            link.Links.Add(header);
            WrappedStringListHeaderLink addHeader = new WrappedStringListHeaderLink(new Font("Arial", 10));
            addHeader.List = new string[4];
            addHeader.List[0] = "Организация: " + ((controls[1] as DevExpress.XtraEditors.LookUpEdit).EditValue != null ? (controls[1] as DevExpress.XtraEditors.LookUpEdit).Properties.GetDisplayText((controls[1] as DevExpress.XtraEditors.LookUpEdit).EditValue) : "");
            // The division line is filled only when its editor is both visible and enabled, and is
            // otherwise left empty.
            if ((controls[4] as DevExpress.XtraEditors.LookUpEdit).Visible && (controls[4] as DevExpress.XtraEditors.LookUpEdit).Enabled)
            {
                addHeader.List[1] = "Отдел склада: " + (controls[4] as DevExpress.XtraEditors.LookUpEdit).Text;
            }
            else
                addHeader.List[1] = "";
            addHeader.List[2] = "Бюджет: " + (controls[5] as DevExpress.XtraEditors.LookUpEdit).Text;            
            addHeader.List[3] = "";            
            addHeader.CreateDocument(ps);
            link.Links.Add(addHeader);
            PrintableComponentLink cLink = new PrintableComponentLink(ps);
            cLink.Component = (DevExpress.XtraGrid.GridControl)controls[3];
            cLink.CreateDocument(ps);
            link.Links.Add(cLink);

            // Each part's document is created first, then the composite builds the combined
            // document.
            link.CreateDocument(ps);
            ps.PreviewFormEx.PrintBarManager.MainMenu.Visible = false;
            // Hides the listed page-setup, navigation, zoom, export and send commands in the
            // preview, along with its main menu.
            ps.SetCommandVisibility(new PrintingSystemCommand[] { PrintingSystemCommand.PageLayout,
			    PrintingSystemCommand.Watermark,PrintingSystemCommand.Scale,
			    PrintingSystemCommand.EditPageHF,PrintingSystemCommand.FillBackground,
			    PrintingSystemCommand.Zoom,PrintingSystemCommand.First,
			    PrintingSystemCommand.PrevFile,PrintingSystemCommand.PrevPage,
			    PrintingSystemCommand.ClosePreview,PrintingSystemCommand.NextFile,
			    PrintingSystemCommand.NextPage,PrintingSystemCommand.LastPage,
			    PrintingSystemCommand.ExportFile,PrintingSystemCommand.SendFile,
			    PrintingSystemCommand.SendCsv,PrintingSystemCommand.SendGraphic,
			    PrintingSystemCommand.SendMht,PrintingSystemCommand.SendPdf,
			    PrintingSystemCommand.SendRtf
		    }, CommandVisibility.None);

            ps.PageSettings.PaperKind = PaperKind.A4;
            ps.PageSettings.Landscape = false;
            // Sets A4 portrait and applies the default printer's settings as chosen by the
            // PrinterSettingsUsing flags, then opens the preview modally.
            ps.PageSettings.AssignDefaultPrinterSettings(new DevExpress.XtraPrinting.PrinterSettingsUsing(false, true, true));
            ps.PreviewFormEx.ShowDialog();
        }
    }
}
