/*
 * Edits the roles of one employee. When the view reports a new value, the presenter makes the
 * view's Employee its Entity and binds it to the view's BindingData. When the view asks to apply
 * roles, the employee's current Roles are written back through SetRoles, and the Saved flag
 * records whether that call succeeded.
 */
using System;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Person.UserRoleManagement;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities.Person;
using System.Windows.Forms;

namespace Client
{
    class EmployeeToRolePresenter : Presenter<IEmployeeToRoleEditorView>
    {
        protected override string GetCaption()
        {
            return "Уравление ролями для работника";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.ValueChanged += new EventHandler(TypedView_ValueChanged);
            TypedView.ApplyRole += new EventHandler(TypedView_ApplyRole);
        }


        void TypedView_ApplyRole(object sender, EventArgs e)
        {
            Employee employee = this.Entity as Employee;
            try
            {
                // The in-memory Roles are handed back to SetRoles, and Saved becomes true only if
                // that call returns.
                employee.SetRoles(employee.Roles);
                employee.Saved = true;
            }
            catch
            {
                // Errors are neither rethrown nor shown; the only trace is Saved set to false.
                if (employee != null)
                {
                    employee.Saved = false;
                }
            }
        }

        void TypedView_ValueChanged(object sender, EventArgs e)
        {
            Entity = TypedView.Employee;
            // A null Employee leaves the previous binding in place.
            if (Entity != null)
            {
                RefreshEmployee();
            }
        }
        private void RefreshEmployee()
        {
            TypedView.BindingData.DataSource = Entity;
        }
    }

    
}
