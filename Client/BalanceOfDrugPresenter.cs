/*
 * Loads reference data and drug-remains rows for a stock-balance report, and prints them through a
 * DevExpress preview. When the view is attached, the presenter shows progress and starts a
 * background load that fetches the filter directories. A refresh starts the same worker in report
 * mode. That mode builds a filter dictionary from the view's ReportParameters and fetches the
 * grouped remains. LoadEntityBck_RunWorkerCompleted tells the two results apart by list length and
 * binds them to the view. Two print handlers compose a title, a parameter block and the view's
 * grid into one preview, differing only in the title text.
 */
#region System
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
#endregion

#region DevExpress
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;

#endregion

#region Benefit

using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.ConstRefs;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Warehouse;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.ReportEntities.CustomReports;
using GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.RemainsAndMoving;
using GALBERIX.DorroDex.ClientProxy;
using Client.Controls;
using Client.Controls.PrintingLinks;
#endregion

namespace Client
{
    internal class BalanceOfDrugPresenter : Presenter<IBalanceOfDrugView>
    {
        /// <summary>
        /// Holds every division fetched in the directory pass, after the pharmacy filter. The
        /// report pass compares the user's selection against its count, so it must be filled by the
        /// directory pass first.
        /// </summary>
        List<WarehouseDivision> divisions = new List<WarehouseDivision>();
        # region Overrided Members

        protected override string GetCaption()
        {
            return "Остатки товаров";
        }

        /// <summary>
        /// Wires the view's print, price and refresh events, then starts the first load with true,
        /// which selects the directory branch of LoadEntityBck_DoWork.
        /// </summary>
        protected override void OnViewSet()
        {
            base.OnViewSet();

            TypedView.PrintReport += TypedView_PrintReport;
            TypedView.RefreshReport += TypedView_RefreshReport;
            TypedView.PrintPrice += TypedView_PrintPrice;
            TypedView.ShowProgress = true;

            RunAsyncLoad(true);
        }



        /// <summary>
        /// A refresh runs the worker with false, the report branch, which reads the filters
        /// currently set on the view.
        /// </summary>
        private void TypedView_RefreshReport(object sender, EventArgs e)
        {
            TypedView.ShowProgress = true;
            RunAsyncLoad(false);
        }

        # endregion

        #region Converters

        /// <summary>
        /// Maps a selected drug to its GroupId, not its own Id. The report filter is therefore by
        /// drug group, matching the grouped list built by DrugHelper.GetDrugViewGroups.
        /// </summary>
        private object DrugToIdConverter(DrugView drug)
        {
            return drug.GroupId;
        }

        private object ProducerToIdConverter(OrganizationView producer)
        {
            return producer.Id;
        }
        #endregion

        /// <summary>
        /// Produces a List&lt;object&gt; in one of two shapes: four directory lists when the
        /// argument is true, or one remains list when it is false. LoadEntityBck_RunWorkerCompleted
        /// relies on this count to decide what to bind.
        /// </summary>
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            List<object> resultList = new List<object>();

            if ((bool)e.Argument)
            {
                // Slot 0: all drugs, null meaning no condition, collapsed into groups.
                List<DrugView> drList = Directory<DrugView>.Get(Proxy.Instance, null);
                drList = DrugHelper.GetDrugViewGroups(drList);
                resultList.Add(drList);

                // Slot 1: organizations whose type is pharmacy or warehouse, joined with OR.
                LogicalOperation logWork = new LogicalOperation(LogicalOperationType.Or);

                logWork.Conditions.Add(new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Pharmacy));

                logWork.Conditions.Add(new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Warehouse));
                List<OrganizationView> orgList = Directory<OrganizationView>.Get(Proxy.Instance, logWork);
                resultList.Add(orgList);


                // Slot 2: the divisions, also stored in the field so the later report pass can
                // compare against them.
                divisions = new List<WarehouseDivision>(Directory<WarehouseDivision>.Get(Proxy.Instance, null));

                // фильтруем нужные отделы
                if (User.Instance.OrganizationTypeId == OrganizationType.Pharmacy)
                {
                    // For a pharmacy user, the receiving and not-received divisions are removed.
                    // They then appear neither in the picker nor in the full count used later.
                    divisions.RemoveAll(delegate(WarehouseDivision div)
                    {
                        if (div.Id == ConstDirectory.Inst.ReceivingDivision || div.Id == ConstDirectory.Inst.NotReceivedDivision) return true;
                        return false;
                    }
                    );
                }


