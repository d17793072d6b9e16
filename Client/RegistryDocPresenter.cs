/*
 * Drives the document-registry view, which shows a remains report per document, and prints it.
 * Both loading phases share one background worker, told apart by a bool argument. Setting the view
 * subscribes to print and refresh and starts the true pass, which fetches organizations and
 * warehouse divisions for the filter lookups. Refresh starts the false pass, which fetches the
 * remains report grouped by document and keeps input or output rows. The completion handler tells
 * the passes apart by the size of the result list, and it and printing both reach the filter
 * controls by position in GetControls().
 */
using System;
using System.Collections.Generic;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.ClientProxy;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;
using System.Drawing;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using GALBERIX.DorroDex.Entities.ConstRefs;
using Client.Controls;
using Client.Controls.PrintingLinks;
using System.ComponentModel;
using System.Reflection;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Warehouse;
using GALBERIX.DorroDex.Entities.ReportEntities.CustomReports;
using GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.RemainsAndMoving;

namespace Client
{
    class RegistryDocPresenter : Presenter<IRegistryDocView>
    {
        protected override string GetCaption()
        {
            return "Реестр документов";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.PrintReport += TypedView_PrintReport;
            TypedView.RefreshReport += TypedView_RefreshReport;
            TypedView.ShowProgress = true;
            // true requests the lookup-loading pass; TypedView_RefreshReport passes false for the
            // report pass.
            this.RunAsyncLoad(true);
        }

        private void TypedView_RefreshReport(object sender, EventArgs e)
        {
            TypedView.ShowProgress = true;
            this.RunAsyncLoad(false);
        }

        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            List<object> listResult = new List<object>();
            // The result list gets two entries in the lookup pass (organizations, then warehouse
            // divisions) and one in the report pass. LoadEntityBck_RunWorkerCompleted relies on
            // that count.
            if ((bool)e.Argument)
            {
                List<OrganizationView> organizationViewList = null;
                // Users with ManageAllOrganizations get every organization whose type is pharmacy
                // or warehouse (an OR of two conditions). Other users get only their own
                // organization, matched by id.
                if (User.Instance.Actions.Contains(ActionCode.ManageAllOrganizations))
                {
                    LogicalOperation op = new LogicalOperation(LogicalOperationType.Or);
                    op.Conditions.Add(new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Pharmacy));
                    op.Conditions.Add(new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Warehouse));

