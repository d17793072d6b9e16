namespace Client
{
    partial class BenefitPanel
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
            this._bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._categoryBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._diseaseBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._doctorsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._documentTypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._cancelReasonBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.patientLabel = new System.Windows.Forms.Label();
            this._patientControl = new Client.Controls.PatientControl();
            this._benefitGroupBox = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this._categoryLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.label2 = new System.Windows.Forms.Label();
            this._diseaseLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.label3 = new System.Windows.Forms.Label();
            this._doctorLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.label4 = new System.Windows.Forms.Label();
            this._setupDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.label5 = new System.Windows.Forms.Label();
            this._documentTypeLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.label6 = new System.Windows.Forms.Label();
            this._documentSeriesTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.label7 = new System.Windows.Forms.Label();
            this._documentNumberTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.label8 = new System.Windows.Forms.Label();
            this._cancelDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.label9 = new System.Windows.Forms.Label();
            this._cancelReasonLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._saveButton = new DevExpress.XtraEditors.SimpleButton();
            this._closeButton = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // _bindingSource
            // 
            this._bindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Benefit.Benefit);
            // 
            // _categoryBindingSource
            // 
            this._categoryBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Benefit.BenefitCategory);
            // 
            // _diseaseBindingSource
            // 
            this._diseaseBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Directories.Disease);
            // 
            // _doctorsBindingSource
            // 
            this._doctorsBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Person.DoctorPermission);
            // 
            // _documentTypeBindingSource
            // 
            this._documentTypeBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Benefit.BenefitDocumentType);
            // 
            // _cancelReasonBindingSource
            // 
            this._cancelReasonBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Benefit.BenefitCancelReason);
            // 
            // patientLabel
            // 
            this.patientLabel.Location = new System.Drawing.Point(13, 13);
            this.patientLabel.Name = "patientLabel";
            this.patientLabel.AutoSize = true;
            this.patientLabel.Text = "Пациент";
            // 
            // _patientControl
            // 
            this._patientControl.Location = new System.Drawing.Point(140, 10);
            this._patientControl.Name = "_patientControl";
            this._patientControl.Size = new System.Drawing.Size(450, 21);
            // 
            // _benefitGroupBox
            // 
            this._benefitGroupBox.Location = new System.Drawing.Point(3, 37);
            this._benefitGroupBox.Name = "_benefitGroupBox";
            this._benefitGroupBox.Size = new System.Drawing.Size(590, 245);
            this._benefitGroupBox.Text = "Льгота";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 23);
            this.label1.Name = "label1";
            this.label1.AutoSize = true;
            this.label1.Text = "Льготная категория";
            this._benefitGroupBox.Controls.Add(this.label1);
            // 
            // _categoryLookUpEdit
            // 
            this._categoryLookUpEdit.Location = new System.Drawing.Point(137, 20);
            this._categoryLookUpEdit.Name = "_categoryLookUpEdit";
            this._categoryLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._categoryLookUpEdit.Size = new System.Drawing.Size(440, 20);
            this._categoryLookUpEdit.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Наименование"));
            this._categoryLookUpEdit.Properties.DataSource = this._categoryBindingSource;
            this._categoryLookUpEdit.Properties.DisplayMember = "Name";
            this._categoryLookUpEdit.Properties.ValueMember = "Id";
            this._categoryLookUpEdit.Properties.NullText = "";
            this._categoryLookUpEdit.Properties.ShowHeader = false;
            this._categoryLookUpEdit.TabIndex = 0;
            this._benefitGroupBox.Controls.Add(this._categoryLookUpEdit);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 48);
            this.label2.Name = "label2";
            this.label2.AutoSize = true;
            this.label2.Text = "Диагноз";
            this._benefitGroupBox.Controls.Add(this.label2);
            // 
            // _diseaseLookUpEdit
            // 
            this._diseaseLookUpEdit.Location = new System.Drawing.Point(137, 45);
            this._diseaseLookUpEdit.Name = "_diseaseLookUpEdit";
            this._diseaseLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._diseaseLookUpEdit.Size = new System.Drawing.Size(440, 20);
            this._diseaseLookUpEdit.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CodePlusName", "Наименование"));
            this._diseaseLookUpEdit.Properties.DataSource = this._diseaseBindingSource;
            this._diseaseLookUpEdit.Properties.DisplayMember = "CodePlusName";
            this._diseaseLookUpEdit.Properties.ValueMember = "Id";
            this._diseaseLookUpEdit.Properties.NullText = "";
            this._diseaseLookUpEdit.Properties.ShowHeader = false;
            this._diseaseLookUpEdit.TabIndex = 1;
            this._benefitGroupBox.Controls.Add(this._diseaseLookUpEdit);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 73);
            this.label3.Name = "label3";
            this.label3.AutoSize = true;
            this.label3.Text = "Врач";
            this._benefitGroupBox.Controls.Add(this.label3);
            // 
            // _doctorLookUpEdit
            // 
            this._doctorLookUpEdit.Location = new System.Drawing.Point(137, 70);
            this._doctorLookUpEdit.Name = "_doctorLookUpEdit";
            this._doctorLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._doctorLookUpEdit.Size = new System.Drawing.Size(440, 20);
            this._doctorLookUpEdit.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("PersonFio", "Наименование"));
            this._doctorLookUpEdit.Properties.DataSource = this._doctorsBindingSource;
            this._doctorLookUpEdit.Properties.DisplayMember = "PersonFio";
            this._doctorLookUpEdit.Properties.ValueMember = "Id";
            this._doctorLookUpEdit.Properties.NullText = "";
            this._doctorLookUpEdit.Properties.ShowHeader = false;
            this._doctorLookUpEdit.TabIndex = 2;
            this._benefitGroupBox.Controls.Add(this._doctorLookUpEdit);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 98);
            this.label4.Name = "label4";
            this.label4.AutoSize = true;
            this.label4.Text = "Дата постановки";
            this._benefitGroupBox.Controls.Add(this.label4);
            // 
            // _setupDateEdit
            // 
            this._setupDateEdit.Location = new System.Drawing.Point(137, 95);
            this._setupDateEdit.Name = "_setupDateEdit";
            this._setupDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._setupDateEdit.Size = new System.Drawing.Size(440, 20);
            this._setupDateEdit.TabIndex = 3;
            this._benefitGroupBox.Controls.Add(this._setupDateEdit);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(10, 123);
            this.label5.Name = "label5";
            this.label5.AutoSize = true;
            this.label5.Text = "Вид документа";
            this._benefitGroupBox.Controls.Add(this.label5);
            // 
            // _documentTypeLookUpEdit
            // 
            this._documentTypeLookUpEdit.Location = new System.Drawing.Point(137, 120);
            this._documentTypeLookUpEdit.Name = "_documentTypeLookUpEdit";
            this._documentTypeLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._documentTypeLookUpEdit.Size = new System.Drawing.Size(440, 20);
            this._documentTypeLookUpEdit.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Наименование"));
            this._documentTypeLookUpEdit.Properties.DataSource = this._documentTypeBindingSource;
            this._documentTypeLookUpEdit.Properties.DisplayMember = "Name";
            this._documentTypeLookUpEdit.Properties.ValueMember = "Id";
            this._documentTypeLookUpEdit.Properties.NullText = "";
            this._documentTypeLookUpEdit.Properties.ShowHeader = false;
            this._documentTypeLookUpEdit.TabIndex = 4;
            this._benefitGroupBox.Controls.Add(this._documentTypeLookUpEdit);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(10, 148);
            this.label6.Name = "label6";
            this.label6.AutoSize = true;
            this.label6.Text = "Серия документа";
            this._benefitGroupBox.Controls.Add(this.label6);
            // 
            // _documentSeriesTextEdit
            // 
            this._documentSeriesTextEdit.Location = new System.Drawing.Point(137, 145);
            this._documentSeriesTextEdit.Name = "_documentSeriesTextEdit";
            this._documentSeriesTextEdit.Size = new System.Drawing.Size(440, 20);
            this._documentSeriesTextEdit.TabIndex = 5;
            this._benefitGroupBox.Controls.Add(this._documentSeriesTextEdit);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(10, 173);
            this.label7.Name = "label7";
            this.label7.AutoSize = true;
            this.label7.Text = "Номер документа";
            this._benefitGroupBox.Controls.Add(this.label7);
            // 
            // _documentNumberTextEdit
            // 
            this._documentNumberTextEdit.Location = new System.Drawing.Point(137, 170);
            this._documentNumberTextEdit.Name = "_documentNumberTextEdit";
            this._documentNumberTextEdit.Size = new System.Drawing.Size(440, 20);
            this._documentNumberTextEdit.TabIndex = 6;
            this._benefitGroupBox.Controls.Add(this._documentNumberTextEdit);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(10, 198);
            this.label8.Name = "label8";
            this.label8.AutoSize = true;
            this.label8.Text = "Дата снятия с учета";
            this._benefitGroupBox.Controls.Add(this.label8);
            // 
            // _cancelDateEdit
            // 
            this._cancelDateEdit.Location = new System.Drawing.Point(137, 195);
            this._cancelDateEdit.Name = "_cancelDateEdit";
            this._cancelDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._cancelDateEdit.Size = new System.Drawing.Size(440, 20);
            this._cancelDateEdit.TabIndex = 7;
            this._benefitGroupBox.Controls.Add(this._cancelDateEdit);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(10, 223);
            this.label9.Name = "label9";
            this.label9.AutoSize = true;
            this.label9.Text = "Причина снятия";
            this._benefitGroupBox.Controls.Add(this.label9);
            // 
            // _cancelReasonLookUpEdit
            // 
            this._cancelReasonLookUpEdit.Location = new System.Drawing.Point(137, 220);
            this._cancelReasonLookUpEdit.Name = "_cancelReasonLookUpEdit";
            this._cancelReasonLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._cancelReasonLookUpEdit.Size = new System.Drawing.Size(440, 20);
            this._cancelReasonLookUpEdit.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Наименование"));
            this._cancelReasonLookUpEdit.Properties.DataSource = this._cancelReasonBindingSource;
            this._cancelReasonLookUpEdit.Properties.DisplayMember = "Name";
            this._cancelReasonLookUpEdit.Properties.ValueMember = "Id";
            this._cancelReasonLookUpEdit.Properties.NullText = "";
            this._cancelReasonLookUpEdit.Properties.ShowHeader = false;
            this._cancelReasonLookUpEdit.TabIndex = 8;
            this._benefitGroupBox.Controls.Add(this._cancelReasonLookUpEdit);
            // 
            // _saveButton
            // 
            this._saveButton.Location = new System.Drawing.Point(437, 288);
            this._saveButton.Name = "_saveButton";
            this._saveButton.Size = new System.Drawing.Size(75, 23);
            this._saveButton.Text = "Сохранить";
            // 
            // _closeButton
            // 
            this._closeButton.Location = new System.Drawing.Point(518, 288);
            this._closeButton.Name = "_closeButton";
            this._closeButton.Size = new System.Drawing.Size(75, 23);
            this._closeButton.Text = "Закрыть";
            // 
            // BenefitPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._closeButton);
            this.Controls.Add(this._saveButton);
            this.Controls.Add(this._benefitGroupBox);
            this.Controls.Add(this._patientControl);
            this.Controls.Add(this.patientLabel);
            this.Name = "BenefitPanel";
            this.Size = new System.Drawing.Size(600, 318);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.BindingSource _bindingSource;
        private System.Windows.Forms.BindingSource _categoryBindingSource;
        private System.Windows.Forms.BindingSource _diseaseBindingSource;
        private System.Windows.Forms.BindingSource _doctorsBindingSource;
        private System.Windows.Forms.BindingSource _documentTypeBindingSource;
        private System.Windows.Forms.BindingSource _cancelReasonBindingSource;
        private System.Windows.Forms.Label patientLabel;
        private Client.Controls.PatientControl _patientControl;
        private System.Windows.Forms.GroupBox _benefitGroupBox;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.LookUpEdit _categoryLookUpEdit;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.LookUpEdit _diseaseLookUpEdit;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraEditors.LookUpEdit _doctorLookUpEdit;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.DateEdit _setupDateEdit;
        private System.Windows.Forms.Label label5;
        private DevExpress.XtraEditors.LookUpEdit _documentTypeLookUpEdit;
        private System.Windows.Forms.Label label6;
        private DevExpress.XtraEditors.TextEdit _documentSeriesTextEdit;
        private System.Windows.Forms.Label label7;
        private DevExpress.XtraEditors.TextEdit _documentNumberTextEdit;
        private System.Windows.Forms.Label label8;
        private DevExpress.XtraEditors.DateEdit _cancelDateEdit;
        private System.Windows.Forms.Label label9;
        private DevExpress.XtraEditors.LookUpEdit _cancelReasonLookUpEdit;
        private DevExpress.XtraEditors.SimpleButton _saveButton;
        private DevExpress.XtraEditors.SimpleButton _closeButton;
    }
}

