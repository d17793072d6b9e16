/*
 * Loads and prints a list of drug arrivals for the current user's organization. Both view setup
 * and the refresh event start the same background load, passing the view's controls and a flag.
 * The worker always fetches the organization, and fetches a grouped remains report over the chosen
 * dates and budget only when the flag is false. The completion handler binds both results to the
 * view and fills in a default budget. The print handler builds a previewed A4 document from the
 * view's controls and grid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Windows.Forms;
using Client.Controls;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.ConstRefs;
using GALBERIX.DorroDex.Entities.Directories;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Documents;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.ReportEntities.CustomReports;
using GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.RemainsAndMoving;
using GALBERIX.DorroDex.ClientProxy;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using Client.Controls.PrintingLinks;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;


namespace Client
{
    /// <summary>
    /// Relies on fixed positions in the view's control list: 0 is the date interval, 1 shows the
    /// organization name, 3 is the grid and 5 is the budget lookup.
    /// </summary>
    class ArrivalListPresenter : Presenter<IArrivalListView>
    {

        protected override string GetCaption() {
            return "Список поступлений";
        }


        /// <summary>
        /// Subscribes to the view's print and refresh events, then starts a load with the flag set
        /// to true. That load fetches only the organization, so the budget lookup is filled before
        /// any report is requested.
        /// </summary>
        protected override void OnViewSet() {
            base.OnViewSet();

            TypedView.PrintReport += TypedView_PrintReport;
            TypedView.RefreshReport += TypedView_RefreshReport;

            TypedView.ShowProgress = true;
            var args = new List<object>()
                       {
                           TypedView.GetControls(),
                           true
                       };
            RunAsyncLoad(args);
        }

        /// <summary>
        /// Runs the same load with the flag set to false, so the report rows are fetched as well.
        /// </summary>
        void TypedView_RefreshReport(object sender, EventArgs e)
        {
            TypedView.ShowProgress = true;
            var args = new List<object>()
                       {
                           TypedView.GetControls(),
                           false
                       };
            RunAsyncLoad(args);
        }

        /// <summary>
        /// Runs on the background worker and returns a two-item list: the organization lookup
        /// result, then the filtered report rows or null. The completion handler reads both items
        /// by position.
        /// </summary>
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            var controls = (((List<object>)e.Argument))[0] as List<Control>;
            var returnList = new List<object>();
            //получаем организацию
            var org = Directory<Organization>.Get(Proxy.Instance,
                                                  new Condition("_id", Comparison.Equal,
                                                                User.Instance.OrganizationId));
            returnList.Add(org);

            // An empty interval bound falls back to today, so with both bounds empty the report
            // covers today only.
            DateTime dateBegin = DateTime.Today;
            DateTime dateEnd = DateTime.Today;

            //Формирование временного промежутка
            DateTime? dtB = (controls[0] as IntervalDateTime).Date;
            if (dtB != null)
            {
                dateBegin = (DateTime) (controls[0] as IntervalDateTime).Date;
            }
            DateTime? dtE = (controls[0] as IntervalDateTime).EndDate;
            if (dtE != null)
            {
                dateEnd = (DateTime)(controls[0] as IntervalDateTime).EndDate;
            }

            List<RemainsCustomReport> reportDataCollection = null;
            // Item 1 of the argument is the flag; when it is true the report is skipped and null
            // becomes the second result item.
            if (!(bool) (((List<object>)e.Argument))[1])
            {
                //Задание группировки данных
                var grouping = new List<CustomReportGrouping>
                                   {
                                       CustomReportGrouping.Drug,
                                       CustomReportGrouping.Organization,
                                       CustomReportGrouping.DocumentText
                                   };

                //Установка фильтров
                var val = new List<object> { User.Instance.OrganizationId };
                var docTypes = new List<object> { DocumentType.InvoiceCW };
                // Only incoming invoices of the user's own organization are counted. Casting the
                // budget value to byte needs a value in the lookup, which the completion handler
                // sets to 1 when it is empty.
                var filters = new Dictionary<CustomReportFilters, object>
                                  {
                                      {CustomReportFilters.OrganizationList, val},
                                      {CustomReportFilters.Budget, (byte) (controls[5] as LookUpEdit).EditValue},
                                      {CustomReportFilters.DocumentTypeList, docTypes},
                                      {CustomReportFilters.StartDate, dateBegin},
                                      {CustomReportFilters.EndDate, dateEnd}
                                  };

                //Получение данных по остаткам
                reportDataCollection = RemainsCustomReport.GetRemains(Proxy.Instance, grouping, CustomReportGrouping.None,
                                                                      filters, User.Instance.UserId);
                if (reportDataCollection != null)
                {
                    // Removes rows with no input, so only drugs that actually arrived in the
                    // period stay in the list.
                    reportDataCollection.RemoveAll(NullInputMatch);
                }
            }
            returnList.Add(reportDataCollection);

            e.Result = returnList;

        }

        /// <summary>
        /// Predicate for RemoveAll that returns true when a row's InputCount is zero.
        /// </summary>
        private bool NullInputMatch(RemainsCustomReport r)
        {
            if (r.InputCount == 0) return true;
            return false;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On a failed load the progress indicator is turned off before the error is reported,
            // and nothing is bound.
            if (e.Error != null)
            {
                TypedView.ShowProgress = false;
                OnException(e.Error);
                return;
            }

            if (((List<object>)e.Result)[0] != null)  
            {
                // The budget lookup source is bound whenever the organization result is present,
                // which includes the first load.
                TypedView.BudgetBindingSource.DataSource = ConstDirectory.Inst.FinSource;
            }

            // The name of the first organization in the lookup result goes into control 1. The
            // report rows, which are null after the first load, go to the grid's binding source.
            var controls = TypedView.GetControls();

            // Отображение организации
            controls[1].Text = ((((List<object>)e.Result)[0] as List<Organization>))[0].FullName;

            //отображение данных
            TypedView.InputOutputViewBindingSource.DataSource = ((List<object>)e.Result)[1];

            //Бюджетная принадлежность
            if (((controls[5] as LookUpEdit).EditValue == null))
            {
                (controls[5] as LookUpEdit).EditValue = (byte)1;
            }


            // Progress is hidden only after the data and the budget default have been bound.
            TypedView.ShowProgress = false;
        }


        /// <summary>
        /// Builds a composite printout from a large title with the period, a smaller block with the
        /// organization and budget text, and then the grid. Each part is rendered into the same
        /// printing system before the composite itself is rendered.
        /// </summary>
        private void TypedView_PrintReport(object sender, EventArgs e)
        {
            List<Control> controls = TypedView.GetControls();

            //Инициализация печати
            PrintingSystem ps = new PrintingSystem();
            ps.ShowMarginsWarning = false;
            var component = new CompositeLink(ps);

            //Создание заголовка на первой странице
            var hll = new WrappedStringListHeaderLink(new Font("Arial", 14));
            hll.List = new string[2];
            // The period appears in the title only when both interval bounds are set; otherwise a
            // plain title is used, whereas the load falls back to today.
            if ((controls[0] as IntervalDateTime).Date != null && (controls[0] as IntervalDateTime).EndDate != null)
            {
                hll.List[0] = ("Список поступлений за период " +
                       ((DateTime)(controls[0] as IntervalDateTime).Date).ToShortDateString() +
                       " - " +
                       ((DateTime)(controls[0] as IntervalDateTime).EndDate).ToShortDateString());
            }
            else
            {
                hll.List[0] = "Список поступлений ";
            }
            //Добавляем т.к. сбивается предыдущая строка
            hll.List[1] = " ";
            hll.CreateDocument(ps);
            component.Links.Add(hll);

            //Создание заголовка на второй странице с основными параметрами
            var hll2 = new WrappedStringListHeaderLink(new Font("Arial", 10));
            hll2.List = new string[3];
            hll2.List[0] = ("Организация: " + (controls[1] as TextEdit).Text);
            hll2.List[1] = ("Бюджет: " + ((controls[5] as LookUpEdit).Text));
            // The empty third line leaves a gap between the parameter block and the grid.
            hll2.List[2] = "";
            hll2.CreateDocument(ps);
            component.Links.Add(hll2);

            //Создание отчета
            var gridPL = new PrintableComponentLink(ps);
            // The printed grid is the one already on screen, so it shows the data and layout last
            // bound to it.
            gridPL.Component = (controls[3] as GridControl);
            gridPL.CreateDocument(ps);
            component.Links.Add(gridPL);

            //Подвал для печати
            var pheader = new PageHeaderArea();
            pheader.Content.Add(" ");
            pheader.Content.Add("[Дата печати]");
            pheader.Content.Add("[Страница #]");
            pheader.LineAlignment = BrickAlignment.Center;
            // The page area holds a blank cell, the print date and the page number, and it is set
            // as the header of every page with no footer.
            component.PageHeaderFooter = new PageHeaderFooter(pheader, null);
            component.CreateDocument(ps);

            //Упрощаем меню печати
            ps.PreviewFormEx.PrintBarManager.MainMenu.Visible = false;
            ps.SetCommandVisibility(
                new PrintingSystemCommand[]
                    {
                        (PrintingSystemCommand)24, (PrintingSystemCommand)63, (PrintingSystemCommand)9,
                        (PrintingSystemCommand)58,
                        (PrintingSystemCommand)62, (PrintingSystemCommand)7,
                        (PrintingSystemCommand)3, (PrintingSystemCommand)57,
                        (PrintingSystemCommand)23, (PrintingSystemCommand)26,
                        (PrintingSystemCommand)42,
                        (PrintingSystemCommand)28, (PrintingSystemCommand)39, (PrintingSystemCommand)43,
                        (PrintingSystemCommand)40,
                        (PrintingSystemCommand)46, (PrintingSystemCommand)41,
                        (PrintingSystemCommand)44,
                        (PrintingSystemCommand)33, (PrintingSystemCommand)36
                    }, CommandVisibility.None);

            ps.PageSettings.PaperKind = PaperKind.A4;
            ps.PageSettings.Landscape = false;
            //Задаем поля
            ps.PageSettings.Assign(new Margins(60, 60, 60, 60), PaperKind.A4, false);

            // The preview is shown modally, so this handler returns only after the user closes it.
            ps.PreviewFormEx.ShowDialog();
        }
    }
}
