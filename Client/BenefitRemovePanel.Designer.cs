namespace Client
{
    partial class BenefitRemovePanel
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
            this._benefitBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._benefitsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._doctorsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._cancelReasonBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this._patientControl = new Client.Controls.PatientControl();
            this.label2 = new System.Windows.Forms.Label();
            this._benefitLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.label3 = new System.Windows.Forms.Label();
            this._cancelDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.label4 = new System.Windows.Forms.Label();
            this._cancelReasonLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.label5 = new System.Windows.Forms.Label();
            this._doctorLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._removeButton = new DevExpress.XtraEditors.SimpleButton();
            this._closeButton = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // _benefitBindingSource
            // 
            this._benefitBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Benefit.Benefit);
            // 
            // _benefitsBindingSource
            // 
            this._benefitsBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Benefit.BenefitView);
            // 
            // _doctorsBindingSource
            // 
            this._doctorsBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Person.DoctorPermission);
            // 
            // _cancelReasonBindingSource
            // 
            this._cancelReasonBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Benefit.BenefitCancelReason);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 13);
            this.label1.Name = "label1";
            this.label1.AutoSize = true;
            this.label1.Text = "Пациент";
            // 
            // _patientControl
            // 
            this._patientControl.Location = new System.Drawing.Point(137, 10);
            this._patientControl.Name = "_patientControl";
            this._patientControl.Size = new System.Drawing.Size(440, 21);
            this._patientControl.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 38);
            this.label2.Name = "label2";
            this.label2.AutoSize = true;
            this.label2.Text = "Льгота";
            // 
            // _benefitLookUpEdit
            // 
            this._benefitLookUpEdit.Location = new System.Drawing.Point(137, 35);
            this._benefitLookUpEdit.Name = "_benefitLookUpEdit";
            this._benefitLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._benefitLookUpEdit.Size = new System.Drawing.Size(440, 20);
            this._benefitLookUpEdit.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("BenefitTextView", "Наименование"));
            this._benefitLookUpEdit.Properties.DataSource = this._benefitsBindingSource;
            this._benefitLookUpEdit.Properties.DisplayMember = "BenefitTextView";
            this._benefitLookUpEdit.Properties.ValueMember = "Id";
            this._benefitLookUpEdit.Properties.NullText = "";
            this._benefitLookUpEdit.Properties.ShowHeader = false;
            this._benefitLookUpEdit.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 63);
            this.label3.Name = "label3";
            this.label3.AutoSize = true;
            this.label3.Text = "Дата снятия с учета";
            // 
            // _cancelDateEdit
            // 
            this._cancelDateEdit.Location = new System.Drawing.Point(137, 60);
            this._cancelDateEdit.Name = "_cancelDateEdit";
            this._cancelDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._cancelDateEdit.Size = new System.Drawing.Size(440, 20);
            this._cancelDateEdit.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 88);
            this.label4.Name = "label4";
            this.label4.AutoSize = true;
            this.label4.Text = "Причина снятия";
            // 
            // _cancelReasonLookUpEdit
            // 
            this._cancelReasonLookUpEdit.Location = new System.Drawing.Point(137, 85);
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
            this._cancelReasonLookUpEdit.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(10, 113);
            this.label5.Name = "label5";
            this.label5.AutoSize = true;
            this.label5.Text = "Врач";
            // 
            // _doctorLookUpEdit
            // 
            this._doctorLookUpEdit.Location = new System.Drawing.Point(137, 110);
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
            this._doctorLookUpEdit.TabIndex = 4;
            // 
            // _removeButton
            // 
            this._removeButton.Location = new System.Drawing.Point(421, 138);
            this._removeButton.Name = "_removeButton";
            this._removeButton.Size = new System.Drawing.Size(75, 23);
            this._removeButton.Text = "Снять";
            // 
            // _closeButton
            // 
            this._closeButton.Location = new System.Drawing.Point(502, 138);
            this._closeButton.Name = "_closeButton";
            this._closeButton.Size = new System.Drawing.Size(75, 23);
            this._closeButton.Text = "Закрыть";
            // 
            // BenefitRemovePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._closeButton);
            this.Controls.Add(this._removeButton);
            this.Controls.Add(this._doctorLookUpEdit);
            this.Controls.Add(this.label5);
            this.Controls.Add(this._cancelReasonLookUpEdit);
            this.Controls.Add(this.label4);
            this.Controls.Add(this._cancelDateEdit);
            this.Controls.Add(this.label3);
            this.Controls.Add(this._benefitLookUpEdit);
            this.Controls.Add(this.label2);
            this.Controls.Add(this._patientControl);
            this.Controls.Add(this.label1);
            this.Name = "BenefitRemovePanel";
            this.Size = new System.Drawing.Size(585, 168);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.BindingSource _benefitBindingSource;
        private System.Windows.Forms.BindingSource _benefitsBindingSource;
        private System.Windows.Forms.BindingSource _doctorsBindingSource;
        private System.Windows.Forms.BindingSource _cancelReasonBindingSource;
        private System.Windows.Forms.Label label1;
        private Client.Controls.PatientControl _patientControl;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.LookUpEdit _benefitLookUpEdit;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraEditors.DateEdit _cancelDateEdit;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.LookUpEdit _cancelReasonLookUpEdit;
        private System.Windows.Forms.Label label5;
        private DevExpress.XtraEditors.LookUpEdit _doctorLookUpEdit;
        private DevExpress.XtraEditors.SimpleButton _removeButton;
        private DevExpress.XtraEditors.SimpleButton _closeButton;
    }
}

