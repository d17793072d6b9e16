namespace Client
{
    partial class PatientFuzzySearchPanel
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
            this._searchButton = new DevExpress.XtraEditors.SimpleButton();
            this._fioTextBox = new DevExpress.XtraEditors.TextEdit();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this._fioTextBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _searchButton
            // 
            this._searchButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._searchButton.Location = new System.Drawing.Point(527, 50);
            this._searchButton.LookAndFeel.SkinName = "Blue";
            this._searchButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._searchButton.Name = "_searchButton";
            this._searchButton.Size = new System.Drawing.Size(75, 23);
            this._searchButton.TabIndex = 2;
            this._searchButton.Text = "Найти";
            this._searchButton.Click += new System.EventHandler(this._searchButton_Click);
            // 
            // _fioTextBox
            // 
            this._fioTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this._fioTextBox.Location = new System.Drawing.Point(56, 16);
            this._fioTextBox.Name = "_fioTextBox";
            this._fioTextBox.Properties.LookAndFeel.SkinName = "Blue";
            this._fioTextBox.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this._fioTextBox.Properties.Mask.EditMask = "000-000-000 00";
            this._fioTextBox.Size = new System.Drawing.Size(546, 20);
            this._fioTextBox.TabIndex = 10;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(34, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "ФИО";
            // 
            // PatientFuzzySearchPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._fioTextBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this._searchButton);
            this.Name = "PatientFuzzySearchPanel";
            this.Size = new System.Drawing.Size(614, 82);
            ((System.ComponentModel.ISupportInitialize)(this._fioTextBox.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton _searchButton;
        private DevExpress.XtraEditors.TextEdit _fioTextBox;
        private System.Windows.Forms.Label label2;
    }
}
