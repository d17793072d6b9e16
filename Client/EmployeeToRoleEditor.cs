/*
 * A user control that shows the picked employee's name, organization and job read-only, and lists
 * their roles in a grid whose single column picks a role by Id from the role directory loaded on
 * Load. The picker's ValueChanged and the apply button's Click are raised again as this view's
 * ValueChanged and ApplyRole events, with this as sender and null arguments. Row validation in the
 * grid first rejects duplicate roles and only then hands the row on to ValidateRow subscribers.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using GALBERIX.DorroDex.Entities.Person.UserRoleManagement;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.ValidationErrors;
using GALBERIX.DorroDex.Entities.Person;

namespace Client
{
    public partial class EmployeeToRoleEditor : UserControl, IEmployeeToRoleEditorView
    {
        public EmployeeToRoleEditor()
        {
            InitializeComponent();
        }

        private void gridView1_InvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
        {
            // Ignore mode replaces the grid's own reaction to a row rejected in
            // gridView1_ValidateRow.
            e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.Ignore;
        }

        /// <summary>
        /// Проверка назначенных ролей на дублирование.
        /// </summary>
        private void gridView1_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            Role validatedRole = (Role)e.Row;
            // Walks the visible rows from index 0 until the handle is int.MinValue or a row holds
            // no Role. The validated row itself is skipped by Equals, and any other row with the
            // same Id marks it invalid. For example, with rows of Id 3 and 5, an edited row set to
            // 3 fails.
            int rowHandle = gridView1.GetVisibleRowHandle(0);
            while (rowHandle != int.MinValue)
            {
                Role rowRole = (Role)gridView1.GetRow(rowHandle);
                if (rowRole == null)
                {
                    break;
                }
                if (!rowRole.Equals(validatedRole))
                {
                    if (rowRole.Id == validatedRole.Id)
                    {
                        e.Valid = false;
                        e.ErrorText = "Обнаружено дублирование ролей. "; //не забыть пробел в конце строки
                        gridView1.SetColumnError(colAssignedRoles, "Обнаружено дублирование ролей");
                        break;
                    }
                }
                rowHandle = gridView1.GetNextVisibleRow(rowHandle);
            }

            // External handlers run only for rows that passed the duplicate check.
            if (ValidateRow != null && e.Valid)
            {
                ValidateRow(sender, e);
            }
        }

        #region  IEmployeeToRoleEditorView Members

        public event ValidateRowEventHandler ValidateRow;

        public event EventHandler Closing;

        public BindingSource BindingData
        {
            get { return employeeBindingSource; }
        }

        public bool ShowProgress
        {
            set { }
        }

        public event EventHandler ApplyRole;

        public event EventHandler ValueChanged;

        public Employee Employee
        {
            get { return _employeeControl.Employee; }
        }

        #endregion

        private void _employeeControl_ValueChanged(object sender, EventArgs e)
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, null);
            }
        }

        private void _applyButton_Click(object sender, EventArgs e)
        {
            if (ApplyRole != null)
            {
                ApplyRole(this, null);
            }
        }

        private void EmployeeToRoleEditor_Load(object sender, EventArgs e)
        {
            // The lookup column turns each row's Id into a role Name from this list.
            roleBindingSource.DataSource = Directory<Role>.Get(Proxy.Instance, null);
        }


    }
}
