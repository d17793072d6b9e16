/*
 * Shows a per-category report for a chosen period, loading its data on a background worker so the
 * window stays responsive. When the view is attached, a period search form is installed and its
 * search event is wired to a handler. The handler checks the input, sets the report file, shows
 * progress and starts the load. The worker asks the proxy for rows for the period and the current
 * user and returns them wrapped in a list. The completion handler unwraps that list, passes the
 * dates as report parameters, binds the rows and refreshes the viewer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Client.Controls;
using Microsoft.Reporting.WinForms;

namespace Client
{
    /// <summary>
    /// The base presenter calls OnViewSet, RunAsyncLoad and the two worker overrides below.
    /// </summary>
    class PrReportByCatPresenter : Presenter<IReportView>
    {
        #region Overrided methods
        /// <summary>
        /// Гетер для имени формы
        /// </summary>
        /// <returns>Имя</returns>
        protected override string GetCaption()
        {
            return "Отчет по организации обеспечения граждан ЛС по категориям";
        }

        /// <summary>
        /// The event is subscribed only after JournalSearch is assigned, because the handler
        /// attaches to that exact form instance.
        /// </summary>
        protected override void OnViewSet()
        {
            base.OnViewSet();

            //устанавливаем поисковую форму для журнала
            TypedView.JournalSearch = new PeriodReportParameters();

            //подписываемся на внешний обработчик открытия поисковой формы
            TypedView.JournalSearch.SearchBegin += new SearchEventHandler(JournalSearch_SearchBegin);
        }
        #endregion Overrided methods

        private void JournalSearch_SearchBegin(SearchEventArgs args)
        {
            // Invalid input is reported through OnException and the load never starts, so the
            // progress indicator stays off.
            if (!args.ValidationResults.IsValid)
            {
                OnException(new GALBERIX.ValidationErrors.BusinessLogicException(args.ValidationResults));
                return;
            }

            DateTime reportStartDate = ((PeriodReportParameters)TypedView.JournalSearch).StartDate;
            DateTime reportEndDate = ((PeriodReportParameters)TypedView.JournalSearch).EndDate;

            // The report file is set on every search, before the load starts, so the completion
            // step fills this report.
            TypedView.EntityReportViewer.ReportPath = @"Reports\PrReportByCat\PrReportByCatReport.rdlc";
            
            TypedView.ShowProgress = true;
            // The same args object reaches DoWork as e.Argument.
            RunAsyncLoad(args);
        }

        /// <summary>
        /// Обработчик события LoadEntityBck_OnDoWork
        /// </summary>
        /// <param name="sender">Объект, вызвавший событие</param>
        /// <param name="e">Аргумет</param>
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            List<object> result = new List<object>();
            // This cast throws if the search args are not a SearchEventExtArgs at runtime.
            SearchEventExtArgs searchArgs = (SearchEventExtArgs)e.Argument;

            // This runs on the worker thread but reads both dates straight from the view's search
            // form, together with the current user's id.
            List<GALBERIX.DorroDex.Entities.ReportEntities.DrugReportByCat> reportData = GALBERIX.DorroDex.ClientProxy.Proxy.Instance.DrugReportByCat(((PeriodReportParameters)TypedView.JournalSearch).StartDate, ((PeriodReportParameters)TypedView.JournalSearch).EndDate, GALBERIX.DorroDex.Entities.User.Instance.UserId);
            foreach (GALBERIX.DorroDex.Entities.ReportEntities.DrugReportByCat item in reportData)
            {
            }
            // The rows are stored as element 0, and the completion handler reads result[0] back as
            // the same list type.
            result.Add(reportData);

            e.Result = result;
        }

        /// <summary>
        /// Обработчик события LoadEntityBck_RunWorkerCompleted
        /// </summary>
        /// <param name="sender">Объект, вызвавший событие</param>
        /// <param name="e">Аргумет</param>
        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            //здесь мы получем результаты з асинхронного потока и передаем их в UI
            TypedView.EntityReportViewer.DataSources.Clear();
            // The viewer is cleared and the button re-enabled before the error check, so a failed
            // load leaves an empty report with the button usable.
            TypedView.GenerateReportEnabled = true;
            if (e.Error != null)
            {
                OnException(e.Error);
                TypedView.ShowProgress = false;
                return;
            }

            DateTime reportStartDate = ((PeriodReportParameters)TypedView.JournalSearch).StartDate;
            DateTime reportEndDate = ((PeriodReportParameters)TypedView.JournalSearch).EndDate;

            //передача параметров в отчет
            List<ReportParameter> parameters = new List<ReportParameter>();
            // Both dates are sent as text formatted by the current culture's short date pattern.
            parameters.Add(new ReportParameter("StartDate", reportStartDate.ToShortDateString()));
            parameters.Add(new ReportParameter("EndDate", reportEndDate.ToShortDateString()));
            TypedView.EntityReportViewer.ReportViewer.LocalReport.SetParameters(parameters);

            List<object> result = (List<object>)e.Result;

            List<GALBERIX.DorroDex.Entities.ReportEntities.DrugReportByCat> reportData = (List<GALBERIX.DorroDex.Entities.ReportEntities.DrugReportByCat>)result[0];

            // The binding source is typed to the entity with an empty data member.
            BindingSource reportDataSource = new BindingSource(typeof(GALBERIX.DorroDex.Entities.ReportEntities.DrugReportByCat), "");
            reportDataSource.DataSource = reportData;

            // This name must match the dataset name declared in the RDLC file, or the report
            // cannot find its data.
            TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DorroDex_Entities_DrugReportByCat", reportDataSource));

            TypedView.ShowProgress = false;

            // The refresh comes last, once the parameters and data source are in place.
            TypedView.EntityReportViewer.RefreshReport();
        }
    }
}
