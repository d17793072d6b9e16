/*
 * Drives a report panel listing benefit recipients. When the view is attached, it creates the
 * search parameters panel, hooks that panel's search event and starts a background load with no
 * argument; that load fetches organizations for the panel's lists. Each later search passes a
 * condition instead. The worker adds "active" and "not yet cancelled" filters to it and queries
 * BenefitShortView records. The completion handler tells the two kinds of load apart by the type
 * of the result: recipient data is bound to the report viewer, while anything else fills the
 * parameter panel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

using Client;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.ValidationErrors;
using GALBERIX.DorroDex.Entities.Benefit;
using GALBERIX.DorroDex.Entities.ConstRefs;


namespace Client {
    class BenefitReportPresenter : Presenter<IReportView> {
        #region implementation
        
        protected override string GetCaption() {
            return "Список льготников";
        }

        protected override void OnViewSet() {
            base.OnViewSet();

            TypedView.JournalSearch = new BenefitReportParameters();

            // добавляем обработчик событий поиска
            TypedView.JournalSearch.SearchBegin += JournalSearch_SearchBegin;


            // A null argument makes the worker load organizations instead of recipients.
            RunAsyncLoad(null);
        }

        /// <summary>
        /// обработчик события нажатия кнопки "ввести" в фильтре поиска
        /// </summary>
        /// <param name="args">параметры поиска</param>
        private void JournalSearch_SearchBegin(Controls.SearchEventArgs args) {
            // The report definition is assigned only when a search runs, just before its data
            // source is bound in the completion handler.
            TypedView.EntityReportViewer.ReportPath = @"Reports\BenefitReport\BenefitReport.rdlc";
            TypedView.ShowProgress = true;
            RunAsyncLoad(args.Condition);

        }

        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e) {
            if (e.Argument == null) {
                // Users with CanReportForHCU get every organization of the Hcu type as a list.
                // Everyone else gets only their own organization, as a single object rather than a
                // list.
                if (User.Instance.Actions.Contains(ActionCode.CanReportForHCU)) {
                    List<OrganizationView> hcuList = Directory<OrganizationView>.Get(Proxy.Instance, new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Hcu));
                    e.Result = hcuList;
                } else {
                    OrganizationView hcu = Directory<OrganizationView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, User.Instance.OrganizationId))[0];
                    e.Result = hcu;
                }

            }
            else {
                // загрузить список льготников с заданным условием

                LogicalOperation condition = (LogicalOperation) e.Argument;
                condition.Conditions.Add(new Condition("_active", Comparison.Equal, true));

                // This Or-group keeps a recipient whose cancel date is empty or later than today.
                // Because the comparison is strictly greater, a cancel date equal to today's date
                // excludes the recipient.
                LogicalOperation opCancelDate = new LogicalOperation(LogicalOperationType.Or);
                opCancelDate.Conditions.Add(new Condition("_cancelDate", Comparison.Equal, null));
                opCancelDate.Conditions.Add(new Condition("_cancelDate", Comparison.Greater, DateTime.Now.Date));
                condition.Conditions.Add(opCancelDate);

                List<BenefitShortView> repointBenefit = Directory<BenefitShortView>.Get(Proxy.Instance, condition);

                
                e.Result = repointBenefit;
            }
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {

            if (e.Error != null) {
                OnException(e.Error);
                return;
            }

            // EntityReportViewer
            if (e.Result is List<BenefitShortView>) {
                // Clearing first stops the previous search's data source from remaining next to
                // the new one.
                TypedView.EntityReportViewer.DataSources.Clear();
                TypedView.GenerateReportEnabled = true;

                List<BenefitShortView> obj = (List<BenefitShortView>) e.Result;
                
                BindingSource bs = new BindingSource(typeof(BenefitShortView), "");
                bs.DataSource = obj;

                // The ReportViewer binds data by name, so this name has to match the dataset name
                // declared in the rdlc report.
                TypedView.EntityReportViewer.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("GT_DorroDex_Entities_BenefitShortView", bs));
                TypedView.ShowProgress = false;

                TypedView.EntityReportViewer.RefreshReport();

            }
            else {
                // загрузка ЛПУ
                ((BenefitReportParameters)TypedView.JournalSearch).OrganizationViewBindingSource.DataSource = e.Result;

                ((BenefitReportParameters)TypedView.JournalSearch).BudgetSource.DataSource = ConstDirectory.Inst.FinSource;
            }


        }


        #endregion
    }
}
