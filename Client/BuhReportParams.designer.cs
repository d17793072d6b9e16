namespace Client {
    partial class BuhReportParams {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this._searchButton = new DevExpress.XtraEditors.SimpleButton();
            this._yearTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._monthComboBox = new System.Windows.Forms.ComboBox();
            System.Windows.Forms.Label yearLabel;
            System.Windows.Forms.Label label1;
            yearLabel = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this._yearTextEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // yearLabel
            // 
            yearLabel.AutoSize = true;
            yearLabel.Location = new System.Drawing.Point(163, 6);
            yearLabel.Name = "yearLabel";
            yearLabel.Size = new System.Drawing.Size(28, 13);
            yearLabel.TabIndex = 7;
            yearLabel.Text = "Год:";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(8, 5);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(43, 13);
            label1.TabIndex = 7;
            label1.Text = "Месяц:";
            // 
            // _searchButton
            // 
            this._searchButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._searchButton.Location = new System.Drawing.Point(314, 0);
            this._searchButton.LookAndFeel.SkinName = "Lilian";
            this._searchButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._searchButton.Name = "_searchButton";
            this._searchButton.Size = new System.Drawing.Size(106, 23);
            this._searchButton.TabIndex = 2;
            this._searchButton.Text = "Построить отчет";
            this._searchButton.Click += new System.EventHandler(this._searchButton_Click);
            // 
            // _yearTextEdit
            // 
            this._yearTextEdit.EditValue = 2008;
            this._yearTextEdit.Location = new System.Drawing.Point(197, 3);
            this._yearTextEdit.Name = "_yearTextEdit";
            this._yearTextEdit.Properties.Mask.EditMask = "\\d\\d\\d\\d";
            this._yearTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this._yearTextEdit.Properties.Mask.ShowPlaceHolders = false;
            this._yearTextEdit.Size = new System.Drawing.Size(54, 20);
            this._yearTextEdit.TabIndex = 8;
            // 
            // _monthComboBox
            // 
            this._monthComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._monthComboBox.FormattingEnabled = true;
            this._monthComboBox.Location = new System.Drawing.Point(57, 2);
            this._monthComboBox.Name = "_monthComboBox";
            this._monthComboBox.Size = new System.Drawing.Size(97, 21);
            this._monthComboBox.TabIndex = 9;
            // 
            // BuhReportParams
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._monthComboBox);
            this.Controls.Add(label1);
            this.Controls.Add(yearLabel);
            this.Controls.Add(this._yearTextEdit);
            this.Controls.Add(this._searchButton);
            this.Name = "BuhReportParams";
            this.Size = new System.Drawing.Size(423, 26);
            ((System.ComponentModel.ISupportInitialize)(this._yearTextEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion
        private DevExpress.XtraEditors.SimpleButton _searchButton;
        private DevExpress.XtraEditors.TextEdit _yearTextEdit;
        private System.Windows.Forms.ComboBox _monthComboBox;
    }
}
