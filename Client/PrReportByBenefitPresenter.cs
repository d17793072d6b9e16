/*
 * Drives the prescription-count report through one background pipeline that has two kinds of load.
 * When the view is set, a load with a null argument fetches the lookup lists (health-care
 * organizations and finance sources) for the parameter control. A valid search passes a dictionary
 * of criteria, which the proxy turns into report rows. The completion handler tells the two apart
 * by the type of e.Result, filling the lookups or binding the report. Which organizations appear
 * depends on the user's permissions: all HCU-type organizations, or only the user's own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;

using Microsoft.Reporting.WinForms;

using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Prescriptions;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.ValidationErrors;
using GALBERIX.DorroDex.Entities.ConstRefs;

namespace Client
{
    class PrReportByBenefitPresenter : Presenter<IReportView>
    {
        protected override string GetCaption()
        {
            return "Сведения о количестве рецептов";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.JournalSearch = new PrReportByBenefitParameters();
            TypedView.JournalSearch.SearchBegin += JournalSearch_SearchBegin;
            // The first load starts at once with a null argument, which DoWork takes as a request
            // for lookup lists rather than report data.
            TypedView.ShowProgress = true;
            RunAsyncLoad(null);
        }

        private void JournalSearch_SearchBegin(Controls.SearchEventArgs args)
        {
            if (!args.ValidationResults.IsValid)
            {
                // Invalid criteria are reported and no report load starts.
                base.OnException(new BusinessLogicException(args.ValidationResults));
                return;
            }

            // The report path is set on the UI thread before the worker runs, so the parameters
            // set later match this definition.
            TypedView.EntityReportViewer.ReportPath = @"Reports\PrReportByBenefit\PrReportByBenefit.rdlc";

            TypedView.ShowProgress = true;
            // The search args must be SearchEventExtArgs carrying a dictionary. A non-null
            // e.Argument is what selects the report branch in DoWork.
            RunAsyncLoad((Dictionary<string, object>) ((Controls.SearchEventExtArgs)args).Args);
        }

        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            if (e.Argument != null)
            {
                Dictionary<string, object> args = (Dictionary<string, object>) e.Argument;

                // Every key must be present in the dictionary. Values cast to nullable types may
                // be null, but Budget is cast to a class type and may also be null. The current
                // user's id is always passed as well.
                List<PrReportByBenefit> result = Proxy.Instance.GetPrReportByBenefit(
                    (Budget)args["Budget"],
                    (Guid?)args["HCU"],
                    (DateTime?)args["WriteOutStartDate"],
                    (DateTime?)args["WriteOutEndDate"],
                    (DateTime?)args["ReleaseStartDate"],
                    (DateTime?)args["ReleaseEndDate"],
                    User.Instance.UserId);
                e.Result = result;
            }
            else
            {
                List<object> result = new List<object>();
                List<OrganizationView> hcuList = null;
                // Users with the PrescriptionInputFilter action may choose any HCU organization;
                // others get only their own organization.
                if (User.Instance.Actions.Contains(ActionCode.PrescriptionInputFilter))
                {
                    hcuList = Directory<OrganizationView>.Get(Proxy.Instance, new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Hcu));
                }
                else
                {
                    hcuList = Directory<OrganizationView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, User.Instance.OrganizationId));
                }
                // Position matters: index 0 holds the organization list and index 1 the finance
                // sources. The completion handler assigns them to the HCU and budget binding
                // sources.
                result.Add(hcuList);
                result.Add(ConstDirectory.Inst.FinSource);
                e.Result = result;
            }
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Progress is hidden before branching, so errors, report results and lookup results
            // all clear it. Errors are only reported. A result that is not a report list is taken
            // as the lookup pair.
            TypedView.ShowProgress = false;
            if (e.Error != null)
                base.OnException(e.Error);
            else if (e.Result is List<PrReportByBenefit>)
            {
                var dataSources = TypedView.EntityReportViewer.DataSources;
                // Old data sources are cleared so that rerunning a search replaces the previous
                // report data instead of adding to it.
                dataSources.Clear();
                TypedView.GenerateReportEnabled = true;
                List<ReportParameter> reportParameters = new List<ReportParameter>();
                // Each date parameter is always supplied. A missing date becomes a parameter with
                // a null value; a set date is formatted with the current culture's short date
                // pattern.
                if (((PrReportByBenefitParameters)TypedView.JournalSearch).WriteOutStartDate != null)
                {
                    reportParameters.Add(new ReportParameter("WriteOutStartDate", ((PrReportByBenefitParameters)TypedView.JournalSearch).WriteOutStartDate.Value.ToShortDateString()));
                }
                else
                {
                    reportParameters.Add(new ReportParameter("WriteOutStartDate", (string)null));
                }
                if (((PrReportByBenefitParameters)TypedView.JournalSearch).WriteOutEndDate != null)
                {
                    reportParameters.Add(new ReportParameter("WriteOutEndDate", ((PrReportByBenefitParameters)TypedView.JournalSearch).WriteOutEndDate.Value.ToShortDateString()));
                }
                else
                {
                    reportParameters.Add(new ReportParameter("WriteOutEndDate", (string)null));
                }
                if (((PrReportByBenefitParameters)TypedView.JournalSearch).ReleaseStartDate != null)
                {
                    reportParameters.Add(new ReportParameter("ReleaseStartDate", ((PrReportByBenefitParameters)TypedView.JournalSearch).ReleaseStartDate.Value.ToShortDateString()));
                }
                else
                {
                    reportParameters.Add(new ReportParameter("ReleaseStartDate", (string)null));
                }
                if (((PrReportByBenefitParameters)TypedView.JournalSearch).ReleaseEndDate != null)
                {
                    reportParameters.Add(new ReportParameter("ReleaseEndDate", ((PrReportByBenefitParameters)TypedView.JournalSearch).ReleaseEndDate.Value.ToShortDateString()));
                }
                else
                {
                    reportParameters.Add(new ReportParameter("ReleaseEndDate", (string)null));
                }

                // Budget and OrgName are the display names held by the parameter control, not the
                // values sent to the proxy.
                reportParameters.Add(new ReportParameter("Budget", ((PrReportByBenefitParameters)TypedView.JournalSearch).BudgetName));
                reportParameters.Add(new ReportParameter("OrgName", ((PrReportByBenefitParameters)TypedView.JournalSearch).OrgName));
                TypedView.EntityReportViewer.ReportViewer.LocalReport.SetParameters(reportParameters);

                List<PrReportByBenefit> resultTbl = (List<PrReportByBenefit>)e.Result;
                BindingSource resultView =
                    new BindingSource(typeof(PrReportByBenefit), "");
                resultView.DataSource = resultTbl;
                // The data source name must match the dataset name in PrReportByBenefit.rdlc.
                dataSources.Add(new ReportDataSource("GT_DorroDex_Entities_PrReportByBenefit", resultView));

                TypedView.EntityReportViewer.RefreshReport();
            }
            else
            {
                ((PrReportByBenefitParameters)TypedView.JournalSearch).HCUSource.DataSource = ((List<object>)e.Result)[0];
                ((PrReportByBenefitParameters)TypedView.JournalSearch).BudgetSource.DataSource = ((List<object>)e.Result)[1];
            }

        }
    }
}
