namespace Client
{
    partial class PatientPanel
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
            this._organizationBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._patientGroupBox = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this._lastNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.label2 = new System.Windows.Forms.Label();
            this._firstNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.label3 = new System.Windows.Forms.Label();
            this._secondNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.label4 = new System.Windows.Forms.Label();
            this._birthDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.label5 = new System.Windows.Forms.Label();
            this._sexComboBox = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this._snilsTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.label7 = new System.Windows.Forms.Label();
            this._insuranceLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.label8 = new System.Windows.Forms.Label();
            this._policySeriesTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.label9 = new System.Windows.Forms.Label();
            this._policyNumberTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.label10 = new System.Windows.Forms.Label();
            this._actualAddressTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.label11 = new System.Windows.Forms.Label();
            this._registrationAddressTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._fromAnotherTownCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this._sevenNosologyCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this._recusantCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this._saveButton = new DevExpress.XtraEditors.SimpleButton();
            this._closeButton = new DevExpress.XtraEditors.SimpleButton();
            this._benefitsJournal = new Client.Controls.Journal();
            this.SuspendLayout();
            // 
            // _bindingSource
            // 
            this._bindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Person.Patients.Patient);
            // 
            // _organizationBindingSource
            // 
            this._organizationBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Organizations.Organization);
            // 
            // _patientGroupBox
            // 
            this._patientGroupBox.Location = new System.Drawing.Point(3, 3);
            this._patientGroupBox.Name = "_patientGroupBox";
            this._patientGroupBox.Size = new System.Drawing.Size(700, 215);
            this._patientGroupBox.Text = "Пациент";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 25);
            this.label1.Name = "label1";
            this.label1.AutoSize = true;
            this.label1.Text = "Фамилия";
            this._patientGroupBox.Controls.Add(this.label1);
            // 
            // _lastNameTextEdit
            // 
            this._lastNameTextEdit.Location = new System.Drawing.Point(125, 22);
            this._lastNameTextEdit.Name = "_lastNameTextEdit";
            this._lastNameTextEdit.Size = new System.Drawing.Size(215, 20);
            this._lastNameTextEdit.TabIndex = 0;
            this._patientGroupBox.Controls.Add(this._lastNameTextEdit);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 51);
            this.label2.Name = "label2";
            this.label2.AutoSize = true;
            this.label2.Text = "Имя";
            this._patientGroupBox.Controls.Add(this.label2);
            // 
            // _firstNameTextEdit
            // 
            this._firstNameTextEdit.Location = new System.Drawing.Point(125, 48);
            this._firstNameTextEdit.Name = "_firstNameTextEdit";
            this._firstNameTextEdit.Size = new System.Drawing.Size(215, 20);
            this._firstNameTextEdit.TabIndex = 1;
            this._patientGroupBox.Controls.Add(this._firstNameTextEdit);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 77);
            this.label3.Name = "label3";
            this.label3.AutoSize = true;
            this.label3.Text = "Отчество";
            this._patientGroupBox.Controls.Add(this.label3);
            // 
            // _secondNameTextEdit
            // 
            this._secondNameTextEdit.Location = new System.Drawing.Point(125, 74);
            this._secondNameTextEdit.Name = "_secondNameTextEdit";
            this._secondNameTextEdit.Size = new System.Drawing.Size(215, 20);
            this._secondNameTextEdit.TabIndex = 2;
            this._patientGroupBox.Controls.Add(this._secondNameTextEdit);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 103);
            this.label4.Name = "label4";
            this.label4.AutoSize = true;
            this.label4.Text = "Дата рождения";
            this._patientGroupBox.Controls.Add(this.label4);
            // 
            // _birthDateEdit
            // 
            this._birthDateEdit.Location = new System.Drawing.Point(125, 100);
            this._birthDateEdit.Name = "_birthDateEdit";
            this._birthDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._birthDateEdit.Size = new System.Drawing.Size(215, 20);
            this._birthDateEdit.TabIndex = 3;
            this._patientGroupBox.Controls.Add(this._birthDateEdit);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(10, 129);
            this.label5.Name = "label5";
            this.label5.AutoSize = true;
            this.label5.Text = "Пол";
            this._patientGroupBox.Controls.Add(this.label5);
            // 
            // _sexComboBox
            // 
            this._sexComboBox.Location = new System.Drawing.Point(125, 126);
            this._sexComboBox.Name = "_sexComboBox";
            this._sexComboBox.Size = new System.Drawing.Size(215, 20);
            this._sexComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._sexComboBox.TabIndex = 4;
            this._patientGroupBox.Controls.Add(this._sexComboBox);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(10, 155);
            this.label6.Name = "label6";
            this.label6.AutoSize = true;
            this.label6.Text = "СНИЛС";
            this._patientGroupBox.Controls.Add(this.label6);
            // 
            // _snilsTextEdit
            // 
            this._snilsTextEdit.Location = new System.Drawing.Point(125, 152);
            this._snilsTextEdit.Name = "_snilsTextEdit";
            this._snilsTextEdit.Size = new System.Drawing.Size(215, 20);
            this._snilsTextEdit.Properties.Mask.EditMask = "000-000-000 00";
            this._snilsTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
            this._snilsTextEdit.TabIndex = 5;
            this._patientGroupBox.Controls.Add(this._snilsTextEdit);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(355, 25);
            this.label7.Name = "label7";
            this.label7.AutoSize = true;
            this.label7.Text = "Страховая компания";
            this._patientGroupBox.Controls.Add(this.label7);
            // 
            // _insuranceLookUpEdit
            // 
            this._insuranceLookUpEdit.Location = new System.Drawing.Point(470, 22);
            this._insuranceLookUpEdit.Name = "_insuranceLookUpEdit";
            this._insuranceLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._insuranceLookUpEdit.Size = new System.Drawing.Size(215, 20);
            this._insuranceLookUpEdit.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FullName", "Наименование"));
            this._insuranceLookUpEdit.Properties.DataSource = this._organizationBindingSource;
            this._insuranceLookUpEdit.Properties.DisplayMember = "FullName";
            this._insuranceLookUpEdit.Properties.ValueMember = "Id";
            this._insuranceLookUpEdit.Properties.NullText = "";
            this._insuranceLookUpEdit.Properties.ShowHeader = false;
            this._insuranceLookUpEdit.TabIndex = 6;
            this._patientGroupBox.Controls.Add(this._insuranceLookUpEdit);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(355, 51);
            this.label8.Name = "label8";
            this.label8.AutoSize = true;
            this.label8.Text = "Серия полиса";
            this._patientGroupBox.Controls.Add(this.label8);
            // 
            // _policySeriesTextEdit
            // 
            this._policySeriesTextEdit.Location = new System.Drawing.Point(470, 48);
            this._policySeriesTextEdit.Name = "_policySeriesTextEdit";
            this._policySeriesTextEdit.Size = new System.Drawing.Size(215, 20);
            this._policySeriesTextEdit.TabIndex = 7;
            this._patientGroupBox.Controls.Add(this._policySeriesTextEdit);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(355, 77);
            this.label9.Name = "label9";
            this.label9.AutoSize = true;
            this.label9.Text = "Номер полиса";
            this._patientGroupBox.Controls.Add(this.label9);
            // 
            // _policyNumberTextEdit
            // 
            this._policyNumberTextEdit.Location = new System.Drawing.Point(470, 74);
            this._policyNumberTextEdit.Name = "_policyNumberTextEdit";
            this._policyNumberTextEdit.Size = new System.Drawing.Size(215, 20);
            this._policyNumberTextEdit.TabIndex = 8;
            this._patientGroupBox.Controls.Add(this._policyNumberTextEdit);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(355, 103);
            this.label10.Name = "label10";
            this.label10.AutoSize = true;
            this.label10.Text = "Адрес проживания";
            this._patientGroupBox.Controls.Add(this.label10);
            // 
            // _actualAddressTextEdit
            // 
            this._actualAddressTextEdit.Location = new System.Drawing.Point(470, 100);
            this._actualAddressTextEdit.Name = "_actualAddressTextEdit";
            this._actualAddressTextEdit.Size = new System.Drawing.Size(215, 20);
            this._actualAddressTextEdit.TabIndex = 9;
            this._patientGroupBox.Controls.Add(this._actualAddressTextEdit);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(355, 129);
            this.label11.Name = "label11";
            this.label11.AutoSize = true;
            this.label11.Text = "Адрес регистрации";
            this._patientGroupBox.Controls.Add(this.label11);
            // 
            // _registrationAddressTextEdit
            // 
            this._registrationAddressTextEdit.Location = new System.Drawing.Point(470, 126);
            this._registrationAddressTextEdit.Name = "_registrationAddressTextEdit";
            this._registrationAddressTextEdit.Size = new System.Drawing.Size(215, 20);
            this._registrationAddressTextEdit.TabIndex = 10;
            this._patientGroupBox.Controls.Add(this._registrationAddressTextEdit);
            // 
            // _fromAnotherTownCheckEdit
            // 
            this._fromAnotherTownCheckEdit.Location = new System.Drawing.Point(10, 186);
            this._fromAnotherTownCheckEdit.Name = "_fromAnotherTownCheckEdit";
            this._fromAnotherTownCheckEdit.Size = new System.Drawing.Size(150, 19);
            this._fromAnotherTownCheckEdit.Properties.Caption = "Иногородний";
            this._fromAnotherTownCheckEdit.TabIndex = 11;
            this._patientGroupBox.Controls.Add(this._fromAnotherTownCheckEdit);
            // 
            // _sevenNosologyCheckEdit
            // 
            this._sevenNosologyCheckEdit.Location = new System.Drawing.Point(170, 186);
            this._sevenNosologyCheckEdit.Name = "_sevenNosologyCheckEdit";
            this._sevenNosologyCheckEdit.Size = new System.Drawing.Size(150, 19);
            this._sevenNosologyCheckEdit.Properties.Caption = "7 нозологий";
            this._sevenNosologyCheckEdit.TabIndex = 12;
            this._patientGroupBox.Controls.Add(this._sevenNosologyCheckEdit);
            // 
            // _recusantCheckEdit
            // 
            this._recusantCheckEdit.Location = new System.Drawing.Point(330, 186);
            this._recusantCheckEdit.Name = "_recusantCheckEdit";
            this._recusantCheckEdit.Size = new System.Drawing.Size(150, 19);
            this._recusantCheckEdit.Properties.Caption = "Отказался от льгот";
            this._recusantCheckEdit.TabIndex = 13;
            this._patientGroupBox.Controls.Add(this._recusantCheckEdit);
            // 
            // _saveButton
            // 
            this._saveButton.Location = new System.Drawing.Point(547, 222);
            this._saveButton.Name = "_saveButton";
            this._saveButton.Size = new System.Drawing.Size(75, 23);
            this._saveButton.Text = "Сохранить";
            // 
            // _closeButton
            // 
            this._closeButton.Location = new System.Drawing.Point(628, 222);
            this._closeButton.Name = "_closeButton";
            this._closeButton.Size = new System.Drawing.Size(75, 23);
            this._closeButton.Text = "Закрыть";
            // 
            // _benefitsJournal
            // 
            this._benefitsJournal.Location = new System.Drawing.Point(3, 250);
            this._benefitsJournal.Name = "_benefitsJournal";
            this._benefitsJournal.Size = new System.Drawing.Size(700, 250);
            this._benefitsJournal.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // PatientPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._benefitsJournal);
            this.Controls.Add(this._closeButton);
            this.Controls.Add(this._saveButton);
            this.Controls.Add(this._patientGroupBox);
            this.Name = "PatientPanel";
            this.Size = new System.Drawing.Size(706, 503);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.BindingSource _bindingSource;
        private System.Windows.Forms.BindingSource _organizationBindingSource;
        private System.Windows.Forms.GroupBox _patientGroupBox;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.TextEdit _lastNameTextEdit;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.TextEdit _firstNameTextEdit;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraEditors.TextEdit _secondNameTextEdit;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.DateEdit _birthDateEdit;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox _sexComboBox;
        private System.Windows.Forms.Label label6;
        private DevExpress.XtraEditors.TextEdit _snilsTextEdit;
        private System.Windows.Forms.Label label7;
        private DevExpress.XtraEditors.LookUpEdit _insuranceLookUpEdit;
        private System.Windows.Forms.Label label8;
        private DevExpress.XtraEditors.TextEdit _policySeriesTextEdit;
        private System.Windows.Forms.Label label9;
        private DevExpress.XtraEditors.TextEdit _policyNumberTextEdit;
        private System.Windows.Forms.Label label10;
        private DevExpress.XtraEditors.TextEdit _actualAddressTextEdit;
        private System.Windows.Forms.Label label11;
        private DevExpress.XtraEditors.TextEdit _registrationAddressTextEdit;
        private DevExpress.XtraEditors.CheckEdit _fromAnotherTownCheckEdit;
        private DevExpress.XtraEditors.CheckEdit _sevenNosologyCheckEdit;
        private DevExpress.XtraEditors.CheckEdit _recusantCheckEdit;
        private DevExpress.XtraEditors.SimpleButton _saveButton;
        private DevExpress.XtraEditors.SimpleButton _closeButton;
        private Client.Controls.Journal _benefitsJournal;
    }
}

