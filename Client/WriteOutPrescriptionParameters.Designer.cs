namespace Client
{
    partial class WriteOutPrescriptionParameters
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
            this._budgetLabel = new System.Windows.Forms.Label();
            this._budgetLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._budgetSource = new System.Windows.Forms.BindingSource(this.components);
            this._hcuLabel = new System.Windows.Forms.Label();
            this._hcuLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._hcuSource = new System.Windows.Forms.BindingSource(this.components);
            this._periodLabel = new System.Windows.Forms.Label();
            this._interval = new Client.Controls.IntervalDateTime();
            this._searchButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this._budgetSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._hcuSource)).BeginInit();
            this.SuspendLayout();
            // 
            // _budgetLabel
            // 
            this._budgetLabel.AutoSize = true;
            this._budgetLabel.Location = new System.Drawing.Point(7, 9);
            this._budgetLabel.Name = "_budgetLabel";
            this._budgetLabel.Text = "Источник финансирования";
            // 
            // _budgetLookUpEdit
            // 
            this._budgetLookUpEdit.Location = new System.Drawing.Point(160, 6);
            this._budgetLookUpEdit.Name = "_budgetLookUpEdit";
            this._budgetLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._budgetLookUpEdit.Properties.DataSource = this._budgetSource;
            this._budgetLookUpEdit.Properties.DisplayMember = "Value";
            this._budgetLookUpEdit.Properties.ValueMember = "Id";
            this._budgetLookUpEdit.Properties.NullText = "";
            this._budgetLookUpEdit.Properties.ShowHeader = false;
            this._budgetLookUpEdit.Size = new System.Drawing.Size(200, 20);
            this._budgetLookUpEdit.TabIndex = 0;
            // 
            // _budgetSource
            // 
            this._budgetSource.DataSource = typeof(GALBERIX.DorroDex.Entities.ConstRefs.ByteRef);
            // 
            // _hcuLabel
            // 
            this._hcuLabel.AutoSize = true;
            this._hcuLabel.Location = new System.Drawing.Point(7, 35);
            this._hcuLabel.Name = "_hcuLabel";
            this._hcuLabel.Text = "ЛПУ";
            // 
            // _hcuLookUpEdit
            // 
            this._hcuLookUpEdit.Location = new System.Drawing.Point(160, 32);
            this._hcuLookUpEdit.Name = "_hcuLookUpEdit";
            this._hcuLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._hcuLookUpEdit.Properties.DataSource = this._hcuSource;
            this._hcuLookUpEdit.Properties.DisplayMember = "FullName";
            this._hcuLookUpEdit.Properties.ValueMember = "Id";
            this._hcuLookUpEdit.Properties.NullText = "";
            this._hcuLookUpEdit.Properties.ShowHeader = false;
            this._hcuLookUpEdit.Size = new System.Drawing.Size(300, 20);
            this._hcuLookUpEdit.TabIndex = 1;
            // 
            // _hcuSource
            // 
            this._hcuSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Organizations.OrganizationView);
            // 
            // _periodLabel
            // 
            this._periodLabel.AutoSize = true;
            this._periodLabel.Location = new System.Drawing.Point(7, 63);
            this._periodLabel.Name = "_periodLabel";
            this._periodLabel.Text = "Период";
            // 
            // _interval
            // 
            this._interval.FixedState = true;
            this._interval.IsInterval = true;
            this._interval.Location = new System.Drawing.Point(160, 58);
            this._interval.Name = "_interval";
            this._interval.Size = new System.Drawing.Size(293, 26);
            this._interval.TabIndex = 2;
            // 
            // _searchButton
            // 
            this._searchButton.Location = new System.Drawing.Point(480, 58);
            this._searchButton.Name = "_searchButton";
            this._searchButton.Size = new System.Drawing.Size(106, 23);
            this._searchButton.TabIndex = 3;
            this._searchButton.Text = "Построить отчет";
            this._searchButton.Click += new System.EventHandler(this._searchButton_Click);
            // 
            // WriteOutPrescriptionParameters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._budgetLabel);
            this.Controls.Add(this._budgetLookUpEdit);
            this.Controls.Add(this._hcuLabel);
            this.Controls.Add(this._hcuLookUpEdit);
            this.Controls.Add(this._periodLabel);
            this.Controls.Add(this._interval);
            this.Controls.Add(this._searchButton);
            this.Name = "WriteOutPrescriptionParameters";
            this.Size = new System.Drawing.Size(600, 90);
            ((System.ComponentModel.ISupportInitialize)(this._budgetSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._hcuSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label _budgetLabel;
        private DevExpress.XtraEditors.LookUpEdit _budgetLookUpEdit;
        private System.Windows.Forms.BindingSource _budgetSource;
        private System.Windows.Forms.Label _hcuLabel;
        private DevExpress.XtraEditors.LookUpEdit _hcuLookUpEdit;
        private System.Windows.Forms.BindingSource _hcuSource;
        private System.Windows.Forms.Label _periodLabel;
        private Client.Controls.IntervalDateTime _interval;
        private DevExpress.XtraEditors.SimpleButton _searchButton;
    }
}
