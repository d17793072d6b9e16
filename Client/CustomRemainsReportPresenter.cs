/*
 * Loads lookup directories and a filtered remains report into a custom report view on a background
 * worker, and prints the report grid. OnViewSet attaches the print and refresh handlers, then
 * starts a load with argument true, which fetches the lookup lists. Each refresh starts a load
 * with false, which fetches remains for the view's current grouping, filters and total fields.
 * Both loads return a List<object>, and the completion handler tells them apart by its count:
 * seven directory lists or one remains list. Printing combines a header, a parameters block and
 * the report grid into one modal preview.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

using DevExpress.XtraPrinting;
using DevExpress.XtraEditors;

using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.ConstRefs;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Documents;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.Prescriptions;
using GALBERIX.DorroDex.Entities.Documents.Purchase;
using GALBERIX.DorroDex.Entities.Orders;
using GALBERIX.DorroDex.Entities.Warehouse;
using GALBERIX.DorroDex.Entities.ReportEntities.CustomReports;
using GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.RemainsAndMoving;

namespace Client
{
    /// <summary>
    /// Представитель представления, показывающий остатки и движение товаров
    /// </summary>
    class CustomRemainsReportPresenter : Presenter<ICustomReportView>
    {
        #region Overriden Members

        protected override string GetCaption()
        {
            return "Остатки и движение товара";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();

            // Both handlers are attached before the first load starts, so later refresh and print
            // requests from the view reach this presenter.
            TypedView.PrintReport += new EventHandler(TypedView_PrintReport);
            TypedView.RefreshMasterDetailGrid += new EventHandler(TypedView_RefreshMasterDetailGrid);

            TypedView.ShowProgress = true;
            // True makes LoadEntityBck_DoWork fetch the lookup directories instead of remains. The
            // progress indicator set above is cleared in LoadEntityBck_RunWorkerCompleted.
            RunAsyncLoad(true); 
        }

        /// <summary>
        /// Reloads only the remains with the view's current settings. Lists already bound by the
        /// directory load stay as they are.
        /// </summary>
        void TypedView_RefreshMasterDetailGrid(object sender, EventArgs e)
        {
            TypedView.ShowProgress = true;
            RunAsyncLoad(false);
        }

        /// <summary>
        /// Runs on the background worker, where e.Argument is the bool passed to RunAsyncLoad. The
        /// order of items added to result must match the indices read in
        /// LoadEntityBck_RunWorkerCompleted: drugs 0, organizations 1, divisions 2, contractors 3,
        /// MNN names 4, trade names 5, pharmacological groups 6.
        /// </summary>
        protected override void LoadEntityBck_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            var result = new List<object>();

            //Загружаем справочники
            if((bool)e.Argument)
            {
                var drugs = Directory<DrugView>.Get(Proxy.Instance, null);
                // The raw drug list is passed through DrugHelper.GetDrugViewGroups, and only its
                // output is bound.
                drugs = DrugHelper.GetDrugViewGroups(drugs);
                result.Add(drugs);

                // The Or combination selects organizations that are either pharmacies or
                // warehouses.
                var conditions = new LogicalOperation(LogicalOperationType.Or);
                conditions.Conditions.Add(new Condition("_organizationTypeId", Comparison.Equal,
                    OrganizationType.Pharmacy));
                conditions.Conditions.Add(new Condition("_organizationTypeId", Comparison.Equal,
                    OrganizationType.Warehouse));
                List<OrganizationView> organizations = Directory<OrganizationView>.Get(Proxy.Instance, conditions);
                result.Add(organizations);

                // The directory result is copied into a new list, so RemoveAll below changes only
                // this copy.
                List<WarehouseDivision> warehouseDivisions
                    = new List<WarehouseDivision>(Directory<WarehouseDivision>.Get(Proxy.Instance, null));
                // For pharmacy users, the receiving and not-received divisions defined in
                // ConstDirectory are removed from the division list.
                if (User.Instance.OrganizationTypeId == OrganizationType.Pharmacy)
                {
                    warehouseDivisions.RemoveAll(delegate(WarehouseDivision div)
                    {
                        if (div.Id == ConstDirectory.Inst.ReceivingDivision ||
                            div.Id == ConstDirectory.Inst.NotReceivedDivision)
                            return true;
                        else
                            return false;
                    });
                }
                result.Add(warehouseDivisions);

                var contractors = Directory<OrganizationView>.Get(Proxy.Instance,
                    new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Vendor));
                result.Add(contractors);

                // Selects drug names flagged as MNN that are not deleted.
                var cond = new LogicalOperation(LogicalOperationType.And);
                cond.Conditions.Add(new Condition("_isMnn", Comparison.Equal, (true)));
                cond.Conditions.Add(new Condition("_deleted", Comparison.Equal, (false)));
                var mnn = Directory<DrugName>.Get(Proxy.Instance, cond);
                result.Add(mnn);

                // The same LogicalOperation is reused, so clearing it first is required. Without
                // the clear, the query would combine both the true and false _isMnn conditions.
                cond.Conditions.Clear();
                cond.Conditions.Add(new Condition("_isMnn", Comparison.Equal, (false)));
                cond.Conditions.Add(new Condition("_deleted", Comparison.Equal, (false)));
                var trn = Directory<DrugName>.Get(Proxy.Instance, cond);
                result.Add(trn);

                var pharmGroups = Directory<PharmacologicalGroup>.Get(Proxy.Instance,
                    new Condition("_deleted", Comparison.Equal, (false)));
                result.Add(pharmGroups);
            }

            //Получаем остатки
            else
            {
                var remains = new List<RemainsCustomReport>();
                // The server builds the remains from the view's grouping, visual grouping, filters
                // and the current user id. The loop below then filters the rows on the client.
                var r = RemainsCustomReport.GetRemains(Proxy.Instance, TypedView.Grouping, TypedView.VisualGrouping, TypedView.Filters, User.Instance.UserId);
                foreach (var remain in r)
                {
                    // A row is kept when at least one selected total field is non-zero. For
                    // example, with FinishCount and FinishSumPrice selected, a row with
                    // FinishCount 0 and FinishSumPrice 5 is kept, while a row where both are 0 is
                    // dropped. If TotalFields is empty, no row is kept.
                    var add = false;
                    foreach (CustomReportTotals column in TypedView.TotalFields)
                    {
                        switch (column)
                        {
                            case CustomReportTotals.FinishCount:
                                if (remain.FinishCount != 0)
                                    add = true;
                                break;
                            case CustomReportTotals.FinishSumPrice:
                                if (remain.FinishSumPrice != 0)
                                    add = true;
                                break;
                            case CustomReportTotals.InputCount:
                                if (remain.InputCount != 0)
                                    add = true;
                                break;
                            case CustomReportTotals.InputSumPrice:
                                if (remain.InputSumPrice != 0)
                                    add = true;
                                break;
                            case CustomReportTotals.OutputCount:
                                if (remain.OutputCount != 0)
                                    add = true;
                                break;
                            case CustomReportTotals.OutputSumPrice:
                                if (remain.OutputSumPrice != 0)
                                    add = true;
                                break;
                            case CustomReportTotals.StartCount:
                                if (remain.StartCount != 0)
                                    add = true;
                                break;
                            case CustomReportTotals.StartSumPrice:
                                if (remain.StartSumPrice != 0)
                                    add = true;
                                break;
                        }
                        // Leaving the column loop as soon as the row is added keeps each row in
                        // the list at most once.
                        if (add)
                        {
                            remains.Add(remain);
                            break;
                        }
                    }
                }
                // The remains load adds exactly one item, and the completion handler relies on
                // that count.
                result.Add(remains);
            }

            e.Result = result;
        }

        /// <summary>
        /// Runs on the UI thread after DoWork and binds whichever kind of result was loaded.
        /// </summary>
        protected override void LoadEntityBck_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            //Если загрузка окончилась с ошибками, выводим их
            if (e.Error != null)
            {
                // Progress is hidden before the error is reported, because this branch returns
                // before the final reset below.
                TypedView.ShowProgress = false;
                OnException(e.Error);
                return;
            }

            //Если загружали список справочников
            if (((List<object>)e.Result).Count > 1)
            {
                TypedView.BindingList["drug"].DataSource = ((List<object>)e.Result)[0];
                TypedView.BindingList["organization"].DataSource = ((List<object>)e.Result)[1];
                TypedView.BindingList["warehouseDivision"].DataSource = ((List<object>)e.Result)[2];
                // The budget and period lists come from ConstDirectory rather than from the loaded
                // result.
                TypedView.BindingList["budget"].DataSource = ConstDirectory.Inst.FinSource;
                TypedView.BindingList["period"].DataSource = ConstDirectory.Inst.PurchasePeriod;
                TypedView.BindingList["contractor"].DataSource = ((List<object>)e.Result)[3];
                TypedView.BindingList["mnn"].DataSource = ((List<object>)e.Result)[4];
                TypedView.BindingList["trn"].DataSource = ((List<object>)e.Result)[5];
                TypedView.BindingList["pharmGroup"].DataSource = ((List<object>)e.Result)[6];    
            }

            //Если загружали остатки
            else
            {
                TypedView.RemainsBindingSource.DataSource = ((List<object>)e.Result)[0];
            }

            TypedView.ShowProgress = false;
        }

        #endregion

        #region TypedView Handlers

        /// <summary>
        /// Обработчик печати
        /// </summary>
        void TypedView_PrintReport(object sender, EventArgs e)
        {
            // Each print builds a new PrintingSystem, so every preview reflects the grid as it is
            // now.
            PrintingSystem printing = new PrintingSystem();
            printing.ShowMarginsWarning = false;
            DevExpress.XtraPrintingLinks.CompositeLink link = new DevExpress.XtraPrintingLinks.CompositeLink(printing);

            //Создаем шапку отчета
            Controls.PrintingLinks.WrappedStringListHeaderLink headLink = new Controls.PrintingLinks.WrappedStringListHeaderLink(new Font("Arial", 14));
            // The header has two lines: a title and a single-space line used as a spacer.
            headLink.List = new string[2];
            // The title depends on StartDate. When it is null, the title reads remains on EndDate.
            // Otherwise it reads movement from StartDate to EndDate, both in short date format.
            if (TypedView.StartDate != null)
                headLink.List[0] = "Движение товаров за период " + ((DateTime)TypedView.StartDate).ToShortDateString() + " - " + TypedView.EndDate.ToShortDateString();
            else
                headLink.List[0] = "Остатки товаров на " + TypedView.EndDate.ToShortDateString();
            headLink.List[1] = " ";
            headLink.CreateDocument(printing);
            link.Links.Add(headLink);

            //Создаем параметры формирования отчета
            Controls.PrintingLinks.WrappedStringListHeaderLink paramsLink = new Controls.PrintingLinks.WrappedStringListHeaderLink(new Font("Arial", 10));
            // The parameters block uses a 10-point font and is placed between the header and the
            // grid.
            paramsLink.CreateDocument(printing);
            link.Links.Add(paramsLink);

            //Создаем "тело" отчета
            DevExpress.XtraPrinting.PrintableComponentLink componentLink = new DevExpress.XtraPrinting.PrintableComponentLink(printing);
            // The report grid itself is rendered as the body of the report.
            componentLink.Component = TypedView.ReportGrid;
            componentLink.CreateDocument(printing);
            link.Links.Add(componentLink);

            //Компануем все части вместе
            link.CreateDocument(printing);

            //Отображаем отчет
            //(скрываем панель с кнопками, выбираем страницу А4)
            printing.PreviewFormEx.PrintBarManager.MainMenu.Visible = false;
            // Hides the listed commands in the preview, including the export, send, file,
            // watermark, page setup and close commands.
            printing.SetCommandVisibility(new PrintingSystemCommand[]
                {
                    PrintingSystemCommand.SendFile,
                    PrintingSystemCommand.Watermark,
                    PrintingSystemCommand.Open,
                    PrintingSystemCommand.FillBackground,
                    PrintingSystemCommand.ExportFile,
                    PrintingSystemCommand.EditPageHF,
                    PrintingSystemCommand.PageSetup,
                    PrintingSystemCommand.ClosePreview,
                    PrintingSystemCommand.ExportPdf,
                    PrintingSystemCommand.ExportHtm,
                    PrintingSystemCommand.ExportMht,
                    PrintingSystemCommand.ExportRtf,
                    PrintingSystemCommand.ExportXls,
                    PrintingSystemCommand.ExportCsv,
                    PrintingSystemCommand.ExportTxt,
                    PrintingSystemCommand.ExportGraphic,
                    PrintingSystemCommand.SendPdf,
                    PrintingSystemCommand.SendMht,
                    PrintingSystemCommand.SendRtf,
                    PrintingSystemCommand.SendXls
                }, CommandVisibility.None);
            // Requests A4 portrait pages, then calls AssignDefaultPrinterSettings with the three
            // flags given in PrinterSettingsUsing.
            printing.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            printing.PageSettings.Landscape = false;
            printing.PageSettings.AssignDefaultPrinterSettings(
                new PrinterSettingsUsing(false, true, true));
            // Shows the preview modally, so this handler returns only after the preview is closed.
            printing.PreviewFormEx.ShowDialog();
        }

        #endregion
    }
}
