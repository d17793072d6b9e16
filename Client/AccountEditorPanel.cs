/*
 * Edits one account as a passive view. The login, password and employee editors bind to the
 * current Account in _accountBindingSource, and the roles grid edits rows whose role is picked
 * from _roleBindingSource. Every button only raises an event, so a presenter fills the binding
 * sources and does the saving. Save first commits pending edits, then compares the two password
 * fields, and raises ApllyAccountSettings only when they match. The employee list is loaded when
 * the control loads.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Person;

namespace Client
{
    /// <summary>
    /// Карточка учетной записи: имя, пароль с подтверждением, сотрудник и роли.
    /// </summary>
    public partial class AccountEditorPanel : UserControl, IAccountEditorView
    {
        public event EventHandler Closing;
        public event EventHandler ApllyAccountSettings;
        public event EventHandler ApplyRoles;
        public event ValidateRowEventHandler ValidateRow;

        public AccountEditorPanel()
        {
            InitializeComponent();
            // Колонки таблицы ролей строятся заново, когда источник уже знает поля роли (до EndInit
            // он их не отдает, и колонка роли была бы только для чтения).
            _rolesGridControl.DataSource = _accountRolesBindingSource;
        }

        /// <summary>
        /// Returns the same source as AccountBindingSource, so both names reach one Account list.
        /// </summary>
        public BindingSource BindingData
        {
            get { return _accountBindingSource; }
        }

        public bool ShowProgress
        {
            set { }
        }

        public BindingSource AccountBindingSource
        {
            get { return _accountBindingSource; }
        }

        public BindingSource EmployeeInfoBindingSource
        {
            get { return _employeeBindingSource; }
        }

        public BindingSource RoleBindingSource
        {
            get { return _roleBindingSource; }
        }

        public BindingSource AccountRolesBindingSource
        {
            get { return _accountRolesBindingSource; }
        }

        /// <summary>
        /// Пароль, набранный повторно
        /// </summary>
        public string PasswordCheck
        {
            // Read from the editor text, because this field has no data binding to the Account.
            get { return _passwordCheckTextEdit.Text; }
        }

        /// <summary>
        /// Просит презентер закрыть карточку
        /// </summary>
        public void Close()
        {
            // With no subscriber nothing happens, and the control does not remove or hide itself.
            if (Closing != null)
                Closing(this, EventArgs.Empty);
        }

        /// <summary>
        /// Runs on Load, so the employee lookup has rows only after the control is first shown.
        /// That lookup shows PersonFio and writes the chosen Id into EmployeeId.
        /// </summary>
        private void AccountEditorPanel_Load(object sender, EventArgs e)
        {
            // Сотрудники для выбора; до загрузки поле сотрудника пусто.
            _employeeBindingSource.DataSource = Directory<Employee>.Get(Proxy.Instance, null);
        }

        private void _saveButton_Click(object sender, EventArgs e)
        {
            // Pushes pending editor values into the current Account before the check, so a handler
            // of the event sees the typed login, password and employee.
            _accountBindingSource.EndEdit();
            // Both sides are compared as exact text. For example, "abc" against "abc " fails, and
            // the warning stops the event from being raised.
            if (_passwordTextEdit.Text != PasswordCheck)
            {
                MessageBox.Show("Пароль и его подтверждение не совпадают", "Учетная запись", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (ApllyAccountSettings != null)
                ApllyAccountSettings(this, EventArgs.Empty);
        }

        private void _applyRolesButton_Click(object sender, EventArgs e)
        {
            if (ApplyRoles != null)
                ApplyRoles(this, EventArgs.Empty);
        }

        private void _cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void _rolesGridView_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            // Passes the grid's own sender and args through, so a subscriber can mark the row
            // invalid and the grid keeps it in edit.
            if (ValidateRow != null)
                ValidateRow(sender, e);
        }
    }
}
