/*
 * Builds the pharmacy 039-1/у report. OnViewSet installs the _039RuParams search panel and the
 * .rdlc path. Starting a search validates the parameters, disables report generation and calls
 * RunAsyncLoad with the search condition. DoWork fetches the PrescriptionView records on the
 * worker thread. The completion handler then binds them, sets the date parameters and refreshes
 * the viewer. Report generation stays disabled from the start of the search until the completion
 * handler runs, so loads cannot overlap.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Client.Controls;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Prescriptions;
using GALBERIX.ValidationErrors;
using Microsoft.Reporting.WinForms;

namespace Client
{
    /// <summary>
    /// Отчет 039-1/у аптеки: рецепты, отпущенные аптекой пользователя за период (параметры
    /// _039RuParams)
    /// </summary>
    class RuReportPresenter : Presenter<IReportView>
    {
        protected override string GetCaption()
        {
            return "039-1/у (аптека)";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.JournalSearch = new _039RuParams();
            TypedView.JournalSearch.SearchBegin += JournalSearch_SearchBegin;
            TypedView.EntityReportViewer.ReportPath = @"Reports\039-RU\039-RU.rdlc";
        }

        /// <summary>
        /// Неверные параметры показываются ошибкой, отчет не строится
        /// </summary>
        private void JournalSearch_SearchBegin(SearchEventArgs args)
        {
            // Old data is cleared first, so a failed validation leaves no stale report behind.
            TypedView.EntityReportViewer.DataSources.Clear();
            if (!args.ValidationResults.IsValid)
            {
                OnException(new BusinessLogicException(args.ValidationResults));
                return;
            }
            TypedView.GenerateReportEnabled = false;
            RunAsyncLoad(args.Condition);
        }

        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            // The argument is the condition passed to RunAsyncLoad; if it is not an ICondition,
            // null is passed on.
            e.Result = Directory<PrescriptionView>.Get(Proxy.Instance, e.Argument as ICondition);
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            TypedView.EntityReportViewer.DataSources.Clear();
            // Generation is re-enabled before the error check, so the user can retry after a
            // failed load.
            TypedView.GenerateReportEnabled = true;
            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }

            BindingSource prescriptions = new BindingSource(typeof(PrescriptionView), "") { DataSource = e.Result };
            // The data source name must match the dataset name inside the .rdlc file, or the
            // report finds no data.
            TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DorroDex_Entities_PrescriptionView", prescriptions));
            // The dates are read back from the search panel. Interval.Date and EndDate must both
            // have values, because .Value is read.
            IntervalDateTime interval = ((_039RuParams)TypedView.JournalSearch).Interval;
            TypedView.EntityReportViewer.ReportViewer.LocalReport.SetParameters(new List<ReportParameter>
            {
                new ReportParameter("StartDate", interval.Date.Value.ToShortDateString()),
                new ReportParameter("EndDate", interval.EndDate.Value.ToShortDateString())
            });
            // Renders the report with the new data and parameters.
            TypedView.EntityReportViewer.RefreshReport();
        }
    }
}
