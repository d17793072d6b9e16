namespace Client
{
    partial class OrganizationPanel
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
            System.Windows.Forms.Label label0 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label3 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label4 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label5 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label6 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label7 = new System.Windows.Forms.Label();
            this._organizationBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._organizationTypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._fullNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._codeTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._organizationTypeLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._innTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._kppTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._ogrnTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._phoneTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._commentTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._saveButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this._organizationBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._organizationTypeBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // _organizationBindingSource
            // 
            this._organizationBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Organizations.Organization);
            // 
            // _organizationTypeBindingSource
            // 
            this._organizationTypeBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.ConstRefs.GuidRef);
            // 
            // label0
            // 
            label0.Location = new System.Drawing.Point(10, 13);
            label0.Size = new System.Drawing.Size(110, 15);
            label0.Text = "Наименование:";
            // 
            // _fullNameTextEdit
            // 
            this._fullNameTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._organizationBindingSource, "FullName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._fullNameTextEdit.Location = new System.Drawing.Point(126, 10);
            this._fullNameTextEdit.Name = "_fullNameTextEdit";
            this._fullNameTextEdit.Size = new System.Drawing.Size(400, 20);
            this._fullNameTextEdit.TabIndex = 0;
            // 
            // label1
            // 
            label1.Location = new System.Drawing.Point(10, 39);
            label1.Size = new System.Drawing.Size(110, 15);
            label1.Text = "Код:";
            // 
            // _codeTextEdit
            // 
            this._codeTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._organizationBindingSource, "Code", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._codeTextEdit.Location = new System.Drawing.Point(126, 36);
            this._codeTextEdit.Name = "_codeTextEdit";
            this._codeTextEdit.Size = new System.Drawing.Size(100, 20);
            this._codeTextEdit.TabIndex = 1;
            // 
            // label2
            // 
            label2.Location = new System.Drawing.Point(10, 65);
            label2.Size = new System.Drawing.Size(110, 15);
            label2.Text = "Вид организации:";
            // 
            // _organizationTypeLookUpEdit
            // 
            this._organizationTypeLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._organizationBindingSource, "OrganizationType", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._organizationTypeLookUpEdit.Location = new System.Drawing.Point(126, 62);
            this._organizationTypeLookUpEdit.Name = "_organizationTypeLookUpEdit";
            this._organizationTypeLookUpEdit.Size = new System.Drawing.Size(250, 20);
            this._organizationTypeLookUpEdit.TabIndex = 2;
            this._organizationTypeLookUpEdit.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Вид"));
            this._organizationTypeLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._organizationTypeLookUpEdit.Properties.DataSource = this._organizationTypeBindingSource;
            this._organizationTypeLookUpEdit.Properties.DisplayMember = "Value";
            this._organizationTypeLookUpEdit.Properties.ValueMember = "Id";
            this._organizationTypeLookUpEdit.Properties.NullText = "";
            this._organizationTypeLookUpEdit.Properties.ShowHeader = false;
            // 
            // label3
            // 
            label3.Location = new System.Drawing.Point(10, 91);
            label3.Size = new System.Drawing.Size(110, 15);
            label3.Text = "ИНН:";
            // 
            // _innTextEdit
            // 
            this._innTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._organizationBindingSource, "Inn", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._innTextEdit.Location = new System.Drawing.Point(126, 88);
            this._innTextEdit.Name = "_innTextEdit";
            this._innTextEdit.Size = new System.Drawing.Size(200, 20);
            this._innTextEdit.TabIndex = 3;
            // 
            // label4
            // 
            label4.Location = new System.Drawing.Point(10, 117);
            label4.Size = new System.Drawing.Size(110, 15);
            label4.Text = "КПП:";
            // 
            // _kppTextEdit
            // 
            this._kppTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._organizationBindingSource, "Kpp", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._kppTextEdit.Location = new System.Drawing.Point(126, 114);
            this._kppTextEdit.Name = "_kppTextEdit";
            this._kppTextEdit.Size = new System.Drawing.Size(200, 20);
            this._kppTextEdit.TabIndex = 4;
            // 
            // label5
            // 
            label5.Location = new System.Drawing.Point(10, 143);
            label5.Size = new System.Drawing.Size(110, 15);
            label5.Text = "ОГРН:";
            // 
            // _ogrnTextEdit
            // 
            this._ogrnTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._organizationBindingSource, "Ogrn", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._ogrnTextEdit.Location = new System.Drawing.Point(126, 140);
            this._ogrnTextEdit.Name = "_ogrnTextEdit";
            this._ogrnTextEdit.Size = new System.Drawing.Size(200, 20);
            this._ogrnTextEdit.TabIndex = 5;
            // 
            // label6
            // 
            label6.Location = new System.Drawing.Point(10, 169);
            label6.Size = new System.Drawing.Size(110, 15);
            label6.Text = "Телефон:";
            // 
            // _phoneTextEdit
            // 
            this._phoneTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._organizationBindingSource, "Phone", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._phoneTextEdit.Location = new System.Drawing.Point(126, 166);
            this._phoneTextEdit.Name = "_phoneTextEdit";
            this._phoneTextEdit.Size = new System.Drawing.Size(200, 20);
            this._phoneTextEdit.TabIndex = 6;
            // 
            // label7
            // 
            label7.Location = new System.Drawing.Point(10, 195);
            label7.Size = new System.Drawing.Size(110, 15);
            label7.Text = "Комментарий:";
            // 
            // _commentTextEdit
            // 
            this._commentTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._organizationBindingSource, "Comment", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._commentTextEdit.Location = new System.Drawing.Point(126, 192);
            this._commentTextEdit.Name = "_commentTextEdit";
            this._commentTextEdit.Size = new System.Drawing.Size(400, 20);
            this._commentTextEdit.TabIndex = 7;
            // 
            // _saveButton
            // 
            this._saveButton.Location = new System.Drawing.Point(438, 218);
            this._saveButton.Name = "_saveButton";
            this._saveButton.Size = new System.Drawing.Size(88, 23);
            this._saveButton.TabIndex = 8;
            this._saveButton.Text = "Сохранить";
            this._saveButton.Click += new System.EventHandler(this._saveButton_Click);
            // 
            // OrganizationPanel
            // 
            this.Controls.Add(label0);
            this.Controls.Add(this._fullNameTextEdit);
            this.Controls.Add(label1);
            this.Controls.Add(this._codeTextEdit);
            this.Controls.Add(label2);
            this.Controls.Add(this._organizationTypeLookUpEdit);
            this.Controls.Add(label3);
            this.Controls.Add(this._innTextEdit);
            this.Controls.Add(label4);
            this.Controls.Add(this._kppTextEdit);
            this.Controls.Add(label5);
            this.Controls.Add(this._ogrnTextEdit);
            this.Controls.Add(label6);
            this.Controls.Add(this._phoneTextEdit);
            this.Controls.Add(label7);
            this.Controls.Add(this._commentTextEdit);
            this.Controls.Add(this._saveButton);
            this.Name = "OrganizationPanel";
            this.Size = new System.Drawing.Size(540, 251);
            ((System.ComponentModel.ISupportInitialize)(this._organizationBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._organizationTypeBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.BindingSource _organizationBindingSource;
        private System.Windows.Forms.BindingSource _organizationTypeBindingSource;
        private DevExpress.XtraEditors.TextEdit _fullNameTextEdit;
        private DevExpress.XtraEditors.TextEdit _codeTextEdit;
        private DevExpress.XtraEditors.LookUpEdit _organizationTypeLookUpEdit;
        private DevExpress.XtraEditors.TextEdit _innTextEdit;
        private DevExpress.XtraEditors.TextEdit _kppTextEdit;
        private DevExpress.XtraEditors.TextEdit _ogrnTextEdit;
        private DevExpress.XtraEditors.TextEdit _phoneTextEdit;
        private DevExpress.XtraEditors.TextEdit _commentTextEdit;
        private DevExpress.XtraEditors.SimpleButton _saveButton;
    }
}
