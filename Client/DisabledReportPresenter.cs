/*
 * Builds a local report of disabled people entitled to preferential drug supply for a chosen date
 * range. When the view is set, a parameters object is attached whose SearchBegin event validates
 * the input, picks the RDLC file and starts the base class's asynchronous load. On the worker, two
 * lists are fetched from the proxy for the same dates and user and packed in a fixed order. On
 * completion, the viewer gets its report parameters and both lists as named data sources, then
 * refreshes.
 */
namespace Client
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing.Printing;

    using Controls;

    using GALBERIX.DorroDex.ClientProxy;
    using GALBERIX.DorroDex.Entities;
    using GALBERIX.DorroDex.Entities.ReportEntities.PensionerReport;
    using GALBERIX.DorroDex.Entities.ReportEntities.DisabledReport;
    using GALBERIX.ValidationErrors;

    using Microsoft.Reporting.WinForms;
    
    class DisabledReportPresenter : Presenter<IReportView>
    {
        protected override string GetCaption()
        {
            return "Инвалиды, имеющие право на льготное лекарственное обеспечение";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            // Both worker handlers cast JournalSearch to DisabledReportParameters, so this object
            // must stay of that type or the casts throw.
            base.TypedView.JournalSearch = new DisabledReportParameters();
            base.TypedView.JournalSearch.SearchBegin += JournalSearch_SearchBegin;
        }

        private void JournalSearch_SearchBegin(SearchEventArgs args)
        {
            // On invalid input the errors are shown through OnException and no load starts, so
            // progress is never switched on.
            if (!args.ValidationResults.IsValid)
            {
                // Отображаем ошибки и не отправляем запрос
                base.OnException(new BusinessLogicException(args.ValidationResults));
                return;
            }

            // The path is set before the load so that the final refresh renders this RDLC.
            base.TypedView.EntityReportViewer.ReportPath = @"Reports\DisabledReport\DisabledReport.rdlc";
            base.TypedView.ShowProgress = true;
            base.RunAsyncLoad(args);
        }

        /// <summary>
        /// Both proxy calls run in sequence with the same StartDate, EndDate and current user. The
        /// order of adding matters: index 0 holds the benefits list and index 1 the by-MNN list.
        /// Because this is a BackgroundWorker handler, an exception from either call ends the work
        /// and arrives as e.Error in the completion handler.
        /// </summary>
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            List<object> result = new List<object>();

            SearchEventExtArgs searchData = (SearchEventExtArgs)e.Argument;

            // Запускаем отчет!
            List<GALBERIX.DorroDex.Entities.ReportEntities.DisabledReport.DisabledReport> report1 = Proxy.Instance.GetDisabledBenefits(
                ((DisabledReportParameters)base.TypedView.JournalSearch).StartDate,
                ((DisabledReportParameters)base.TypedView.JournalSearch).EndDate,
                User.Instance.UserId);

            result.Add(report1);

            // Запускаем отчет!
            List<GALBERIX.DorroDex.Entities.ReportEntities.DisabledReport.DisabledReportByMNN> report2 = Proxy.Instance.GetDisabledPrescriptions(
                ((DisabledReportParameters)base.TypedView.JournalSearch).StartDate,
                ((DisabledReportParameters)base.TypedView.JournalSearch).EndDate,
                User.Instance.UserId);
            result.Add(report2);

            e.Result = result;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Old data sources are cleared and report generation is re-enabled on both the error
            // and success paths.
            base.TypedView.EntityReportViewer.DataSources.Clear();
            base.TypedView.GenerateReportEnabled = true;

            // On error the progress indicator is turned off here, because the success path only
            // does it at the end.
            if (e.Error != null)
            {
                base.OnException(e.Error);
                base.TypedView.ShowProgress = false;

                return;
            }

            // установка параметров отчета
            List<ReportParameter> parameters = new List<ReportParameter>();

            // Dates are formatted with the current culture's short date. These parameter names
            // must match those declared in the RDLC, otherwise SetParameters fails.
            parameters.Add(new ReportParameter("StartDate", ((DisabledReportParameters)base.TypedView.JournalSearch).StartDate.ToShortDateString()));
            parameters.Add(new ReportParameter("EndDate", ((DisabledReportParameters)base.TypedView.JournalSearch).EndDate.ToShortDateString()));
            parameters.Add(new ReportParameter("NowDateTime", System.DateTime.Now.ToString()));

            // Отправляем параметры
            ((Microsoft.Reporting.WinForms.Report)base.TypedView.EntityReportViewer.ReportViewer.LocalReport).SetParameters((IEnumerable<ReportParameter>)parameters);

            // The indexes match the order in which LoadEntityBck_DoWork added the lists.
            List<GALBERIX.DorroDex.Entities.ReportEntities.DisabledReport.DisabledReport> report1 = (List<GALBERIX.DorroDex.Entities.ReportEntities.DisabledReport.DisabledReport>)((List<object>)e.Result)[0];
            List<GALBERIX.DorroDex.Entities.ReportEntities.DisabledReport.DisabledReportByMNN> report2 = (List<GALBERIX.DorroDex.Entities.ReportEntities.DisabledReport.DisabledReportByMNN>)((List<object>)e.Result)[1];

            // приватный список 1
            System.Windows.Forms.BindingSource autoFilterComboBindingSource1 = new System.Windows.Forms.BindingSource(typeof(GALBERIX.DorroDex.Entities.ReportEntities.PensionerReport.PensionerReport), "");
            autoFilterComboBindingSource1.DataSource = report1;
            // The ReportDataSource name must match a dataset name in the RDLC for the data to
            // bind.
            base.TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DorroDex_Entities_DisabledReport", autoFilterComboBindingSource1));

            // приватный список 2
            System.Windows.Forms.BindingSource autoFilterComboBindingSource2 = new System.Windows.Forms.BindingSource(typeof(GALBERIX.DorroDex.Entities.ReportEntities.PensionerReport.PensionerReportByMNN), "");
            autoFilterComboBindingSource2.DataSource = report2;
            base.TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DorroDex_Entities_DisabledReportByMNN", autoFilterComboBindingSource2));

            base.TypedView.ShowProgress = false;
            // The refresh renders using the parameters and data sources set above.
            base.TypedView.EntityReportViewer.RefreshReport();
        }
    }
}