                resultList.Add(divisions);


                // Slot 3: producer organizations, used for the producer filter picker.
                List<OrganizationView> illuminatorList = Directory<OrganizationView>.Get(Proxy.Instance, new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Producer));
                resultList.Add(illuminatorList);


            }
            else
            {
               
                // The report date defaults to today when the view has no StartDate.
                DateTime date = DateTime.Today;
                ReportParameters statParam = TypedView.ReportParameters;

                if (statParam.StartDate != null)
                {
                    date = (DateTime)statParam.StartDate;
                }

                List<object> idList = statParam.Filters.DrugList.ConvertAll<object>(new Converter<DrugView, Object>(DrugToIdConverter));
                List<object> producerIdList = statParam.Filters.ProducerList.ConvertAll<object>(new Converter<OrganizationView, Object>(ProducerToIdConverter));

                var divList = statParam.WarehouseDivisionList;
                // Selecting every division is treated as no division filter. With 6 divisions
                // loaded and 6 selected, divList becomes null and no filter is sent. With 4
                // selected, those 4 are sent. Only counts are compared, not identities.
                if (divList != null && divList.Count == divisions.Count) divList = null;

                // Order of groupings is passed as is to the report query and defines its nesting,
                // from organization down to drug.
                List<CustomReportGrouping> grouping = new List<CustomReportGrouping>();
                // Nesting order is organization, then warehouse division, then drug.
                grouping.Add(CustomReportGrouping.Organization);
                grouping.Add(CustomReportGrouping.WarehouseDivision);
                grouping.Add(CustomReportGrouping.Drug);

                List<object> tempOrgIdList = new List<object>();

                // The list always holds exactly one entry, possibly null, so the Count check below
                // always passes and the organization filter is always added.
                tempOrgIdList.Add(statParam.OrganizationId);


                // Optional filters are added only when non-empty or non-null, so an absent key
                // means no restriction for that dimension.
                Dictionary<CustomReportFilters, object> filterList = new Dictionary<CustomReportFilters, object>();


                if (tempOrgIdList.Count != 0)
                {
                    filterList.Add(CustomReportFilters.OrganizationList, tempOrgIdList);
                }

                if (producerIdList.Count != 0)
                {
                    filterList.Add(CustomReportFilters.ProducerList, producerIdList);
                }

                if (divList != null && divList.Count != 0)
                {
                    filterList.Add(CustomReportFilters.WarehouseDivisionList, divList);
                }

                // Budget and StartDate are always sent. Budget is cast to byte before being
                // stored.
                filterList.Add(CustomReportFilters.Budget, (byte)statParam.Budget);
                filterList.Add(CustomReportFilters.StartDate, date);



                if (idList.Count != 0)
                {
                    // Ids here are drug group ids from DrugToIdConverter.
                    filterList.Add(CustomReportFilters.DrugGroupList, idList);
                }


                if (statParam.Filters.PurchaseYear != null)
                {
                    filterList.Add(CustomReportFilters.PurchaseYear, statParam.Filters.PurchaseYear);
                }

                if (statParam.Filters.PurchasePeriod != null)
                {
                    filterList.Add(CustomReportFilters.PurchasePeriod, statParam.Filters.PurchasePeriod);
                }

                // The second grouping argument is None, and the current user's id is passed along
                // with the filters.
                List<RemainsCustomReport> list = RemainsCustomReport.GetRemains(Proxy.Instance, grouping, CustomReportGrouping.None, filterList, User.Instance.UserId);


                // Rows whose FinishCount is zero are dropped, so only items with a nonzero closing
                // balance are shown.
                list.RemoveAll(delegate(RemainsCustomReport item) { if (item.FinishCount == 0) return true; else return false; });

                resultList.Add(list);

            }

            e.Result = resultList;
        }

        /// <summary>
        /// On a worker error, progress is hidden and the exception is handed to OnException. No
        /// data source is changed.
        /// </summary>
        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                TypedView.ShowProgress = false;
                OnException(e.Error);
                return;
            }

            List<object> list = (List<object>)e.Result;
            // More than one element means the four-slot directory result, and the indexes below
            // follow the order in which LoadEntityBck_DoWork added them. Otherwise it is the
            // single remains list.
            if (list.Count > 1)
            {
                TypedView.DrugBindingSource.DataSource = list[0]; // список лекарственных препаратов
                TypedView.OrganizationsBindingSource.DataSource = list[1]; // список объектов аптек + склад
                TypedView.DefaultOrganizationId = User.Instance.OrganizationId;
                TypedView.WarehouseDivisionBindingSource.DataSource = list[2];
                // Budget and purchase-period choices come from the constant directory rather than
                // from the worker.
                TypedView.BudgetBindingSource.DataSource = ConstDirectory.Inst.FinSource;
                TypedView.OrganizationDrugProducerBindingSource.DataSource = list[3];
                TypedView.PurchasePeriodBindingSource.DataSource = ConstDirectory.Inst.PurchasePeriod;

                // When no budget is chosen yet, DefaultBudget is set to 1, because the report pass
                // always sends a budget filter.
                if (TypedView.ReportParameters.Budget == null)
                {
                    TypedView.DefaultBudget = 1;
                }
            }
            else
            {
                // Report mode binds only the remains grid. The pickers keep their earlier data.
                TypedView.PharmacyRemainsBindingSource.DataSource = list[0];
            }
            TypedView.ShowProgress = false;

        }

        #region Print
        /// <summary>
        /// Builds a modal preview from three parts joined by a CompositeLink: a 14-pt title with
        /// the report date, a 10-pt parameter block, and the view's ReportGrid. Each part is
        /// created on the same PrintingSystem before the composite document is created.
        /// </summary>
        private void TypedView_PrintReport(object sender, EventArgs e)
        {
            ReportParameters param = TypedView.ReportParameters;

            PrintingSystem ps = new PrintingSystem();
            ps.ShowMarginsWarning = false;
            CompositeLink link = new CompositeLink(ps);

            WrappedStringListHeaderLink header = new WrappedStringListHeaderLink(new Font("Arial", 14));
            header.List = new string[2];

            if (param.StartDate != null)
                header.List[0] = "Остаток товаров на " + ((DateTime)param.StartDate).ToShortDateString();
            else
                header.List[0] = "Остаток товаров на " + (DateTime.Today).ToShortDateString();

            // A single space gives a blank line under the title.
            header.List[1] = " ";

            header.CreateDocument(ps);
            link.Links.Add(header);

            WrappedStringListHeaderLink paramLink = new WrappedStringListHeaderLink(new Font("Arial", 10));
            paramLink.List = new string[4];
            // Four parameter lines: organization, division (empty when no division text), budget,
            // and an empty trailing spacer.
            paramLink.List[0] = "Организация: " + param.OrganizationDisplyText;

            if (param.WarehouseDivisionDisplayText != "")
                paramLink.List[1] = "Отдел склада: " + param.WarehouseDivisionDisplayText;
            else
                paramLink.List[1] = "";
            paramLink.List[2] = "Бюджет: " + param.BudgetDisplyText;
            paramLink.List[3] = "";

            paramLink.CreateDocument(ps);
            link.Links.Add(paramLink);

            //Report link
            PrintableComponentLink printableLink = new PrintableComponentLink(ps);
            // Prints the grid as currently displayed, so it reflects the last refresh rather than
            // re-querying.
            printableLink.Component = TypedView.ReportGrid;
            printableLink.CreateDocument(ps);
            link.Links.Add(printableLink);

            link.CreateDocument(ps);

            // The preview's main menu is hidden, and the listed export, send, layout, page-setup
            // and close commands are set to CommandVisibility.None.
            ps.PreviewFormEx.PrintBarManager.MainMenu.Visible = false;

            ps.SetCommandVisibility(new PrintingSystemCommand[] 
            {
                PrintingSystemCommand.ExportFile,
                PrintingSystemCommand.PageLayoutFacing,
                PrintingSystemCommand.EditPageHF,
                PrintingSystemCommand.PageMargins,
                PrintingSystemCommand.PageOrientation,
                PrintingSystemCommand.PrintDirect,
                PrintingSystemCommand.Customize,
                PrintingSystemCommand.PaperSize,
                PrintingSystemCommand.Watermark,
                PrintingSystemCommand.ClosePreview,
                PrintingSystemCommand.SendTxt,
                PrintingSystemCommand.ExportHtm,
                PrintingSystemCommand.SendXls,
                PrintingSystemCommand.SendGraphic,
                PrintingSystemCommand.SendXlsx,
                PrintingSystemCommand.SendXps,
                PrintingSystemCommand.SendCsv,
                PrintingSystemCommand.ExportXps,
                PrintingSystemCommand.ExportCsv,
                PrintingSystemCommand.SendPdf
            }, CommandVisibility.None);

            // A4 portrait is set before the default printer settings are applied with the given
            // flags.
            ps.PageSettings.PaperKind = PaperKind.A4;
            ps.PageSettings.Landscape = false;

            ps.PageSettings.AssignDefaultPrinterSettings(new DevExpress.XtraPrinting.PrinterSettingsUsing(false, true, true));


            // ShowDialog blocks until the preview closes.
            ps.PreviewFormEx.ShowDialog();
        }


        #endregion

        #region Print Price

        /// <summary>
        /// Same composition, restrictions and page setup as TypedView_PrintReport. Only the title
        /// text differs, and it prints the same ReportGrid.
        /// </summary>
        private void TypedView_PrintPrice(object sender, EventArgs e)
        {
            ReportParameters param = TypedView.ReportParameters;

            PrintingSystem ps = new PrintingSystem();
            ps.ShowMarginsWarning = false;
            CompositeLink link = new CompositeLink(ps);

            WrappedStringListHeaderLink header = new WrappedStringListHeaderLink(new Font("Arial", 14));
            header.List = new string[2];

            if (param.StartDate != null)
                header.List[0] = "Прайс-лист продукции на " + ((DateTime)param.StartDate).ToShortDateString();
            else
                header.List[0] = "Прайс-лист продукции на " + (DateTime.Today).ToShortDateString();

            header.List[1] = " ";

            header.CreateDocument(ps);
            link.Links.Add(header);

            WrappedStringListHeaderLink paramLink = new WrappedStringListHeaderLink(new Font("Arial", 10));
            paramLink.List = new string[4];
            paramLink.List[0] = "Организация: " + param.OrganizationDisplyText;

            // Division line logic mirrors the stock report: it is empty when there is no division
            // text.
            if (param.WarehouseDivisionDisplayText != "")
                paramLink.List[1] = "Отдел склада: " + param.WarehouseDivisionDisplayText;
            else
                paramLink.List[1] = "";
            paramLink.List[2] = "Бюджет: " + param.BudgetDisplyText;
            paramLink.List[3] = "";

            paramLink.CreateDocument(ps);
            link.Links.Add(paramLink);

            //Report link
            PrintableComponentLink printableLink = new PrintableComponentLink(ps);
            // The same grid is reused, so the price list shows whatever columns and rows the view
            // currently holds.
            printableLink.Component = TypedView.ReportGrid;
            printableLink.CreateDocument(ps);
            link.Links.Add(printableLink);

            link.CreateDocument(ps);

            // The same command hiding as the stock report preview is applied here.
            ps.PreviewFormEx.PrintBarManager.MainMenu.Visible = false;

            ps.SetCommandVisibility(new PrintingSystemCommand[] 
            {
                PrintingSystemCommand.ExportFile,
                PrintingSystemCommand.PageLayoutFacing,
                PrintingSystemCommand.EditPageHF,
                PrintingSystemCommand.PageMargins,
                PrintingSystemCommand.PageOrientation,
                PrintingSystemCommand.PrintDirect,
                PrintingSystemCommand.Customize,
                PrintingSystemCommand.PaperSize,
                PrintingSystemCommand.Watermark,
                PrintingSystemCommand.ClosePreview,
                PrintingSystemCommand.SendTxt,
                PrintingSystemCommand.ExportHtm,
                PrintingSystemCommand.SendXls,
                PrintingSystemCommand.SendGraphic,
                PrintingSystemCommand.SendXlsx,
                PrintingSystemCommand.SendXps,
                PrintingSystemCommand.SendCsv,
                PrintingSystemCommand.ExportXps,
                PrintingSystemCommand.ExportCsv,
                PrintingSystemCommand.SendPdf
            }, CommandVisibility.None);

            ps.PageSettings.PaperKind = PaperKind.A4;
            ps.PageSettings.Landscape = false;

            ps.PageSettings.AssignDefaultPrinterSettings(new DevExpress.XtraPrinting.PrinterSettingsUsing(false, true, true));


            // Opens the price-list preview modally.
            ps.PreviewFormEx.ShowDialog();
        }

        #endregion

    }
}
