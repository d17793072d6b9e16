/*
 * Shows a report of doctor permissions limited to the prescription-writing permission code.
 * OnViewSet sets the report definition path and starts a background load with no argument.
 * LoadEntityBck_DoWork runs the directory query off the UI thread and returns the list through
 * e.Result. LoadEntityBck_RunWorkerCompleted either passes an error to OnException or binds the
 * list to the report viewer and refreshes it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities.Directories;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Person;
using System.Windows.Forms;

namespace Client
{
    class HcuDloPresenter : Presenter<IReportView>
    {
        protected override string GetCaption()
        {
            return "Перечень ЛПУ";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.EntityReportViewer.ReportPath = "Reports\\LpuDlo\\LpuDlo.rdlc";
            base.RunAsyncLoad(null);
        }

        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {            
            GALBERIX.DorroDex.Entities.Directories.Framework.LogicalOperation operation = new GALBERIX.DorroDex.Entities.Directories.Framework.LogicalOperation(GALBERIX.DorroDex.Entities.Directories.Framework.LogicalOperationType.And);
            // An AND operation holding one condition acts as a plain filter: only permissions
            // whose code equals the prescription-writing code are returned.
            operation.Conditions.Add(new GALBERIX.DorroDex.Entities.Directories.Framework.Condition("_employeePermissionCodeId", GALBERIX.DorroDex.Entities.Directories.Framework.Comparison.Equal, EmployeePermissionCodes.WriteOutPrescription)); // выписка рецептов
            List<DoctorPermission> data = Directory<DoctorPermission>.Get(Proxy.Instance, operation);
            e.Result = data;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                OnException(e.Error);
                // Returning here matters because reading e.Result on a BackgroundWorker whose work
                // failed throws instead of giving null.
                return;
            }

            List<DoctorPermission> data = (List<DoctorPermission>)e.Result;
            BindingSource source = new BindingSource(typeof(DoctorPermission), "");            
            source.DataSource = data;
            // The data source name has to match the dataset name declared in the .rdlc report, or
            // the report finds no data for that dataset.
            TypedView.EntityReportViewer.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("GT_DorroDex_Entities_DoctorPermission", source));
            TypedView.EntityReportViewer.RefreshReport();
        }
    }
}
