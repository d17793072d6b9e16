/*
 * Shows a report of prescription counts by nosology in a report view with a parameter panel. On
 * startup the presenter loads with a null argument, which fetches the pharmacy (HCU) and budget
 * choice lists for the panel. When a valid search starts, the report path is set and the same
 * background load runs again with the panel's parameter dictionary, this time asking the proxy for
 * report rows. The completion handler tells the two runs apart only by the result type: a
 * List<PrReportByNosology> is rendered with date, budget and organization parameters, and anything
 * else fills the pick lists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Client.Controls;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.ConstRefs;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Prescriptions;
using GALBERIX.ValidationErrors;
using Microsoft.Reporting.WinForms;

namespace Client
{
    internal class PrReportByNosologyPresenter : Presenter<IReportView>
    {
        #region Методы Presenter
        protected override string GetCaption()
        {
            return "Сведения о количестве рецептов по нозологиям";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();

            // The panel is set up before the load starts, because the completion handler casts
            // JournalSearch to fill its sources.
            TypedView.JournalSearch = new PrReportByNosologyParameters();
            TypedView.JournalSearch.SearchBegin += new SearchEventHandler(JournalSearch_SearchBegin);

            TypedView.ShowProgress = true;
            // A null argument selects the branch that loads the choice lists.
            RunAsyncLoad(null);
        }
        #endregion

        #region Обработка событий формы
        private void JournalSearch_SearchBegin(SearchEventArgs args)
        {
            // Invalid input is reported as a BusinessLogicException and no load is started.
            if (!args.ValidationResults.IsValid)
            {
                OnException(new BusinessLogicException(args.ValidationResults));
                return;
            }

            TypedView.EntityReportViewer.ReportPath = "Reports\\PrReportByNosology\\PrReportByNosology.rdlc";
            TypedView.ShowProgress = true;
            // args must be SearchEventExtArgs; its Args dictionary becomes e.Argument for the
            // report branch.
            RunAsyncLoad(((SearchEventExtArgs)args).Args);
        }
        #endregion

        #region Обработка асинхронной загрузки формы
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            //Если объект не определен, то получаем список организаций и бюджетов
            if (e.Argument!=null)
            {
                // The dictionary needs the keys Budget, HCU and the four dates; a missing key or a
                // wrong value type throws here and arrives as e.Error.
                Dictionary<string, object> parameters = (Dictionary<string, object>)e.Argument;
                List<PrReportByNosology> reportParameters =
                    Proxy.Instance.GetPrReportByNosology((Budget)parameters["Budget"], (Guid?)parameters["HCU"],
                    (DateTime?)parameters["WriteOutStartDate"], (DateTime?)parameters["WriteOutEndDate"], 
                    (DateTime?)parameters["ReleaseStartDate"], (DateTime?)parameters["ReleaseEndDate"],
                    User.Instance.UserId);
                // The row list is later recognised by its type, which is what selects the
                // rendering branch.
                e.Result = reportParameters;
                }
            else
            {
                //Результат
                List<object> resultObjects = new List<object>();

                //Список аптек
                List<OrganizationView> hcus = null;

                // Users with CanReportForHCU get every HCU organization. Everyone else gets only
                // their own organization.
                if (User.Instance.Actions.Contains(ActionCode.CanReportForHCU))
                    hcus = Directory<OrganizationView>.Get(Proxy.Instance,
                        new Condition("_organizationTypeId",
                        Comparison.Equal, OrganizationType.Hcu));
                else
                    hcus = Directory<OrganizationView>.Get(Proxy.Instance,
                        new Condition("_id", Comparison.Equal, User.Instance.OrganizationId));

                // Position 0 holds the HCU list and position 1 the budgets, matching the indexes
                // read in the completion handler.
                resultObjects.Add(hcus);

                //Бюджеты
                resultObjects.Add(ConstDirectory.Inst.FinSource);                

                e.Result = resultObjects;
            }
        }

        protected override void LoadEntityBck_RunWorkerCompleted(
            object sender, RunWorkerCompletedEventArgs e)
        {
            // Progress is hidden for both kinds of run and for errors.
            TypedView.ShowProgress = false;
            if (e.Error != null)
            {
                OnException(e.Error);
            }
            else
            {
                // The type test alone decides whether this was a report run or the initial list
                // load.
                if (e.Result is List<PrReportByNosology>)
                {
                    // Earlier data sources are removed so repeated searches don't stack up
                    // datasets.
                    TypedView.EntityReportViewer.DataSources.Clear();

                    TypedView.GenerateReportEnabled = true;
                    List<ReportParameter> repParams = new List<ReportParameter>();
                    // Each date goes to the report as a short date string, or as a null string
                    // when unset. For example, a search with no write-out start date passes
                    // WriteOutStartDate as null.
                    if (((PrReportByNosologyParameters)TypedView.JournalSearch).WriteOutStartDate != null)
                        repParams.Add(new ReportParameter("WriteOutStartDate",
                            ((PrReportByNosologyParameters)TypedView.JournalSearch).WriteOutStartDate.Value.ToShortDateString()));
                    else
                        repParams.Add(new ReportParameter("WriteOutStartDate", (string)null));
                    if (((PrReportByNosologyParameters)TypedView.JournalSearch).WriteOutEndDate != null)
                        repParams.Add(new ReportParameter("WriteOutEndDate",
                            ((PrReportByNosologyParameters)TypedView.JournalSearch).WriteOutEndDate.Value.ToShortDateString()));
                    else
                        repParams.Add(new ReportParameter("WriteOutEndDate", (string)null));
                    if (((PrReportByNosologyParameters)TypedView.JournalSearch).ReleaseStartDate != null)
                        repParams.Add(new ReportParameter("ReleaseStartDate",
                            ((PrReportByNosologyParameters)TypedView.JournalSearch).ReleaseStartDate.Value.ToShortDateString()));
                    else
                        repParams.Add(new ReportParameter("ReleaseStartDate", (string)null));
                    if (((PrReportByNosologyParameters)TypedView.JournalSearch).ReleaseEndDate != null)
                        repParams.Add(new ReportParameter("ReleaseEndDate",
                            ((PrReportByNosologyParameters)TypedView.JournalSearch).ReleaseEndDate.Value.ToShortDateString()));
                    else
                        repParams.Add(new ReportParameter("ReleaseEndDate", (string)null));
                    // Budget and organization are passed as display names taken from the panel,
                    // not as ids.
                    repParams.Add(new ReportParameter("Budget", ((PrReportByNosologyParameters)TypedView.JournalSearch).BudgetName));
                    repParams.Add(new ReportParameter("OrgName", ((PrReportByNosologyParameters)TypedView.JournalSearch).OrgName));
                    // Parameters are set before the data source is attached and the report is
                    // refreshed.
                    TypedView.EntityReportViewer.ReportViewer.LocalReport.SetParameters(repParams);

                    List<PrReportByNosology> receiptsReportParameters = (List<PrReportByNosology>)e.Result;

                    // The BindingSource is typed to PrReportByNosology and wraps the returned
                    // rows.
                    BindingSource receiptsReportParametersBinding =
                        new BindingSource(typeof(PrReportByNosology), "");
                    receiptsReportParametersBinding.DataSource = receiptsReportParameters;

                    // The data source name must match the dataset name used in the report
                    // definition, or the report cannot find its data.
                    TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource(
                        "GT_DorroDex_Entities_PrReportByNosology", receiptsReportParametersBinding));
                    
                    TypedView.EntityReportViewer.RefreshReport();
                }
                else
                {
                    //Заполняем списки выбора

                    ((PrReportByNosologyParameters)TypedView.JournalSearch).HCUSource.DataSource =
                        ((List<object>)e.Result)[0];
                    ((PrReportByNosologyParameters)TypedView.JournalSearch).BudgetSource.DataSource =
                        ((List<object>)e.Result)[1];
                }
            }
        }
        #endregion
    }
}
