/*
 * Loads every employee who holds the prescription-writing permission and is not discharged, then
 * feeds that list to a local report. Setting the view fixes the report definition path and starts
 * the background load. The worker queries the directory, and the completion handler binds the
 * resulting list and refreshes the viewer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Person;
using GALBERIX.DorroDex.ClientProxy;
using System.Windows.Forms;

namespace Client
{
    class DoctorDloReportPresenter : Presenter<IReportView>
    {
        #region Presenter abstract implementation
        protected override string GetCaption()
        {
            return "Справочник врачей и фельдшеров";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.EntityReportViewer.ReportPath = @"Reports\DoctorDlo\DoctorDlo.rdlc";
            // No argument is needed because the filter is built entirely inside the load handler.
            RunAsyncLoad(null);
        }

        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            // Both conditions must hold, so a discharged employee with the permission is excluded.
            LogicalOperation logicalOperation = new LogicalOperation(LogicalOperationType.And);
            logicalOperation.Conditions.Add(new Condition("_employeePermissionCodeId", Comparison.Equal, GALBERIX.DorroDex.Entities.Person.EmployeePermissionCodes.WriteOutPrescription));
            logicalOperation.Conditions.Add(new Condition("_discharged", Comparison.Equal, false));
            List<DoctorPermission> doctors = Directory<DoctorPermission>.Get(Proxy.Instance, logicalOperation);
            e.Result = doctors;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }

            List<DoctorPermission> doctors = (List<DoctorPermission>)e.Result;
            BindingSource dsDoctors = new BindingSource(typeof(DoctorPermission), "");
            dsDoctors.DataSource = doctors;
            // The data source name has to match the dataset name inside the report definition, or
            // the report finds no rows.
            TypedView.EntityReportViewer.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("GT_DorroDex_Entities_DoctorPermission", dsDoctors));
            TypedView.EntityReportViewer.RefreshReport();
        }
        #endregion
    }
}
