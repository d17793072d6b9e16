namespace Client
{
    partial class RoleEditorPanel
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
            System.Windows.Forms.Label nameLabel = new System.Windows.Forms.Label();
            this._roleBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._nameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._saveButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this._roleBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // nameLabel
            // 
            nameLabel.Location = new System.Drawing.Point(10, 13);
            nameLabel.AutoSize = true;
            nameLabel.Size = new System.Drawing.Size(90, 13);
            nameLabel.Text = "Наименование:";
            // 
            // _roleBindingSource
            // 
            this._roleBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Person.UserRoleManagement.Role);
            // 
            // _nameTextEdit
            // 
            this._nameTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._roleBindingSource, "Name", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._nameTextEdit.Location = new System.Drawing.Point(106, 10);
            this._nameTextEdit.Name = "_nameTextEdit";
            this._nameTextEdit.Size = new System.Drawing.Size(250, 20);
            this._nameTextEdit.TabIndex = 0;
            // 
            // _saveButton
            // 
            this._saveButton.Location = new System.Drawing.Point(268, 40);
            this._saveButton.Name = "_saveButton";
            this._saveButton.Size = new System.Drawing.Size(88, 23);
            this._saveButton.TabIndex = 1;
            this._saveButton.Text = "Сохранить";
            this._saveButton.Click += new System.EventHandler(this._saveButton_Click);
            // 
            // RoleEditorPanel
            // 
            this.Controls.Add(nameLabel);
            this.Controls.Add(this._nameTextEdit);
            this.Controls.Add(this._saveButton);
            this.Name = "RoleEditorPanel";
            this.Size = new System.Drawing.Size(366, 72);
            ((System.ComponentModel.ISupportInitialize)(this._roleBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.BindingSource _roleBindingSource;
        private DevExpress.XtraEditors.TextEdit _nameTextEdit;
        private DevExpress.XtraEditors.SimpleButton _saveButton;
    }
}
