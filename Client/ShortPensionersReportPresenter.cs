/*
 * Builds a report of citizens above working age who are entitled to subsidised medication, for a
 * period chosen in a parameters panel. A search first checks the panel's validation results. It
 * then sets the report definition, shows progress and starts the background load.
 * LoadEntityBck_DoWork fetches PensionerReport rows for the panel's StartDate, EndDate and the
 * current user. LoadEntityBck_RunWorkerCompleted then sets the report parameters, binds the rows
 * and refreshes the viewer.
 */
using System;
using System.Collections.Generic;
using Client.Controls;

using GALBERIX.DorroDex.Entities.ReportEntities;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using GALBERIX.ValidationErrors;

using GALBERIX.DorroDex.ClientProxy;
using System.ComponentModel;
using GALBERIX.DorroDex.Entities.ReportEntities.PensionerReport;
using GALBERIX.DorroDex.Entities;

namespace Client
{
    /// <summary>
    /// Builds the pension-age dorrodex report for the period entered in the search panel,
    /// loading the rows on a background worker.
    /// </summary>
    class ShortPensionersReportPresenter : Presenter<IReportView>
    {

        protected override string GetCaption()
        {
            return "Граждане старше трудоспособного возраста, имеющие право на льготное лекарственное обеспечение";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();

            TypedView.JournalSearch = new PensionersReportParameters();
            TypedView.JournalSearch.SearchBegin += new SearchEventHandler(JournalSearch_SearchBegin);

        }

        void JournalSearch_SearchBegin(SearchEventArgs args)
        {
            // Invalid parameters are reported as a BusinessLogicException and no load starts, so
            // progress is never shown for them.
            if (!args.ValidationResults.IsValid)
            {
                base.OnException(new BusinessLogicException(args.ValidationResults));
                return;
            }

            // LocalReport.SetParameters in the completion handler needs the report definition set
            // here first.
            TypedView.EntityReportViewer.ReportPath = @"Reports\ShortPensionersReport\ShortPensionersReport.rdlc";
            TypedView.ShowProgress = true;          

            RunAsyncLoad(args);
        }

        protected override void LoadEntityBck_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            SearchEventExtArgs extArgs = (SearchEventExtArgs)e.Argument;

            // The dates are read from the panel itself, not from the event argument.
            PensionersReportParameters param = (PensionersReportParameters)TypedView.JournalSearch;

            List<PensionerReport> monthTransportationList = Proxy.Instance.GetPensionerBenefits(param.StartDate, param.EndDate, GALBERIX.DorroDex.Entities.User.Instance.UserId);
            
            e.Result = monthTransportationList;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Earlier data sources are cleared first, so a failed run leaves no old rows bound;
            // the generate button is re-enabled in both outcomes.
            TypedView.EntityReportViewer.DataSources.Clear();
            TypedView.GenerateReportEnabled = true;
            if (e.Error != null)
            {
                OnException(e.Error);
                TypedView.ShowProgress = false;
                return;
            }

            //list report param
            List<ReportParameter> paramList = new List<ReportParameter>();

            paramList.Add(new ReportParameter("StartDate", ((PensionersReportParameters)TypedView.JournalSearch).StartDate.ToShortDateString()));
            paramList.Add(new ReportParameter("EndDate", ((PensionersReportParameters)TypedView.JournalSearch).EndDate.ToShortDateString()));
            // NowDateTime is the time the report was built, formatted in the current culture.
            paramList.Add(new ReportParameter("NowDateTime", DateTime.Now.ToString()));

            TypedView.EntityReportViewer.ReportViewer.LocalReport.SetParameters(paramList);


            //datasource report
            List<PensionerReport> result = (List<PensionerReport>)e.Result;
            BindingSource pensionersSource = new BindingSource(typeof(PensionerReport), "");
            pensionersSource.DataSource = result;

            // The data source name has to match the dataset name in the .rdlc definition, or the
            // rows do not appear.
            TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DorroDex_Entities_PensionerReport", pensionersSource));
            TypedView.ShowProgress = false;

            TypedView.EntityReportViewer.RefreshReport();

        }

      
    }
}
