namespace Client
{
    partial class AccountEditorPanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label loginLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label passwordLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label passwordCheckLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label employeeLabel = new System.Windows.Forms.Label();
            this._accountBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._employeeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._roleBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._accountRolesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._loginTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._passwordTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._passwordCheckTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._employeeLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._rolesGridControl = new DevExpress.XtraGrid.GridControl();
            this._rolesGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this._roleColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._roleLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this._applyRolesButton = new DevExpress.XtraEditors.SimpleButton();
            this._saveButton = new DevExpress.XtraEditors.SimpleButton();
            this._cancelButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this._accountBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._employeeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._roleBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._accountRolesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rolesGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rolesGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // labels
            // 
            loginLabel.Location = new System.Drawing.Point(10, 13);
            loginLabel.AutoSize = true;
            loginLabel.Size = new System.Drawing.Size(130, 13);
            loginLabel.Text = "Имя пользователя:";
            passwordLabel.Location = new System.Drawing.Point(10, 39);
            passwordLabel.AutoSize = true;
            passwordLabel.Size = new System.Drawing.Size(130, 13);
            passwordLabel.Text = "Пароль:";
            passwordCheckLabel.Location = new System.Drawing.Point(10, 65);
            passwordCheckLabel.AutoSize = true;
            passwordCheckLabel.Size = new System.Drawing.Size(130, 13);
            passwordCheckLabel.Text = "Подтверждение:";
            employeeLabel.Location = new System.Drawing.Point(10, 91);
            employeeLabel.AutoSize = true;
            employeeLabel.Size = new System.Drawing.Size(130, 13);
            employeeLabel.Text = "Сотрудник:";
            // 
            // _accountBindingSource
            // 
            this._accountBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Person.UserRoleManagement.Account);
            this._employeeBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Person.Employee);
            this._roleBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Person.UserRoleManagement.Role);
            this._accountRolesBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Person.UserRoleManagement.Role);
            // 
            // _loginTextEdit
            // 
            this._loginTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._accountBindingSource, "UserLogin", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._loginTextEdit.Location = new System.Drawing.Point(146, 10);
            this._loginTextEdit.Name = "_loginTextEdit";
            this._loginTextEdit.Size = new System.Drawing.Size(250, 20);
            this._loginTextEdit.TabIndex = 0;
            // 
            // _passwordTextEdit
            // 
            this._passwordTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._accountBindingSource, "Password", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._passwordTextEdit.Location = new System.Drawing.Point(146, 36);
            this._passwordTextEdit.Name = "_passwordTextEdit";
            this._passwordTextEdit.Properties.PasswordChar = '*';
            this._passwordTextEdit.Size = new System.Drawing.Size(250, 20);
            this._passwordTextEdit.TabIndex = 1;
            // 
            // _passwordCheckTextEdit
            // 
            this._passwordCheckTextEdit.Location = new System.Drawing.Point(146, 62);
            this._passwordCheckTextEdit.Name = "_passwordCheckTextEdit";
            this._passwordCheckTextEdit.Properties.PasswordChar = '*';
            this._passwordCheckTextEdit.Size = new System.Drawing.Size(250, 20);
            this._passwordCheckTextEdit.TabIndex = 2;
            // 
            // _employeeLookUpEdit
            // 
            this._employeeLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._accountBindingSource, "EmployeeId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._employeeLookUpEdit.Location = new System.Drawing.Point(146, 88);
            this._employeeLookUpEdit.Name = "_employeeLookUpEdit";
            this._employeeLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._employeeLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("PersonFio", "ФИО"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("OrganizationName", "Организация")});
            this._employeeLookUpEdit.Properties.DataSource = this._employeeBindingSource;
            this._employeeLookUpEdit.Properties.DisplayMember = "PersonFio";
            this._employeeLookUpEdit.Properties.ValueMember = "Id";
            this._employeeLookUpEdit.Properties.NullText = "";
            this._employeeLookUpEdit.Size = new System.Drawing.Size(250, 20);
            this._employeeLookUpEdit.TabIndex = 3;
            // 
            // _rolesGridControl
            // 
            this._rolesGridControl.DataSource = this._accountRolesBindingSource;
            this._rolesGridControl.Location = new System.Drawing.Point(10, 118);
            this._rolesGridControl.MainView = this._rolesGridView;
            this._rolesGridControl.Name = "_rolesGridControl";
            this._rolesGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this._roleLookUpEdit});
            this._rolesGridControl.Size = new System.Drawing.Size(386, 150);
            this._rolesGridControl.TabIndex = 4;
            // 
            // _rolesGridView
            // 
            this._rolesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this._roleColumn});
            this._rolesGridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this._rolesGridView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this._rolesGridView_ValidateRow);
            // 
            // _roleColumn
            // 
            this._roleColumn.Caption = "Роли";
            this._roleColumn.ColumnEdit = this._roleLookUpEdit;
            this._roleColumn.FieldName = "Id";
            this._roleColumn.Width = 340;
            // 
            // _roleLookUpEdit
            // 
            this._roleLookUpEdit.DataSource = this._roleBindingSource;
            this._roleLookUpEdit.DisplayMember = "Name";
            this._roleLookUpEdit.ValueMember = "Id";
            // 
            // buttons
            // 
            this._applyRolesButton.Location = new System.Drawing.Point(10, 276);
            this._applyRolesButton.Name = "_applyRolesButton";
            this._applyRolesButton.Size = new System.Drawing.Size(120, 23);
            this._applyRolesButton.TabIndex = 5;
            this._applyRolesButton.Text = "Применить роли";
            this._applyRolesButton.Click += new System.EventHandler(this._applyRolesButton_Click);
            this._saveButton.Location = new System.Drawing.Point(214, 276);
            this._saveButton.Name = "_saveButton";
            this._saveButton.Size = new System.Drawing.Size(88, 23);
            this._saveButton.TabIndex = 6;
            this._saveButton.Text = "Сохранить";
            this._saveButton.Click += new System.EventHandler(this._saveButton_Click);
            this._cancelButton.Location = new System.Drawing.Point(308, 276);
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.Size = new System.Drawing.Size(88, 23);
            this._cancelButton.TabIndex = 7;
            this._cancelButton.Text = "Отмена";
            this._cancelButton.Click += new System.EventHandler(this._cancelButton_Click);
            // 
            // AccountEditorPanel
            // 
            this.Controls.Add(loginLabel);
            this.Controls.Add(passwordLabel);
            this.Controls.Add(passwordCheckLabel);
            this.Controls.Add(employeeLabel);
            this.Controls.Add(this._loginTextEdit);
            this.Controls.Add(this._passwordTextEdit);
            this.Controls.Add(this._passwordCheckTextEdit);
            this.Controls.Add(this._employeeLookUpEdit);
            this.Controls.Add(this._rolesGridControl);
            this.Controls.Add(this._applyRolesButton);
            this.Controls.Add(this._saveButton);
            this.Controls.Add(this._cancelButton);
            this.Name = "AccountEditorPanel";
            this.Size = new System.Drawing.Size(406, 310);
            this.Load += new System.EventHandler(this.AccountEditorPanel_Load);
            ((System.ComponentModel.ISupportInitialize)(this._accountBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._employeeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._roleBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._accountRolesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rolesGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rolesGridView)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.BindingSource _accountBindingSource;
        private System.Windows.Forms.BindingSource _employeeBindingSource;
        private System.Windows.Forms.BindingSource _roleBindingSource;
        private System.Windows.Forms.BindingSource _accountRolesBindingSource;
        private DevExpress.XtraEditors.TextEdit _loginTextEdit;
        private DevExpress.XtraEditors.TextEdit _passwordTextEdit;
        private DevExpress.XtraEditors.TextEdit _passwordCheckTextEdit;
        private DevExpress.XtraEditors.LookUpEdit _employeeLookUpEdit;
        private DevExpress.XtraGrid.GridControl _rolesGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView _rolesGridView;
        private DevExpress.XtraGrid.Columns.GridColumn _roleColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _roleLookUpEdit;
        private DevExpress.XtraEditors.SimpleButton _applyRolesButton;
        private DevExpress.XtraEditors.SimpleButton _saveButton;
        private DevExpress.XtraEditors.SimpleButton _cancelButton;
    }
}
