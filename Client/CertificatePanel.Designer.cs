namespace Client
{
    partial class CertificatePanel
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
            this._certificateBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._declaratorBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._organizationBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._invoiceDrugItemBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._numberTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._startDateEdit = new DevExpress.XtraEditors.DateEdit();
            this._finishDateEdit = new DevExpress.XtraEditors.DateEdit();
            this._declaratorLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._addDeclaratorButton = new DevExpress.XtraEditors.SimpleButton();
            this._editDeclaratorButton = new DevExpress.XtraEditors.SimpleButton();
            this._organizationLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._addOrganizationButton = new DevExpress.XtraEditors.SimpleButton();
            this._editOrganizationButton = new DevExpress.XtraEditors.SimpleButton();
            this._registrationTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._saveButton = new DevExpress.XtraEditors.SimpleButton();
            this._findButton = new DevExpress.XtraEditors.SimpleButton();
            this._numberColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._nameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._seriesColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._documentNumberColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._documentDateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._contractorColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._invoiceDrugItemGridControl = new DevExpress.XtraGrid.GridControl();
            this._invoiceDrugItemGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this._certificateBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._declaratorBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._organizationBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._invoiceDrugItemBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._invoiceDrugItemGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._invoiceDrugItemGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // _certificateBindingSource
            // 
            this._certificateBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Drug.Certificate);
            // 
            // _declaratorBindingSource
            // 
            this._declaratorBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Organizations.OrganizationView);
            // 
            // _organizationBindingSource
            // 
            this._organizationBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Organizations.OrganizationView);
            // 
            // _invoiceDrugItemBindingSource
            // 
            this._invoiceDrugItemBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Drug.InvoiceCWDrugItem);
            // 
            // label0
            // 
            label0.Location = new System.Drawing.Point(10, 13);
            label0.Size = new System.Drawing.Size(150, 15);
            label0.Text = "Номер:";
            // 
            // label1
            // 
            label1.Location = new System.Drawing.Point(10, 39);
            label1.Size = new System.Drawing.Size(150, 15);
            label1.Text = "Дата начала действия:";
            // 
            // label2
            // 
            label2.Location = new System.Drawing.Point(10, 65);
            label2.Size = new System.Drawing.Size(150, 15);
            label2.Text = "Дата окончания:";
            // 
            // label3
            // 
            label3.Location = new System.Drawing.Point(10, 91);
            label3.Size = new System.Drawing.Size(150, 15);
            label3.Text = "Декларант:";
            // 
            // label4
            // 
            label4.Location = new System.Drawing.Point(10, 117);
            label4.Size = new System.Drawing.Size(150, 15);
            label4.Text = "Орган регистрации:";
            // 
            // label5
            // 
            label5.Location = new System.Drawing.Point(10, 143);
            label5.Size = new System.Drawing.Size(150, 15);
            label5.Text = "Рег. удостоверение:";
            // 
            // _numberTextEdit
            // 
            this._numberTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._certificateBindingSource, "Number", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._numberTextEdit.Location = new System.Drawing.Point(166, 10);
            this._numberTextEdit.Name = "_numberTextEdit";
            this._numberTextEdit.Size = new System.Drawing.Size(200, 20);
            this._numberTextEdit.TabIndex = 0;
            // 
            // _startDateEdit
            // 
            this._startDateEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._certificateBindingSource, "StartDate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._startDateEdit.Location = new System.Drawing.Point(166, 36);
            this._startDateEdit.Name = "_startDateEdit";
            this._startDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._startDateEdit.Size = new System.Drawing.Size(120, 20);
            this._startDateEdit.TabIndex = 1;
            // 
            // _finishDateEdit
            // 
            this._finishDateEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._certificateBindingSource, "FinishDate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._finishDateEdit.Location = new System.Drawing.Point(166, 62);
            this._finishDateEdit.Name = "_finishDateEdit";
            this._finishDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._finishDateEdit.Size = new System.Drawing.Size(120, 20);
            this._finishDateEdit.TabIndex = 2;
            // 
            // _declaratorLookUpEdit
            // 
            this._declaratorLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._certificateBindingSource, "DeclaratorId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._declaratorLookUpEdit.Location = new System.Drawing.Point(166, 88);
            this._declaratorLookUpEdit.Name = "_declaratorLookUpEdit";
            this._declaratorLookUpEdit.Size = new System.Drawing.Size(300, 20);
            this._declaratorLookUpEdit.TabIndex = 3;
            this._declaratorLookUpEdit.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FullName", "Наименование"));
            this._declaratorLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._declaratorLookUpEdit.Properties.DataSource = this._declaratorBindingSource;
            this._declaratorLookUpEdit.Properties.DisplayMember = "FullName";
            this._declaratorLookUpEdit.Properties.ValueMember = "Id";
            this._declaratorLookUpEdit.Properties.NullText = "";
            this._declaratorLookUpEdit.Properties.ShowHeader = false;
            // 
            // _addDeclaratorButton
            // 
            this._addDeclaratorButton.Location = new System.Drawing.Point(472, 87);
            this._addDeclaratorButton.Name = "_addDeclaratorButton";
            this._addDeclaratorButton.Size = new System.Drawing.Size(24, 22);
            this._addDeclaratorButton.TabIndex = 4;
            this._addDeclaratorButton.Text = "+";
            this._addDeclaratorButton.Click += new System.EventHandler(this._addDeclaratorButton_Click);
            // 
            // _editDeclaratorButton
            // 
            this._editDeclaratorButton.Location = new System.Drawing.Point(500, 87);
            this._editDeclaratorButton.Name = "_editDeclaratorButton";
            this._editDeclaratorButton.Size = new System.Drawing.Size(24, 22);
            this._editDeclaratorButton.TabIndex = 5;
            this._editDeclaratorButton.Text = "...";
            this._editDeclaratorButton.Click += new System.EventHandler(this._editDeclaratorButton_Click);
            // 
            // _organizationLookUpEdit
            // 
            this._organizationLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._certificateBindingSource, "RegisterOrganizationId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._organizationLookUpEdit.Location = new System.Drawing.Point(166, 114);
            this._organizationLookUpEdit.Name = "_organizationLookUpEdit";
            this._organizationLookUpEdit.Size = new System.Drawing.Size(300, 20);
            this._organizationLookUpEdit.TabIndex = 6;
            this._organizationLookUpEdit.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FullName", "Наименование"));
            this._organizationLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._organizationLookUpEdit.Properties.DataSource = this._organizationBindingSource;
            this._organizationLookUpEdit.Properties.DisplayMember = "FullName";
            this._organizationLookUpEdit.Properties.ValueMember = "Id";
            this._organizationLookUpEdit.Properties.NullText = "";
            this._organizationLookUpEdit.Properties.ShowHeader = false;
            // 
            // _addOrganizationButton
            // 
            this._addOrganizationButton.Location = new System.Drawing.Point(472, 113);
            this._addOrganizationButton.Name = "_addOrganizationButton";
            this._addOrganizationButton.Size = new System.Drawing.Size(24, 22);
            this._addOrganizationButton.TabIndex = 7;
            this._addOrganizationButton.Text = "+";
            this._addOrganizationButton.Click += new System.EventHandler(this._addOrganizationButton_Click);
            // 
            // _editOrganizationButton
            // 
            this._editOrganizationButton.Location = new System.Drawing.Point(500, 113);
            this._editOrganizationButton.Name = "_editOrganizationButton";
            this._editOrganizationButton.Size = new System.Drawing.Size(24, 22);
            this._editOrganizationButton.TabIndex = 8;
            this._editOrganizationButton.Text = "...";
            this._editOrganizationButton.Click += new System.EventHandler(this._editOrganizationButton_Click);
            // 
            // _registrationTextEdit
            // 
            this._registrationTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._certificateBindingSource, "RegistrationCertificate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._registrationTextEdit.Location = new System.Drawing.Point(166, 140);
            this._registrationTextEdit.Name = "_registrationTextEdit";
            this._registrationTextEdit.Size = new System.Drawing.Size(300, 20);
            this._registrationTextEdit.TabIndex = 9;
            // 
            // _saveButton
            // 
            this._saveButton.Location = new System.Drawing.Point(436, 166);
            this._saveButton.Name = "_saveButton";
            this._saveButton.Size = new System.Drawing.Size(88, 22);
            this._saveButton.TabIndex = 10;
            this._saveButton.Text = "Сохранить";
            this._saveButton.Click += new System.EventHandler(this._saveButton_Click);
            // 
            // _findButton
            // 
            this._findButton.Location = new System.Drawing.Point(10, 166);
            this._findButton.Name = "_findButton";
            this._findButton.Size = new System.Drawing.Size(130, 22);
            this._findButton.TabIndex = 11;
            this._findButton.Text = "Позиции накладных";
            this._findButton.Click += new System.EventHandler(this._findButton_Click);
            // 
            // _invoiceDrugItemGridControl
            // 
            this._invoiceDrugItemGridControl.DataSource = this._invoiceDrugItemBindingSource;
            this._invoiceDrugItemGridControl.Location = new System.Drawing.Point(10, 194);
            this._invoiceDrugItemGridControl.MainView = this._invoiceDrugItemGridView;
            this._invoiceDrugItemGridControl.Name = "_invoiceDrugItemGridControl";
            this._invoiceDrugItemGridControl.Size = new System.Drawing.Size(514, 150);
            this._invoiceDrugItemGridControl.TabIndex = 12;
            // 
            // _invoiceDrugItemGridView
            // 
            this._invoiceDrugItemGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this._numberColumn, this._nameColumn, this._seriesColumn, this._documentNumberColumn, this._documentDateColumn, this._contractorColumn});
            // 
            // _numberColumn
            // 
            this._numberColumn.Caption = "№";
            this._numberColumn.FieldName = "Number";
            this._numberColumn.Visible = true;
            // 
            // _nameColumn
            // 
            this._nameColumn.Caption = "ЛС";
            this._nameColumn.FieldName = "Name";
            this._nameColumn.Visible = true;
            // 
            // _seriesColumn
            // 
            this._seriesColumn.Caption = "Серия";
            this._seriesColumn.FieldName = "Series";
            this._seriesColumn.Visible = true;
            // 
            // _documentNumberColumn
            // 
            this._documentNumberColumn.Caption = "Накладная";
            this._documentNumberColumn.FieldName = "DocumentNumber";
            this._documentNumberColumn.Visible = true;
            // 
            // _documentDateColumn
            // 
            this._documentDateColumn.Caption = "Дата";
            this._documentDateColumn.FieldName = "DocumentDate";
            this._documentDateColumn.Visible = true;
            // 
            // _contractorColumn
            // 
            this._contractorColumn.Caption = "Поставщик";
            this._contractorColumn.FieldName = "Contractor";
            this._contractorColumn.Visible = true;
            // 
            // CertificatePanel
            // 
            this.Controls.Add(label0);
            this.Controls.Add(this._numberTextEdit);
            this.Controls.Add(label1);
            this.Controls.Add(this._startDateEdit);
            this.Controls.Add(label2);
            this.Controls.Add(this._finishDateEdit);
            this.Controls.Add(label3);
            this.Controls.Add(this._declaratorLookUpEdit);
            this.Controls.Add(this._addDeclaratorButton);
            this.Controls.Add(this._editDeclaratorButton);
            this.Controls.Add(label4);
            this.Controls.Add(this._organizationLookUpEdit);
            this.Controls.Add(this._addOrganizationButton);
            this.Controls.Add(this._editOrganizationButton);
            this.Controls.Add(label5);
            this.Controls.Add(this._registrationTextEdit);
            this.Controls.Add(this._saveButton);
            this.Controls.Add(this._findButton);
            this.Controls.Add(this._invoiceDrugItemGridControl);
            this.Name = "CertificatePanel";
            this.Size = new System.Drawing.Size(540, 354);
            ((System.ComponentModel.ISupportInitialize)(this._certificateBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._declaratorBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._organizationBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._invoiceDrugItemBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._invoiceDrugItemGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._invoiceDrugItemGridView)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.BindingSource _certificateBindingSource;
        private System.Windows.Forms.BindingSource _declaratorBindingSource;
        private System.Windows.Forms.BindingSource _organizationBindingSource;
        private System.Windows.Forms.BindingSource _invoiceDrugItemBindingSource;
        private DevExpress.XtraEditors.TextEdit _numberTextEdit;
        private DevExpress.XtraEditors.DateEdit _startDateEdit;
        private DevExpress.XtraEditors.DateEdit _finishDateEdit;
        private DevExpress.XtraEditors.LookUpEdit _declaratorLookUpEdit;
        private DevExpress.XtraEditors.SimpleButton _addDeclaratorButton;
        private DevExpress.XtraEditors.SimpleButton _editDeclaratorButton;
        private DevExpress.XtraEditors.LookUpEdit _organizationLookUpEdit;
        private DevExpress.XtraEditors.SimpleButton _addOrganizationButton;
        private DevExpress.XtraEditors.SimpleButton _editOrganizationButton;
        private DevExpress.XtraEditors.TextEdit _registrationTextEdit;
        private DevExpress.XtraEditors.SimpleButton _saveButton;
        private DevExpress.XtraEditors.SimpleButton _findButton;
        private DevExpress.XtraGrid.Columns.GridColumn _numberColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _nameColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _seriesColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _documentNumberColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _documentDateColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _contractorColumn;
        private DevExpress.XtraGrid.GridControl _invoiceDrugItemGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView _invoiceDrugItemGridView;
    }
}
