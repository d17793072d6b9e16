namespace Client
{
    partial class PrReportByBenefitParameters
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
            this._writeOutLabel = new System.Windows.Forms.Label();
            this._writeOutInterval = new Client.Controls.IntervalDateTime();
            this._releaseLabel = new System.Windows.Forms.Label();
            this._releaseInterval = new Client.Controls.IntervalDateTime();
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
            this._hcuLookUpEdit.Size = new System.Drawing.Size(300, 20);
            this._hcuLookUpEdit.TabIndex = 1;
            // 
            // _hcuSource
            // 
            this._hcuSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Organizations.OrganizationView);
            // 
            // _writeOutLabel
            // 
            this._writeOutLabel.AutoSize = true;
            this._writeOutLabel.Location = new System.Drawing.Point(7, 63);
            this._writeOutLabel.Name = "_writeOutLabel";
            this._writeOutLabel.Text = "Период выписки";
            // 
            // _writeOutInterval
            // 
            this._writeOutInterval.FixedState = true;
            this._writeOutInterval.IsInterval = true;
            this._writeOutInterval.Location = new System.Drawing.Point(160, 58);
            this._writeOutInterval.Name = "_writeOutInterval";
            this._writeOutInterval.Size = new System.Drawing.Size(293, 26);
            this._writeOutInterval.TabIndex = 2;
            // 
            // _releaseLabel
            // 
            this._releaseLabel.AutoSize = true;
            this._releaseLabel.Location = new System.Drawing.Point(7, 95);
            this._releaseLabel.Name = "_releaseLabel";
            this._releaseLabel.Text = "Период отпуска";
            // 
            // _releaseInterval
            // 
            this._releaseInterval.FixedState = true;
            this._releaseInterval.IsInterval = true;
            this._releaseInterval.Location = new System.Drawing.Point(160, 90);
            this._releaseInterval.Name = "_releaseInterval";
            this._releaseInterval.Size = new System.Drawing.Size(293, 26);
            this._releaseInterval.TabIndex = 3;
            // 
            // _searchButton
            // 
            this._searchButton.Location = new System.Drawing.Point(480, 90);
            this._searchButton.Name = "_searchButton";
            this._searchButton.Size = new System.Drawing.Size(106, 23);
            this._searchButton.TabIndex = 4;
            this._searchButton.Text = "Построить отчет";
            this._searchButton.Click += new System.EventHandler(this._searchButton_Click);
            // 
            // PrReportByBenefitParameters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._budgetLabel);
            this.Controls.Add(this._budgetLookUpEdit);
            this.Controls.Add(this._hcuLabel);
            this.Controls.Add(this._hcuLookUpEdit);
            this.Controls.Add(this._writeOutLabel);
            this.Controls.Add(this._writeOutInterval);
            this.Controls.Add(this._releaseLabel);
            this.Controls.Add(this._releaseInterval);
            this.Controls.Add(this._searchButton);
            this.Name = "PrReportByBenefitParameters";
            this.Size = new System.Drawing.Size(600, 122);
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
        private System.Windows.Forms.Label _writeOutLabel;
        private Client.Controls.IntervalDateTime _writeOutInterval;
        private System.Windows.Forms.Label _releaseLabel;
        private Client.Controls.IntervalDateTime _releaseInterval;
        private DevExpress.XtraEditors.SimpleButton _searchButton;
    }
}
