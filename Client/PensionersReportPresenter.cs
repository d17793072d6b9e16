/*
 * Builds a local report of pensioner benefits and prescriptions for a date range entered in the
 * view. Setting the view installs PensionersReportParameters as the search panel and subscribes to
 * its search event. A valid search sets the report path, shows progress and starts the
 * asynchronous load. The load fetches both lists through the proxy for the chosen dates and
 * current user, and the completion handler sets report parameters, binds each list under its
 * dataset name and refreshes the viewer.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using GALBERIX.ValidationErrors;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities.ReportEntities.PensionerReport;
using GALBERIX.DorroDex.Entities;
using Microsoft.Reporting.WinForms;

namespace Client
{	
	class PensionersReportPresenter : Presenter<IReportView>
	{
        protected override string GetCaption() 
		{
            return "Граждане старше трудоспособного возраста, имеющие право на льготное лекарственное обеспечение";
		}

        protected override void OnViewSet()
		{
			base.OnViewSet();

            ((IReportView)TypedView).JournalSearch = new PensionersReportParameters();

            TypedView.JournalSearch.SearchBegin += JournalSearch_SearchBegin;

		}

        void JournalSearch_SearchBegin(Controls.SearchEventArgs args)
        {
            // Invalid input goes to OnException and no load starts, so progress is never shown for
            // it.
            if (!args.ValidationResults.IsValid)
            {
                OnException(new BusinessLogicException(args.ValidationResults));
                return;
            }

            // The path is set before each load, so the parameters and data sources applied on
            // completion target this report definition.
            TypedView.EntityReportViewer.ReportPath = @"Reports\PensionersReport\" + "PensionersReport" + ".rdlc";
            TypedView.ShowProgress = true;
            RunAsyncLoad(args);
        }

        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            // Results travel in one list in a fixed order, benefits at index 0 and prescriptions
            // at index 1, which the completion handler reads back by position.
            List<Object> param = new List<Object>();

            Controls.SearchEventExtArgs args = (Controls.SearchEventExtArgs)e.Argument;

            List<PensionerReport> pensioners = Proxy.Instance.GetPensionerBenefits(
                ((PensionersReportParameters)TypedView.JournalSearch).StartDate,
                ((PensionersReportParameters)TypedView.JournalSearch).EndDate,
                User.Instance.UserId);

            param.Add(pensioners);

            List<PensionerReportByMNN> pensionersPrescriptions = Proxy.Instance.GetPensionerPrescriptions(
                ((PensionersReportParameters)TypedView.JournalSearch).StartDate,
                ((PensionersReportParameters)TypedView.JournalSearch).EndDate,
                User.Instance.UserId);

            param.Add(pensionersPrescriptions);

            e.Result = param;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Clearing first stops data sources from an earlier run from accumulating, and
            // generating is re-enabled whether the load failed or succeeded.
            TypedView.EntityReportViewer.DataSources.Clear();
            TypedView.GenerateReportEnabled = true;

            // On failure the viewer keeps no data sources and the error is handed to OnException.
            if (e.Error != null)
            {
                OnException(e.Error);
                TypedView.ShowProgress = false;
                return;
            }

            List<ReportParameter> l = new List<ReportParameter>();
            // Dates use the current culture's short date pattern.
            l.Add(new ReportParameter("StartDate", ((PensionersReportParameters)TypedView.JournalSearch).StartDate.ToShortDateString()));
            l.Add(new ReportParameter("EndDate", ((PensionersReportParameters)TypedView.JournalSearch).EndDate.ToShortDateString()));
            l.Add(new ReportParameter("NowDateTime", DateTime.Now.ToString()));
            TypedView.EntityReportViewer.ReportViewer.LocalReport.SetParameters(l);

            List<PensionerReport> pensioners = (List<PensionerReport>)((List<Object>)e.Result)[0];
            List<PensionerReportByMNN> pensionersPrescriptions = (List<PensionerReportByMNN>)((List<Object>)e.Result)[1];

            BindingSource pensionersBindingSource = new BindingSource(typeof(PensionerReport), "");
            pensionersBindingSource.DataSource = pensioners;

            // These data source names must match the dataset names in the report definition for
            // the report to bind them.
            TypedView.EntityReportViewer.DataSources.Add(
                new ReportDataSource("GT_DorroDex_Entities_PensionerReport", pensionersBindingSource)
                );

            BindingSource pensionersPrescriptionsBindingSource = new BindingSource(typeof(PensionerReportByMNN), "");
            pensionersPrescriptionsBindingSource.DataSource = pensionersPrescriptions;

            TypedView.EntityReportViewer.DataSources.Add(
                new ReportDataSource("GT_DorroDex_Entities_PensionerReportByMNN", pensionersPrescriptionsBindingSource)
                );

            TypedView.ShowProgress = false;
            TypedView.EntityReportViewer.RefreshReport();
        }
    
    }
}
