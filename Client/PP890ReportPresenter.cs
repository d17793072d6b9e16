/*
 * Runs a period report in the background. When the view's period parameters raise a search, the
 * input is validated, the report definition path is set and a background load starts. The worker
 * fetches two report lists from the service proxy for the chosen dates and the current user, plus
 * the benefit records active in the period, and returns them in a fixed order. On completion,
 * those three lists are bound by position to named report data sources, the date parameters are
 * set and the viewer is refreshed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using GALBERIX.DorroDex.Entities;
using WinForms = Microsoft.Reporting.WinForms;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Prescriptions;
using System.Windows.Forms;

namespace Client
{
    class PP890ReportPresenter : Client.Presenter<Client.IReportView>
    {
        protected override string GetCaption()
        {
            return "ПП 890";
        }
        /// <summary>
        /// Installs the period parameter control and subscribes to its search event, so no load can
        /// start until the view has been set.
        /// </summary>
        protected override void OnViewSet()
        {
            base.OnViewSet();
            this.TypedView.JournalSearch = new Controls.PeriodReportParameters();
            this.TypedView.JournalSearch.SearchBegin += JournalSearch_SearchBegin;
        }

        void JournalSearch_SearchBegin(Controls.SearchEventArgs args)
        {
            // Invalid input is reported as a business exception and returns before the report path
            // is set or any load starts.
            if (!args.ValidationResults.IsValid)
            {
                this.OnException(new GALBERIX.ValidationErrors.BusinessLogicException(args.ValidationResults));
                return;
            }

            this.TypedView.EntityReportViewer.ReportPath = @"Reports\PP890\PP890Report.rdlc";

            // The progress indicator shown here is hidden again in the completion handler, on both
            // the error path and the success path.
            base.TypedView.ShowProgress = true;
            this.RunAsyncLoad(args);
        }

        /// <summary>
        /// Matches benefits whose active span overlaps the period: set up on or before the end
        /// date, and either cancelled on or after the start date or never cancelled. A benefit set
        /// up before the period and cancelled inside it matches. One cancelled before the start
        /// does not.
        /// </summary>
        private LogicalOperation CreateBenefitCondition(Dictionary<string, object> args)
        {
            LogicalOperation MainCondition = new LogicalOperation(LogicalOperationType.And);
            MainCondition.Conditions.Add(new Condition("_setupDate", Comparison.LessOrEqual, args["EndDate"]));
            LogicalOperation OrCondition = new LogicalOperation(LogicalOperationType.Or);
            OrCondition.Conditions.Add(new Condition("_cancelDate", Comparison.GreaterOrEqual, args["StartDate"]));
            OrCondition.Conditions.Add(new Condition("_cancelDate", Comparison.Equal, null));
            MainCondition.Conditions.Add(OrCondition);
            return MainCondition;
        }

        /// <summary>
        /// Matches federal-budget prescriptions released within the period, with both bounds
        /// inclusive.
        /// </summary>
        private LogicalOperation CreatePrescriptionConditions(Dictionary<string, object> args)
        {
            return new LogicalOperation(LogicalOperationType.And)
            {
                Conditions = {
                    new Condition("_releaseDate", Comparison.GreaterOrEqual, args["StartDate"]),
                    new Condition("_releaseDate", Comparison.LessOrEqual, args["EndDate"]),
                    new Condition("_budget", Comparison.Equal, Budget.Federal) }
            };
        }

        /// <summary>
        /// Runs off the UI thread and expects Args to hold DateTime values under "StartDate" and
        /// "EndDate", or the casts throw. The order of the three Add calls fixes indexes 0, 1 and 2
        /// for the completion handler.
        /// </summary>
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            var ResultList = new List<object>();
            var _Args = ((Controls.SearchEventExtArgs)e.Argument);
            LogicalOperation Condition = CreatePrescriptionConditions(_Args.Args);

            var FillData = GALBERIX.DorroDex.ClientProxy.Proxy.Instance.GetPP890Report((DateTime)_Args.Args["StartDate"],
                (DateTime)_Args.Args["EndDate"], User.Instance.UserId);
            ResultList.Add(FillData);

            var FillMoneyData = GALBERIX.DorroDex.ClientProxy.Proxy.Instance.GetPP890MoneyReport((DateTime)_Args.Args["StartDate"],
                (DateTime)_Args.Args["EndDate"], User.Instance.UserId);
            ResultList.Add(FillMoneyData);
            
            Condition = CreateBenefitCondition(_Args.Args);
            var result = GALBERIX.DorroDex.Entities.Directories.Framework.Directory<GALBERIX.DorroDex.Entities.ONLSReport.ONLSBenefitView>.Get(
                GALBERIX.DorroDex.ClientProxy.Proxy.Instance, Condition);
            ResultList.Add(result);

            e.Result = ResultList;
        }

        /// <summary>
        /// Data sources are cleared first so a repeated run does not pile up old sets. Report
        /// generation is re-enabled whatever the outcome.
        /// </summary>
        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.TypedView.EntityReportViewer.DataSources.Clear();
            this.TypedView.GenerateReportEnabled = true;
            if (e.Error != null)
            {
                // A failure in any of the three fetches arrives here as e.Error.
                base.OnException(e.Error);
                base.TypedView.ShowProgress = false;
                return;
            }

            // The dates come from the parameter control rather than the worker arguments and are
            // formatted as short dates in the current culture.
            var Parameters = new List<WinForms.ReportParameter>();
            Parameters.Add(new WinForms.ReportParameter("StartDate", 
                ((Controls.PeriodReportParameters)TypedView.JournalSearch).StartDate.ToShortDateString()));
            Parameters.Add(new WinForms.ReportParameter("EndDate", 
                ((Controls.PeriodReportParameters)TypedView.JournalSearch).EndDate.ToShortDateString()));
            Parameters.Add(new WinForms.ReportParameter("NowDateTime", DateTime.Now.ToString()));
            ((WinForms.Report)this.TypedView.EntityReportViewer.ReportViewer.LocalReport).SetParameters(Parameters);

            
            // Each index must match the order in which DoWork added the lists.
            var Report = (List<GALBERIX.DorroDex.Entities.ReportEntities.PP890.PP890Report>)((List<object>)e.Result)[0];
            var Report0bs = new BindingSource(typeof(GALBERIX.DorroDex.Entities.ReportEntities.PP890.PP890Report), "");
            Report0bs.DataSource = Report;
            // The data source names must match the dataset names defined in the report file.
            this.TypedView.EntityReportViewer.DataSources.Add(new WinForms.ReportDataSource(
                "GT_DorroDex_Entities_ReportEntities_PP890Report", Report0bs));

            var MoneyReport = (List<GALBERIX.DorroDex.Entities.ReportEntities.PP890.PP890MoneyReport>)((List<object>)e.Result)[1];
            var MoneyReport0bs = new BindingSource(typeof(GALBERIX.DorroDex.Entities.ONLSReport.ONLSReportView), "");
            MoneyReport0bs.DataSource = MoneyReport;
            this.TypedView.EntityReportViewer.DataSources.Add(new WinForms.ReportDataSource(
                "GT_DorroDex_Entities_ReportEntities_PP890MoneyReport", MoneyReport0bs));

            var Invalids = (List<GALBERIX.DorroDex.Entities.ONLSReport.ONLSBenefitView>)((List<object>)e.Result)[2];
            var Invalids0bs = new BindingSource(typeof(GALBERIX.DorroDex.Entities.ONLSReport.ONLSBenefitView), "");
            Invalids0bs.DataSource = Invalids;
            this.TypedView.EntityReportViewer.DataSources.Add(new WinForms.ReportDataSource(
                "GT_DorroDex_Entities_ONLSBenefitView", Invalids0bs));
            
            base.TypedView.ShowProgress = false;
            // Refreshes only after all parameters and data sources are in place.
            this.TypedView.EntityReportViewer.RefreshReport();
        }
    }
}
