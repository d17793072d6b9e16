/*
 * Produces the ONLS report from a date-range parameter control, loading its data in the
 * background. A valid search starts the asynchronous load; an invalid one is reported and nothing
 * is loaded. The worker decides from the chosen dates whether to read stored precalculated rows or
 * to query benefit and prescription views live. It records that choice in precalculatedFlag. The
 * completion handler reads the same flag to unpack the result list by position, choose the
 * matching .rdlc file and data source names, and then set parameters and refresh the viewer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Microsoft.Reporting.WinForms;

using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.ONLSReport;
using GALBERIX.ValidationErrors;

namespace Client
{
    class ONLSPresenter : Presenter<IReportView>
    {
        /// <summary>
        /// Written by LoadEntityBck_DoWork and read by LoadEntityBck_RunWorkerCompleted. It
        /// describes only the most recent load, and the completion handler relies on it to know the
        /// layout of e.Result.
        /// </summary>
        private bool precalculatedFlag;

        protected override string GetCaption()
        {
            return "Отчет ОНЛС (для Росздравнадзора)";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            // Every view assignment installs a new parameter control and attaches the search
            // handler to it.
            TypedView.JournalSearch = new ONLSReportParameters();
            TypedView.JournalSearch.SearchBegin += JournalSearch_SearchBegin;
        }

        private void JournalSearch_SearchBegin(Controls.SearchEventArgs args)
        {
            // Invalid input is reported as a BusinessLogicException and no load starts, so the
            // progress indicator is not turned on.
            if (!args.ValidationResults.IsValid)
            {
                base.OnException(new BusinessLogicException(args.ValidationResults));
                return;
            }

            TypedView.ShowProgress = true;
            // The search args reach DoWork as e.Argument, where they are cast to
            // SearchEventExtArgs, so the event must deliver that type.
            RunAsyncLoad(args);
        }

		protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
		{
		    DateTime enddate = ((ONLSReportParameters)TypedView.JournalSearch).EndDate;
            DateTime startdate = ((ONLSReportParameters)TypedView.JournalSearch).StartDate;
		    // The stored data is used only when the period starts on the 1st, ends on a Wednesday
		    // and starts in 2013 or later. Example: 2013-03-01 to 2013-03-27 is precalculated,
		    // because March 27, 2013 is a Wednesday. Starting on 2013-03-02 or 2012-03-01 falls
		    // back to the live query.
		    if(startdate.Day != 1 || enddate.DayOfWeek != DayOfWeek.Wednesday || startdate.Year < 2013)
		        precalculatedFlag = false;
		    else
		        precalculatedFlag = true;

            List<object> result = new List<object>();
            Controls.SearchEventExtArgs args = (Controls.SearchEventExtArgs) e.Argument;
		    if(!precalculatedFlag)
		    {
		        // Both live conditions come from the args dictionary under fixed keys. A missing
		        // key throws KeyNotFoundException, which reaches the completion handler as
		        // e.Error.
		        LogicalOperation benefitCondition = (LogicalOperation)((Dictionary<string, object>)args.Args)["benefitCondition"];
                List<ONLSBenefitView> budgetViews = Directory<ONLSBenefitView>.Get(Proxy.Instance, benefitCondition);
                result.Add(budgetViews);

                LogicalOperation prescriptionCondition = (LogicalOperation)((Dictionary<string, object>)args.Args)["prescriptionCondition"];
                List<ONLSReportView> records = Directory<ONLSReportView>.Get(
                    Proxy.Instance,
                    prescriptionCondition
                    );
                // Position matters: index 0 holds the benefit views and index 1 the report
                // records, as read back in the completion handler.
                result.Add(records);
		    }
		    else
            {
                // Both period bounds must match exactly, so only a stored period with these exact
                // start and end dates is found.
                LogicalOperation condition = new LogicalOperation(LogicalOperationType.And);
                condition.Conditions.Add(new Condition("_startDate", Comparison.Equal, ((ONLSReportParameters)TypedView.JournalSearch).StartDate));
                condition.Conditions.Add(new Condition("_finishDate", Comparison.Equal, ((ONLSReportParameters)TypedView.JournalSearch).EndDate));
                List<PrecalculatedONLS> records = Directory<PrecalculatedONLS>.Get(Proxy.Instance, condition);
                // An empty or null result throws here; the completion handler receives the
                // exception as e.Error and shows it.
                if (records == null || records.Count == 0)
                    throw new BusinessLogicException("В базе отсутствуют данные по отчету ОНЛС для заданного периода");
                result.Add(records);
            }
            e.Result = result;
		}

		protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
            // The reset and re-enabling the generate button come before the error check, so they
            // also run after a failed load.
            TypedView.EntityReportViewer.ReportViewerReset();
            TypedView.GenerateReportEnabled = true;
            if (e.Error != null)
            {
                base.OnException(e.Error);
                TypedView.ShowProgress = false;
                return;
            }

		    // Both paths share the StartDate and EndDate parameters, formatted with the current
		    // culture's short date pattern.
		    List<ReportParameter> reportParameters = new List<ReportParameter>
                                                         {
                                                             new ReportParameter(
                                                                 "StartDate",
                                                                 ((ONLSReportParameters)TypedView.JournalSearch).StartDate.ToShortDateString()),
                                                             new ReportParameter(
                                                                 "EndDate",
                                                                 ((ONLSReportParameters)TypedView.JournalSearch).EndDate.ToShortDateString())
                                                         };
            if (!precalculatedFlag)
            {
                List<ONLSBenefitView> budgetViews = (List<ONLSBenefitView>)((List<object>)e.Result)[0];
                List<ONLSReportView> records = (List<ONLSReportView>)((List<object>)e.Result)[1];
                // In the live path, the report file takes two data sources, whose names must match
                // the dataset names defined in the .rdlc.
                TypedView.EntityReportViewer.ReportPath = @"Reports\ONLSReport\ONLSReport.rdlc";
                
                BindingSource benefitSource = new BindingSource(typeof(ONLSBenefitView), "");
                benefitSource.DataSource = budgetViews;
                TypedView.EntityReportViewer.DataSources.Add(
                    new ReportDataSource("GT_DorroDex_Entities_ONLSBenefitView", benefitSource));
                
                BindingSource reportView = new BindingSource(typeof(ONLSReportView), "");
                reportView.DataSource = records;
                TypedView.EntityReportViewer.DataSources.Add(
                    new ReportDataSource("GT_DorroDex_Entities_ONLSReportView", reportView));
            }
            else
            {
                // In the precalculated path, the result holds a single list at index 0, bound to a
                // report file with one dataset.
                List<PrecalculatedONLS> records = (List<PrecalculatedONLS>)((List<object>) e.Result)[0];
                BindingSource reportView = new BindingSource(typeof(PrecalculatedONLS), "");
                reportView.DataSource = records;
                TypedView.EntityReportViewer.ReportPath = @"Reports\ONLSReport\PrecalculatedONLSReport.rdlc";
                TypedView.EntityReportViewer.DataSources.Add(
                    new ReportDataSource("GT_DorroDex_Entities_PrecalculatedONLS", reportView));
            }
            // Parameters are set only after the report path is chosen, since they must exist in
            // that report definition.
            TypedView.EntityReportViewer.ReportViewer.LocalReport.SetParameters(reportParameters);

            TypedView.ShowProgress = false;
            // Progress is hidden before the refresh starts rendering.
            TypedView.EntityReportViewer.RefreshReport();
		}
    }
}
