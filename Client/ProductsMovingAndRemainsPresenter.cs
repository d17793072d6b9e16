/*
 * Drives a goods-movement report screen: it fills the view's lookup lists, loads aggregated
 * remains on demand and builds a print preview of the result. Work runs in two background passes
 * that share one worker. The first, started when the view is attached, fetches the directories.
 * Later passes, started by the view's refresh event, fetch only the report rows. Both kinds of
 * pass return a List<object>, and the completion handler tells them apart by how many items that
 * list holds. Printing reads the current control values and the grid to build the page headers and
 * body.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Client.Controls;
using Client.Controls.PrintingLinks;
using System.Collections.Generic;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.ReportEntities.CustomReports;
using GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.RemainsAndMoving;
using GALBERIX.DorroDex.Entities.Warehouse;
using GALBERIX.DorroDex.ClientProxy;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;
using System.Drawing;
using GALBERIX.DorroDex.Entities.ConstRefs;

namespace Client
{
    class ProductsMovingAndRemainsPresenter : Presenter<IProductsMovingAndRemainsView>
    {
        #region Main

        #region Implementation

        protected override string GetCaption()
        {
            return "Ведомость движения товаров";
        }

        /// <summary>
        /// Runs once the view is attached: it subscribes to the view's events and starts the first
        /// load.
        /// </summary>
        protected override void OnViewSet()
        {
            base.OnViewSet();
            (TypedView.GetControls()[6] as RadioGroup).SelectedIndex = 0;
            TypedView.PrintReport += new EventHandler(TypedView_PrintReport);
            TypedView.RefreshMasterDetailGrid += new EventHandler(TypedView_RefreshMasterDetailGrid);
            TypedView.ShowProgress = true;
            // Passing true selects the directory branch of LoadEntityBck_DoWork, which casts
            // e.Argument to bool.
            RunAsyncLoad(true);
        }

        /// <summary>
        /// Each refresh requests only report rows (false), so the lookup lists bound earlier are
        /// left as they are.
        /// </summary>
        private void TypedView_RefreshMasterDetailGrid(object sender, EventArgs e)
        {
            TypedView.ShowProgress = true;
            RunAsyncLoad(false);
        }

        #endregion Implementation

        #region Methods

        private int DrugToIdConverter(DrugView drug)
        {
            return drug.GroupId;
        }

        #endregion Methods

        #endregion Main

        #region Load entity asynchron

        /// <summary>
        /// Runs on the worker thread and only collects data into e.Result; binding happens later in
        /// LoadEntityBck_RunWorkerCompleted. The directory branch adds four lists in a fixed order
        /// (drugs, pharmacies and warehouses, divisions, vendors), and the completion handler reads
        /// them back by those indexes. The report branch adds one list.
        /// </summary>
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            List<object> result = new List<object>();
            // Загрузка справочников
            if ((bool)e.Argument)
            {
                // Препараты
                List<GALBERIX.DorroDex.Entities.Drug.Directory.DrugView> drugViewList =
                    GALBERIX.DorroDex.Entities.Directories.Framework.Directory<GALBERIX.DorroDex.Entities.Drug.Directory.DrugView>.Get(
                    Proxy.Instance, null);
                // The raw drug directory is replaced by its grouped form before it is returned.
                drugViewList = DrugHelper.GetDrugViewGroups(drugViewList);
                result.Add(drugViewList);
                // Аптеки
                LogicalOperation pharmOrWhCondition = 
                    new LogicalOperation(GALBERIX.DorroDex.Entities.Directories.Framework.LogicalOperationType.Or);
                // Two equality conditions joined by Or, so organizations of either type are
                // returned.
                pharmOrWhCondition.Conditions.Add(new Condition("_organizationTypeId", Comparison.Equal,
                    OrganizationType.Pharmacy));
                pharmOrWhCondition.Conditions.Add(new Condition("_organizationTypeId", Comparison.Equal,
                    OrganizationType.Warehouse));
                List<OrganizationView> pharmOrWhList =
                    GALBERIX.DorroDex.Entities.Directories.Framework.Directory<OrganizationView>.Get(
                    Proxy.Instance, pharmOrWhCondition);
                result.Add(pharmOrWhList);

                // Отделы аптеки\склада
                List<WarehouseDivision> whDivList =
                    new List<WarehouseDivision>(Directory<WarehouseDivision>.Get(Proxy.Instance, null));

                // Скрываем категории принимаемых и неиспользуемых
                // препаратов для аптеки.
                bool isPharmacy = User.Instance.OrganizationTypeId == 
                    GALBERIX.DorroDex.Entities.Organizations.OrganizationType.Pharmacy;

                // For pharmacy users, two specific divisions are dropped from the list before it
                // is bound, so those divisions cannot be chosen.
                if (isPharmacy)
                {
                    whDivList.RemoveAll(
                    delegate(WarehouseDivision div)
                    {
                        if (div.Id == ConstDirectory.Inst.ReceivingDivision
                            || div.Id == ConstDirectory.Inst.NotReceivedDivision)
                            return true;
                        return false;
                    });
                }

                result.Add(whDivList);

                // Вендоры
                List<OrganizationView> vendorsList =
                    GALBERIX.DorroDex.Entities.Directories.Framework.Directory<OrganizationView>.Get(
                    Proxy.Instance,
                    new Condition("_organizationTypeId", Comparison.Equal,
                    OrganizationType.Vendor));
                result.Add(vendorsList);
            }
            else
            {
                // Drug is always the first grouping. Drug and DrugSeries visual groupings both
                // extend it to Drug, DrugSeries, Price. Any other grouping leaves only Drug.
                List<CustomReportGrouping> groupings =
                    new List<CustomReportGrouping> { CustomReportGrouping.Drug };
                switch (TypedView.VisualGrouping)
                {
                    case CustomReportGrouping.Drug: 
                        groupings.Add(CustomReportGrouping.DrugSeries);
                        groupings.Add(CustomReportGrouping.Price);
                        break;
                    case CustomReportGrouping.DrugSeries: 
                        groupings.Add(CustomReportGrouping.DrugSeries);
                        groupings.Add(CustomReportGrouping.Price);
                        break;
                }
                List<RemainsCustomReport> remains = new List<RemainsCustomReport>();

                // The DrugSeries case calls the GetRemains overload that takes a second grouping
                // list (DrugSeries then Drug) in place of a single visual grouping value.
                if (TypedView.VisualGrouping != CustomReportGrouping.DrugSeries)
                {
                    remains = RemainsCustomReport.GetRemains(Proxy.Instance, groupings, TypedView.VisualGrouping, 
                        TypedView.Filters, User.Instance.UserId);
                }
                else
                {
                    List<CustomReportGrouping> dcGroupings =
                        new List<CustomReportGrouping> { CustomReportGrouping.DrugSeries, CustomReportGrouping.Drug };
                    remains = 
                        RemainsCustomReport.GetRemains(Proxy.Instance, groupings, dcGroupings, TypedView.Filters,
                        User.Instance.UserId);
                }

                if (TypedView.VisualGrouping == CustomReportGrouping.DrugSeries)
                {
                    // For series grouping, each row's caption combines the drug and series, e.g.
                    // drug X with series 123 becomes "X серия 123".
                    foreach (RemainsCustomReport item in remains)
                    {
                        item.GroupText = item.Drug + " серия " + item.DrugSeries;
                    }
                }
                result.Add(remains);
            }
            e.Result = result;
        }

        /// <summary>
        /// Runs after the worker finishes. A count above one means the directory pass ran (four
        /// items), while a report pass yields exactly one item.
        /// </summary>
        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The progress indicator is cleared before the error is handled, so a failed load does
            // not leave the view stuck showing progress.
            if (e.Error != null)
            {
                TypedView.ShowProgress = false;
                OnException(e.Error);    // Обработка исключительных ситуаций
                return;
            }

            List<Control> controls = TypedView.GetControls();

            // Загрузка справочников
            List<object> resultList = (List<object>)e.Result;
            // The list indexes here must match the order in which the directory branch of
            // LoadEntityBck_DoWork added them.
            if (resultList.Count > 1)
            {
                // Препараты
                TypedView.DrugBindingSource.DataSource = resultList[0];
                // Аптеки
                TypedView.OrganizationsBindingSource.DataSource = resultList[1];
                (controls[1] as LookUpEdit).EditValue = User.Instance.OrganizationId;
                // Отделы аптеки\склада
                TypedView.WarehouseDivisionBindingSource.DataSource = resultList[2];
                // Финансирования
                TypedView.BudgetBindingSource.DataSource = ConstDirectory.Inst.FinSource;
                // Вендоры
                TypedView.ProducerBindingSource.DataSource = resultList[3];

                // Предустановки
                if ((controls[5] as LookUpEdit).EditValue == null)
                {
                    (controls[5] as LookUpEdit).EditValue = (byte)1;
                }
                // The defaults are applied only while the editors are empty, so a value the user
                // already chose is kept. The budget default is boxed as a byte and the division
                // default as an int.
                if ((controls[4] as LookUpEdit).EditValue == null)
                {
                    (controls[4] as LookUpEdit).EditValue = 1;
                }
            }
            else
            {
                // Аггрегированные остатки по препаратам
                TypedView.RemainsBindingSource.DataSource = resultList[0];
            }
            // Progress is cleared on both success branches.
            TypedView.ShowProgress = false;
        }

        #endregion Load entity asynchron

        /// <summary>
        /// Builds a composite print document from three parts: a title header, a five-line filter
        /// summary and the grid from controls[3]. It then shows this document in a modal preview.
        /// </summary>
        void TypedView_PrintReport(object sender, EventArgs e)
        {
            List<Control> controls = TypedView.GetControls();
            PrintingSystem ps = new PrintingSystem();
            ps.ShowMarginsWarning = false;

            CompositeLink link = new CompositeLink(ps);

            WrappedStringListHeaderLink phl = 
                new WrappedStringListHeaderLink(new Font("Arial", 14));

            // The second title line is a single space, which keeps an empty line below the title.
            phl.List = new string[2];

            // The period appears in the title only when both ends of the interval are set.
            // Otherwise the generic title is used.
            if ((controls[0] as IntervalDateTime).Date.HasValue && 
                (controls[0] as IntervalDateTime).EndDate.HasValue)
            {
                phl.List[0] = "Движение товаров за период " + 
                    (controls[0] as IntervalDateTime).Date.Value.ToShortDateString() + " - " +
                    (controls[0] as IntervalDateTime).EndDate.Value.ToShortDateString();
            }
            else
            {
                phl.List[0] = "Движение товаров " ;
            }

            phl.List[1] = " ";

            // Each link is rendered into the shared printing system before it is added to the
            // composite.
            phl.CreateDocument(ps);
            link.Links.Add(phl);

            WrappedStringListHeaderLink swhl =
                new WrappedStringListHeaderLink(new Font("Arial", 10));

            swhl.List = new string[5];
            // The organization is shown by its display text for the selected key, or left blank
            // when nothing is selected.
            swhl.List[0] = "Организация: " +
                ((controls[1] as LookUpEdit).EditValue != null ?
                (controls[1] as LookUpEdit).Properties.GetDisplayText((controls[1] as LookUpEdit).EditValue) : "");

            // The division line is filled only while that editor is visible and enabled. Otherwise
            // an empty string keeps the summary at five lines.
            if ((controls[4] as LookUpEdit).Visible &&
                (controls[4] as LookUpEdit).Enabled)
            {
                swhl.List[1] = "Отдел склада: " + (controls[4] as LookUpEdit).Text;
            }
            else
            {
                swhl.List[1] = "";
            }
            swhl.List[2] = "Бюджет: " + (controls[5] as LookUpEdit).Text ;
            // The grouping line uses the description of the radio item at SelectedIndex, which
            // OnViewSet set to 0.
            swhl.List[3] = "Группировка: " + (controls[6] as RadioGroup).Properties.Items[(controls[6] as RadioGroup).SelectedIndex].Description;
            swhl.List[4] = "";

            swhl.CreateDocument(ps);
            link.Links.Add(swhl);

            // The grid body comes from whatever controls[3] provides as IPrintable.
            PrintableComponentLink pcl = new PrintableComponentLink(ps);
            pcl.Component = controls[3] as IPrintable;
            pcl.CreateDocument(ps);
            link.Links.Add(pcl);

            // The composite is built last, after all three child links have been added.
            link.CreateDocument(ps);


            // The preview's main menu and the listed commands are hidden, leaving a reduced
            // toolbar.
            ps.PreviewFormEx.PrintBarManager.MainMenu.Visible = false;
            ps.SetCommandVisibility(
                new PrintingSystemCommand[] { 
                    (PrintingSystemCommand)24,
                    (PrintingSystemCommand)63,
                    (PrintingSystemCommand)9,
                    (PrintingSystemCommand)58,
                    (PrintingSystemCommand)62,
                    (PrintingSystemCommand)7,
                    (PrintingSystemCommand)3,
                    (PrintingSystemCommand)57,
                    (PrintingSystemCommand)23,
                    (PrintingSystemCommand)26,
                    (PrintingSystemCommand)42,
                    (PrintingSystemCommand)28,
                    (PrintingSystemCommand)39,
                    (PrintingSystemCommand)43,
                    (PrintingSystemCommand)40,
                    (PrintingSystemCommand)46,
                    (PrintingSystemCommand)41,
                    (PrintingSystemCommand)44,
                    (PrintingSystemCommand)33,
                    (PrintingSystemCommand)36
                }, CommandVisibility.None);
            // The page is A4 portrait, and default printer settings are then applied with the
            // given flags.
            ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            ps.PageSettings.Landscape = false;
            ps.PageSettings.AssignDefaultPrinterSettings(new PrinterSettingsUsing(false, true, true));

            // The preview opens modally, so this handler returns only after the preview is closed.
            ps.PreviewFormEx.ShowDialog();
        }


    }
}
