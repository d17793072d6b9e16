namespace Client
{
    partial class MergePatientsPanel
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
            this.label1 = new System.Windows.Forms.Label();
            this._patientControl = new Client.Controls.PatientControl();
            this.label2 = new System.Windows.Forms.Label();
            this._delPatientControl = new Client.Controls.PatientControl();
            this._mergeButton = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // _bindingSource
            // 
            this._bindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Person.Patients.Patient);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 13);
            this.label1.Name = "label1";
            this.label1.AutoSize = true;
            this.label1.Text = "Оставить пациента";
            // 
            // _patientControl
            // 
            this._patientControl.Location = new System.Drawing.Point(150, 10);
            this._patientControl.Name = "_patientControl";
            this._patientControl.Size = new System.Drawing.Size(450, 21);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 40);
            this.label2.Name = "label2";
            this.label2.AutoSize = true;
            this.label2.Text = "Удалить двойника";
            // 
            // _delPatientControl
            // 
            this._delPatientControl.Location = new System.Drawing.Point(150, 37);
            this._delPatientControl.Name = "_delPatientControl";
            this._delPatientControl.Size = new System.Drawing.Size(450, 21);
            // 
            // _mergeButton
            // 
            this._mergeButton.Location = new System.Drawing.Point(500, 66);
            this._mergeButton.Name = "_mergeButton";
            this._mergeButton.Size = new System.Drawing.Size(100, 23);
            this._mergeButton.Text = "Объединить";
            // 
            // MergePatientsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._mergeButton);
            this.Controls.Add(this._delPatientControl);
            this.Controls.Add(this.label2);
            this.Controls.Add(this._patientControl);
            this.Controls.Add(this.label1);
            this.Name = "MergePatientsPanel";
            this.Size = new System.Drawing.Size(610, 95);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.BindingSource _bindingSource;
        private System.Windows.Forms.Label label1;
        private Client.Controls.PatientControl _patientControl;
        private System.Windows.Forms.Label label2;
        private Client.Controls.PatientControl _delPatientControl;
        private DevExpress.XtraEditors.SimpleButton _mergeButton;
    }
}

