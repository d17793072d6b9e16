/*
 * Drives the prescription write-out monitoring report through one background loader that serves
 * two jobs. Attaching the view starts a load with a null argument, which fetches lookup data for
 * the search form. Each valid search then starts a load with the search condition, which fetches
 * the report rows. On completion the result type tells the two apart: a list of
 * PrescriptionsMonitorng fills the report, and any other result fills the form's organization and
 * budget sources.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Reporting.WinForms;

using GALBERIX.ValidationErrors;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Prescriptions;
using GALBERIX.DorroDex.Entities.Directories;
using GALBERIX.DorroDex.Entities.ConstRefs;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.ClientProxy;

using System.Windows.Forms;
using Client.Controls;

using System.ComponentModel;

using GALBERIX.DorroDex.Entities.Drug;


namespace Client
{
    internal class WriteOutPrMonitoringPresenter : Presenter<IReportView>
    {
        /// <summary>
        /// Заголовок просмотрщика отчетов
        /// </summary>
        protected override string GetCaption()
        {
            return "Контроль выписки рецептов";
        }

        /// <summary>
        /// Внедрение зависимости в представление
        /// </summary>
        protected override void OnViewSet()
        {
            base.OnViewSet();

            // A new parameters object is created and hooked up on each view attach. The completion
            // handler later casts JournalSearch back to WriteOutPrescriptionParameters, so it must
            // stay that type.
            TypedView.JournalSearch = new WriteOutPrescriptionParameters() ;
            TypedView.JournalSearch.SearchBegin += new SearchEventHandler(JournalSearch_SearchBegin);

            View.ShowProgress = true;
            // A null argument selects the lookup-data branch of LoadEntityBck_DoWork.
            RunAsyncLoad(null);
        }

        private void JournalSearch_SearchBegin(SearchEventArgs args)
        {
            // Invalid search input is reported as a BusinessLogicException, and no load is
            // started.
            if (!args.ValidationResults.IsValid)
            {
                OnException(new BusinessLogicException(args.ValidationResults));
                return;
            }
            
            TypedView.EntityReportViewer.ReportPath = "Reports\\WriteOutPrescriptionMonitoring\\WriteOutPrescriptionMonitoring.rdlc";

            View.ShowProgress =true;
            // The condition is passed as the worker argument and cast to LogicalOperation in
            // LoadEntityBck_DoWork.
            RunAsyncLoad(args.Condition);
        }


        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            if(e.Argument != null)
            {
                LogicalOperation lop = (LogicalOperation)e.Argument;
                List<PrescriptionsMonitorng> printMonitoring = PrescriptionsMonitorng.Get(Proxy.Instance, lop);
                e.Result = printMonitoring;
            }
            else
            {
                List<object> result = new List<object>();
                List<OrganizationView> HCUOrgs = null;
                // Users with the CanReportForHCU action get every organization of type Hcu; other
                // users get only their own organization, selected by id.
                if(User.Instance.Actions.Contains(ActionCode.CanReportForHCU))
                {
                    //Получаем все ЛПУ и долноправные филиалы
                    HCUOrgs = OrganizationView.Get(Proxy.Instance, new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Hcu));
                }
                else
                {
                    HCUOrgs = OrganizationView.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, User.Instance.OrganizationId));
                }
                // Element order matters: index 0 holds the organizations and index 1 the financing
                // sources, as the completion handler reads them back.
                result.Add(HCUOrgs);

                //Источник финансирования
                result.Add(ConstDirectory.Inst.FinSource);
                e.Result = result;
            }
        }

        /// <summary>
        /// Обработчик события завершения загрузки объекта с сервера
        /// </summary>
        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Progress is hidden before the error check, so the indicator also clears when the
            // load fails.
            View.ShowProgress = false;
            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }

            WriteOutPrescriptionParameters parameters = (WriteOutPrescriptionParameters)TypedView.JournalSearch;

            if (e.Result is List<PrescriptionsMonitorng>)
            {
                TypedView.EntityReportViewer.DataSources.Clear();
                TypedView.GenerateReportEnabled = true;
                List<ReportParameter> reportPas = new List<ReportParameter>();
               
                reportPas.Add(new ReportParameter("StartDate", parameters.StartDate.Value.ToShortDateString()));
                // EndDate is optional and is sent only when it is set.
                if (parameters.EndDate != null)
                {
                    reportPas.Add(new ReportParameter("EndDate", parameters.EndDate.Value.ToShortDateString()));
                }

                reportPas.Add(new ReportParameter("Budget", parameters.BudgetName));
                reportPas.Add(new ReportParameter("OrgName", parameters.OrgName));
                TypedView.EntityReportViewer.ReportViewer.LocalReport.SetParameters(reportPas);

                List<PrescriptionsMonitorng> result = (List<PrescriptionsMonitorng>)e.Result;
                
                BindingSource sourceW = new BindingSource(typeof(PrescriptionsMonitorng), "");
                sourceW.DataSource = result;
                // The data source name must match the dataset name used in the report definition;
                // otherwise the report gets no rows.
                TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DorroDex_Entities_PrescriptionsMonitorng", sourceW));

                TypedView.EntityReportViewer.RefreshReport();
            }
            else
            {
                // In the lookup branch, the organization list and the financing sources are bound
                // by their positions in the list built by LoadEntityBck_DoWork.
                parameters.HCUSource.DataSource = ((List<object>) e.Result)[0];
                parameters.BudgetSource.DataSource = ((List<object>)e.Result)[1];
            }
        }

    }
}
