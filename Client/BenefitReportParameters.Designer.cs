namespace Client
{
    partial class BenefitReportParameters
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
            this._hcuLabel = new System.Windows.Forms.Label();
            this._hcuLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._hcuSource = new System.Windows.Forms.BindingSource(this.components);
            this._budgetLabel = new System.Windows.Forms.Label();
            this._budgetLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._budgetSource = new System.Windows.Forms.BindingSource(this.components);
            this._searchButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this._hcuSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetSource)).BeginInit();
            this.SuspendLayout();
            // 
            // _hcuLabel
            // 
            this._hcuLabel.AutoSize = true;
            this._hcuLabel.Location = new System.Drawing.Point(7, 9);
            this._hcuLabel.Name = "_hcuLabel";
            this._hcuLabel.Text = "ЛПУ";
            // 
            // _hcuLookUpEdit
            // 
            this._hcuLookUpEdit.Location = new System.Drawing.Point(80, 6);
            this._hcuLookUpEdit.Name = "_hcuLookUpEdit";
            this._hcuLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._hcuLookUpEdit.Properties.DataSource = this._hcuSource;
            this._hcuLookUpEdit.Properties.DisplayMember = "FullName";
            this._hcuLookUpEdit.Properties.ValueMember = "Id";
            this._hcuLookUpEdit.Properties.NullText = "";
            this._hcuLookUpEdit.Size = new System.Drawing.Size(300, 20);
            this._hcuLookUpEdit.TabIndex = 0;
            // 
            // _hcuSource
            // 
            this._hcuSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Organizations.OrganizationView);
            // 
            // _budgetLabel
            // 
            this._budgetLabel.AutoSize = true;
            this._budgetLabel.Location = new System.Drawing.Point(7, 35);
            this._budgetLabel.Name = "_budgetLabel";
            this._budgetLabel.Text = "Бюджет";
            // 
            // _budgetLookUpEdit
            // 
            this._budgetLookUpEdit.Location = new System.Drawing.Point(80, 32);
            this._budgetLookUpEdit.Name = "_budgetLookUpEdit";
            this._budgetLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._budgetLookUpEdit.Properties.DataSource = this._budgetSource;
            this._budgetLookUpEdit.Properties.DisplayMember = "Value";
            this._budgetLookUpEdit.Properties.ValueMember = "Id";
            this._budgetLookUpEdit.Properties.NullText = "";
            this._budgetLookUpEdit.Size = new System.Drawing.Size(200, 20);
            this._budgetLookUpEdit.TabIndex = 1;
            // 
            // _budgetSource
            // 
            this._budgetSource.DataSource = typeof(GALBERIX.DorroDex.Entities.ConstRefs.ByteRef);
            // 
            // _searchButton
            // 
            this._searchButton.Location = new System.Drawing.Point(400, 30);
            this._searchButton.Name = "_searchButton";
            this._searchButton.Size = new System.Drawing.Size(106, 23);
            this._searchButton.TabIndex = 2;
            this._searchButton.Text = "Построить отчет";
            this._searchButton.Click += new System.EventHandler(this._searchButton_Click);
            // 
            // BenefitReportParameters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._hcuLabel);
            this.Controls.Add(this._hcuLookUpEdit);
            this.Controls.Add(this._budgetLabel);
            this.Controls.Add(this._budgetLookUpEdit);
            this.Controls.Add(this._searchButton);
            this.Name = "BenefitReportParameters";
            this.Size = new System.Drawing.Size(520, 60);
            ((System.ComponentModel.ISupportInitialize)(this._hcuSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label _hcuLabel;
        private DevExpress.XtraEditors.LookUpEdit _hcuLookUpEdit;
        private System.Windows.Forms.BindingSource _hcuSource;
        private System.Windows.Forms.Label _budgetLabel;
        private DevExpress.XtraEditors.LookUpEdit _budgetLookUpEdit;
        private System.Windows.Forms.BindingSource _budgetSource;
        private DevExpress.XtraEditors.SimpleButton _searchButton;
    }
}
