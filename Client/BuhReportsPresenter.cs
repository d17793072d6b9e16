/*
 * Builds one of two accounting reports over prescriptions in a report viewer, chosen by BuhType (1
 * or 2), which must be set before a search runs. OnViewSet installs a BuhReportParams search panel
 * and listens for its SearchBegin. Type 1 fetches the organization and sets parameters on the
 * screen's thread. Type 2 disables generation and passes the search condition to the background
 * load: DoWork fetches the organization and prescriptions, and RunWorkerCompleted sets parameters,
 * binds rows and refreshes. Any other type gives an empty caption and a search that does nothing.
 */
using System;
using System.Collections.Generic;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using System.ComponentModel;
using GALBERIX.DorroDex.ClientProxy;
using Microsoft.Reporting.WinForms;
using GALBERIX.DorroDex.Entities.Prescriptions;
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities;

namespace Client
{
    class BuhReportsPresenter : Presenter<IReportView>
    {
        /// <summary>
        /// Тип бух. отчета
        /// </summary>
        private Int32 _buhType;
        /// <summary>
        /// Тип бух. отчета
        /// 1 - Приложение 2
        /// 2 - Приложение 4
        /// </summary>
        public Int32 BuhType
        {
            // Write-only; GetCaption and every search read it, so changing it changes which report
            // the next search builds.
            set { _buhType = value; }
        }
        protected override string GetCaption()
        {
            if (_buhType == 1)
            {
                return "Приложение 2 к закону ФОМС от 30.12.2004 №92";
            }
            else if (_buhType == 2)
            {
                return "Приложение 4 к закону ФОМС от 30.12.2004 №92";
            }
            // Any value other than 1 or 2 gets an empty caption.
            return "";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.JournalSearch = new BuhReportParams();
            // JournalSearch keeps the BuhReportParams created here, which is why both report paths
            // can cast it back to read Month and Year.
            TypedView.JournalSearch.SearchBegin += new Client.Controls.SearchEventHandler(JournalSearch_SearchBegin);
        }

        private void JournalSearch_SearchBegin(Client.Controls.SearchEventArgs args)
        {
            if (_buhType == 1)
            {
                TypedView.EntityReportViewer.ReportPath = "Reports\\BuhReports\\SupplyOneReport.rdlc";
                String organization = "";
                try
                {
                    // Takes index 0 of the lookup by the user's organization id; an empty result
                    // throws, and the catch reports it and ends the search before any parameter is
                    // set.
                    organization = Directory<Organization>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, User.Instance.OrganizationId))[0].FullName;
                }
                catch (Exception e)
                {
                    OnException(e);
                    return;
                }                

                List<ReportParameter> parameterList = new List<ReportParameter>();
                // Month.Value is passed as the parameter text, while Year is converted with
                // ToString.
                parameterList.Add(new ReportParameter("month", ((BuhReportParams)TypedView.JournalSearch).Month.Value));
                parameterList.Add(new ReportParameter("year", ((BuhReportParams)TypedView.JournalSearch).Year.ToString()));
                parameterList.Add(new ReportParameter("organization", organization));                

                TypedView.EntityReportViewer.ReportViewer.LocalReport.SetParameters(parameterList);

                BindingSource reportSource = new BindingSource(typeof(PrescriptionView), String.Empty);
                // The name must match the dataset name in the .rdlc file for the viewer to bind
                // the rows.
                TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DorroDex_Entities_PrescriptionView", reportSource));
                TypedView.EntityReportViewer.RefreshReport();

            }
            else if (_buhType == 2)
            {
                TypedView.EntityReportViewer.ReportPath = "Reports\\BuhReports\\SupplyThreeReport.rdlc";
                // Stays disabled until RunWorkerCompleted, so no second search starts while this
                // load is running.
                TypedView.GenerateReportEnabled = false;
                // The search panel's condition arrives in DoWork as e.Argument.
                RunAsyncLoad(args.Condition);
            }
        }

        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            LogicalOperation condition = (LogicalOperation)e.Argument;
            // Runs off the screen's thread; any exception here, including an empty organization
            // lookup, reaches RunWorkerCompleted as e.Error.
            Organization organization = Directory<Organization>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, User.Instance.OrganizationId))[0];

            List<PrescriptionView> prescriptions = Directory<PrescriptionView>.Get(Proxy.Instance, condition);
            List<Object> returnType = new List<Object>();
            returnType.Add(organization);
            // RunWorkerCompleted reads the organization at index 0 and the prescriptions at index
            // 1, so this order must stay.
            returnType.Add(prescriptions);
            e.Result = returnType;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            TypedView.EntityReportViewer.DataSources.Clear();
            // Re-enabled before the error check so a failed load does not leave generation
            // switched off.
            TypedView.GenerateReportEnabled = true;

            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }
            List<Object> returnType = (List<Object>)e.Result;
            Organization organization = (Organization)returnType[0];
            List<PrescriptionView> prescriptions = (List<PrescriptionView>)returnType[1];


            List<ReportParameter> parameterList = new List<ReportParameter>();
            parameterList.Add(new ReportParameter("month", ((BuhReportParams)TypedView.JournalSearch).Month.Value));
            parameterList.Add(new ReportParameter("year", ((BuhReportParams)TypedView.JournalSearch).Year.ToString()));
            parameterList.Add(new ReportParameter("organization", organization.FullName));

            TypedView.EntityReportViewer.ReportViewer.LocalReport.SetParameters(parameterList);

            BindingSource reportSource = new BindingSource(typeof(PrescriptionView), String.Empty);
            reportSource.DataSource = prescriptions;
            TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DorroDex_Entities_PrescriptionView", reportSource));

            TypedView.EntityReportViewer.RefreshReport();
        }
    }
}