                    organizationViewList = Directory<OrganizationView>.Get(Proxy.Instance, op);
                }
                else
                {
                    organizationViewList = Directory<OrganizationView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, User.Instance.OrganizationId));
                }

                listResult.Add(organizationViewList);
                List<WarehouseDivision> whDivList = Directory<WarehouseDivision>.Get(Proxy.Instance, null);
                listResult.Add(whDivList);
            }
            else
            {
                // Rows are grouped by document text and ordered within a group by document type,
                // then input document number.
                List<CustomReportGrouping> Groupping = new List<CustomReportGrouping>();
                Groupping.Add(CustomReportGrouping.DocumentText);

                List<CustomReportGrouping> OrderByInGr = new List<CustomReportGrouping>();
                OrderByInGr.Add(CustomReportGrouping.DocumentType);
                OrderByInGr.Add(CustomReportGrouping.InputDocNum);
                
                List<RemainsCustomReport> nonFinishList =  RemainsCustomReport.GetRemains(Proxy.Instance, Groupping, OrderByInGr,TypedView.Filters, 
                                                                                            User.Instance.UserId);

                List<RemainsCustomReport> remainsCustomReportList = new List<RemainsCustomReport>();
                // Input mode keeps rows with InputCount > 0, output mode keeps rows with
                // OutputCount > 0. Rows at zero or below on the chosen side are dropped.
                if (TypedView.IsInput)
                {
                    remainsCustomReportList.AddRange(nonFinishList.FindAll(InputMatch));
                }
                else
                {
                    remainsCustomReportList.AddRange(nonFinishList.FindAll(OutputMatch));
                }

                // When a row's input count is 0, it and each child take the output count
                // (InputCount 0, OutputCount 5 → InputCount 5). Sum price is handled the same way,
                // checked on its own.
                foreach(RemainsCustomReport view in remainsCustomReportList)
                {
                    if(view.InputCount == 0)
                    {
                        view.InputCount = view.OutputCount;
                        foreach(RemainsCustomReport child in view.Child)
                        {
                            child.InputCount = child.OutputCount;
                        }
                    }
                    if(view.InputSumPrice == 0)
                    {
                        view.InputSumPrice = view.OutputSumPrice;
                        foreach (RemainsCustomReport child in view.Child)
                        {
                            child.InputSumPrice = child.OutputSumPrice;
                        }
                    }
                }

                listResult.Add(remainsCustomReportList);
            }

            e.Result = listResult;
        }

        /// <summary>
        /// Predicate for input mode; true only for a positive InputCount.
        /// </summary>
        private bool InputMatch(RemainsCustomReport view)
        {
            if(view.InputCount > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Predicate for output mode; true only for a positive OutputCount.
        /// </summary>
        private bool OutputMatch(RemainsCustomReport view)
        {
            if (view.OutputCount > 0)
            {
                return true;
            }
            return false;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On a worker error the progress indicator is cleared before OnException, so the view
            // is not left busy.
            if (e.Error != null)
            {
                TypedView.ShowProgress = false;
                OnException(e.Error);
                return;
            }
            List<object> resList = (List<object>)e.Result;
            // More than one entry means the lookup pass; a single entry is the report rows.
            if (resList.Count > 1)
            {
                // Controls are used by position: 1 is the organization lookup and 5 is the budget
                // lookup here. Printing also uses 0 (date interval), 3 (printable grid) and 4
                // (warehouse division checklist).
                List<Control> controls = TypedView.GetControls();
                List<OrganizationView> organizationViewList = (List<OrganizationView>)resList[0];
                TypedView.OrganizationBindingSource.DataSource = organizationViewList;
                ((LookUpEdit)controls[1]).EditValue = User.Instance.OrganizationId;
                if (organizationViewList.Count == 1)
                {
                    ((LookUpEdit)controls[1]).Properties.ReadOnly = true;
                }

                TypedView.WarehouseDivisionBindingSource.DataSource = resList[1];
                TypedView.BudgetBindingSource.DataSource = ConstDirectory.Inst.FinSource;
                // Budget defaults to (byte)1 only when nothing is selected, so an existing choice
                // is kept.
                if (((LookUpEdit)controls[5]).EditValue == null) ((LookUpEdit)controls[5]).EditValue = (byte)1;
            }
            else
            {
                TypedView.RemainsBindingSource.DataSource = resList[0];
            }
            TypedView.ShowProgress = false;
        }

        /// <summary>
        /// Builds one preview document from three parts in order: a title, a filter header and the
        /// grid. The title includes the period only when both interval dates are set. The warehouse
        /// division line is filled only while that control is visible and enabled, and is blank
        /// otherwise.
        /// </summary>
        private void TypedView_PrintReport(object sender, EventArgs e)
        {
            List<Control> controls = TypedView.GetControls();

            PrintingSystem printingSystem = new PrintingSystem();
            printingSystem.ShowMarginsWarning = false;
            CompositeLink compositeLink = new CompositeLink(printingSystem);

            //header link
            WrappedStringListHeaderLink titleLink = new WrappedStringListHeaderLink(new Font("Arial", 14));
            // The second title line is a single space, placed under the title text.
            titleLink.List = new string[2];
            if(((IntervalDateTime)controls[0]).Date != null && ((IntervalDateTime)controls[0]).EndDate != null)
                titleLink.List[0] = "Реестр документов за период " + ((IntervalDateTime)controls[0]).Date.Value.ToShortDateString() 
                                            + " - " + ((IntervalDateTime)controls[0]).EndDate.Value.ToShortDateString();
            else 
                titleLink.List[0] = "Реестр документов " ;
            titleLink.List[1] = " ";
            titleLink.CreateDocument(printingSystem);
            compositeLink.Links.Add(titleLink);

            WrappedStringListHeaderLink headerLink = new WrappedStringListHeaderLink(new Font("Arial", 10));
            headerLink.List = new string[4];
            headerLink.List[0] = "Организация: " + ((TextEdit)controls[1]).Text;
            if(((CheckedComboBoxEdit)controls[4]).Visible && ((CheckedComboBoxEdit)controls[4]).Enabled)
                headerLink.List[1] = "Отдел склада: " + ((CheckedComboBoxEdit)controls[4]).Text;
            else
                headerLink.List[1] = "";
            headerLink.List[2] = "Бюджет: " + ((LookUpEdit)controls[5]).Text;
            headerLink.List[3] = "";
            headerLink.CreateDocument(printingSystem);
            compositeLink.Links.Add(headerLink);

            PrintableComponentLink printableComponentLink = new PrintableComponentLink(printingSystem);
            printableComponentLink.Component = (IPrintable)controls[3];
            printableComponentLink.CreateDocument(printingSystem);
            compositeLink.Links.Add(printableComponentLink);

            // The composite is built only after each part has been added to its Links.
            compositeLink.CreateDocument(printingSystem);

            // The preview hides its main menu and every listed command, so only the remaining
            // preview commands are offered.
            printingSystem.PreviewFormEx.PrintBarManager.MainMenu.Visible = false;
            printingSystem.SetCommandVisibility(new PrintingSystemCommand[]
                {
                    PrintingSystemCommand.SendFile,
                    PrintingSystemCommand.Exit,
                    PrintingSystemCommand.EditPageHF,
                    PrintingSystemCommand.File,
                    PrintingSystemCommand.Background,
                    PrintingSystemCommand.PrintDirect,
                    PrintingSystemCommand.Customize,
                    PrintingSystemCommand.View,
                    PrintingSystemCommand.ExportFile,
                    PrintingSystemCommand.ExportPdf,
                    PrintingSystemCommand.SendGraphic,
                    PrintingSystemCommand.ExportMht,
                    PrintingSystemCommand.SendXlsx,
                    PrintingSystemCommand.Pointer,
                    PrintingSystemCommand.SendCsv,
                    PrintingSystemCommand.ZoomToTextWidth,
                    PrintingSystemCommand.SendTxt,
                    PrintingSystemCommand.ViewWholePage,
                    PrintingSystemCommand.ExportTxt,
                    PrintingSystemCommand.SendMht
                }, CommandVisibility.None);
            // The page is A4 portrait; the remaining printer settings come from the default
            // printer.
            printingSystem.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            printingSystem.PageSettings.Landscape = false;
            printingSystem.PageSettings.AssignDefaultPrinterSettings(new PrinterSettingsUsing(false, true, true));
            // The preview opens as a modal dialog, so the handler returns only after it is closed.
            printingSystem.PreviewFormEx.ShowDialog();
        }
    }
}
