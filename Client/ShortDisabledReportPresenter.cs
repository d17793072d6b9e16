/*
 * Builds a report of disabled people with drug benefits for a date range chosen on a
 * DisabledReportParameters search panel. A valid search sets the report path, shows progress and
 * starts the background load. DoWork asks the proxy for rows between the panel's start and end
 * dates for the current user. RunWorkerCompleted then sets the date and print-time parameters,
 * binds the rows and refreshes the viewer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.ReportEntities.PensionerReport;
using Microsoft.Reporting.WinForms;
using System.Windows.Forms;
using Client.Controls;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.ValidationErrors;
using GALBERIX.DorroDex.Entities.ReportEntities.DisabledReport;

namespace Client
{
    /// <summary>
    /// Сокращенная форма о количестве инвалидов, находящихся на льготном лекарственном
    /// обеспечении в заданном периоде
    /// </summary>
    class ShortDisabledReportPresenter : Presenter<IReportView>
    {
        protected override string GetCaption()
        {
            return "Инвалиды, имеющие право на льготное лекарственное обеспечение";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.JournalSearch = new DisabledReportParameters();
            TypedView.JournalSearch.SearchBegin += new SearchEventHandler(JournalSearch_SearchBegin);
        }

        private void JournalSearch_SearchBegin(SearchEventArgs args)
        {
            // An invalid search is reported as a BusinessLogicException and stops here, before
            // progress is shown or a load starts.
            if (!args.ValidationResults.IsValid)
            {
                OnException(new BusinessLogicException(args.ValidationResults));
                return;
            }
            TypedView.EntityReportViewer.ReportPath = "Reports\\ShortDisabledReport\\ShortDisabledReport.rdlc";
            TypedView.ShowProgress = true;
            RunAsyncLoad(args);
        }

        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            SearchEventExtArgs arg = (SearchEventExtArgs)e.Argument;
            // The dates are read from the search panel on the background thread, after the search
            // has begun.
            List<DisabledReport> report = Proxy.Instance.GetDisabledBenefits(
                ((DisabledReportParameters)TypedView.JournalSearch).StartDate,
                ((DisabledReportParameters)TypedView.JournalSearch).EndDate,
                User.Instance.UserId);
            e.Result = report;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            TypedView.EntityReportViewer.DataSources.Clear();
            TypedView.GenerateReportEnabled = true;
            // Progress is hidden on the error path too, so the indicator does not stay on after a
            // failed load.
            if (e.Error != null)
            {
                OnException(e.Error);
                TypedView.ShowProgress = false;
                return;
            }
            List<ReportParameter> parameterList = new List<ReportParameter>();
            // Dates go to the report as short-date strings in the current culture; NowDateTime is
            // the moment the results arrive, not when the search began.
            parameterList.Add(new ReportParameter("StartDate",
                ((DisabledReportParameters)TypedView.JournalSearch).StartDate.ToShortDateString()));
            parameterList.Add(new ReportParameter("EndDate",
                ((DisabledReportParameters)TypedView.JournalSearch).EndDate.ToShortDateString()));
            parameterList.Add(new ReportParameter("NowDateTime", DateTime.Now.ToString()));

            TypedView.EntityReportViewer.ReportViewer.LocalReport.SetParameters(parameterList);

            //загружаем данные в датасетс
            List<DisabledReport> report = (List<DisabledReport>)e.Result;

            BindingSource pensionBindingSource = new BindingSource(typeof(PensionerReport), String.Empty);
            pensionBindingSource.DataSource = report;

            // The name must match the dataset in ShortDisabledReport.rdlc for the rows to appear.
            TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DorroDex_Entities_DisabledReport", pensionBindingSource));

            TypedView.ShowProgress = false;
            TypedView.EntityReportViewer.RefreshReport();
        }
    }
}
