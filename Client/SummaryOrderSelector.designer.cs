namespace Client
{
    partial class SummaryOrderSelector
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._budgetLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._saveButton = new DevExpress.XtraEditors.SimpleButton();
            this._yearTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this._halfYearComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            System.Windows.Forms.Label budgetLabel;
            System.Windows.Forms.Label quarterLabel;
            System.Windows.Forms.Label yearLabel;
            budgetLabel = new System.Windows.Forms.Label();
            quarterLabel = new System.Windows.Forms.Label();
            yearLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this._budgetLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._yearTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._halfYearComboBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // budgetLabel
            // 
            budgetLabel.AutoSize = true;
            budgetLabel.Location = new System.Drawing.Point(247, 14);
            budgetLabel.Name = "budgetLabel";
            budgetLabel.Size = new System.Drawing.Size(53, 13);
            budgetLabel.TabIndex = 35;
            budgetLabel.Text = "Бюджет:";
            // 
            // quarterLabel
            // 
            quarterLabel.AutoSize = true;
            quarterLabel.Location = new System.Drawing.Point(94, 14);
            quarterLabel.Name = "quarterLabel";
            quarterLabel.Size = new System.Drawing.Size(66, 13);
            quarterLabel.TabIndex = 32;
            quarterLabel.Text = "Полугодие:";
            // 
            // yearLabel
            // 
            yearLabel.AutoSize = true;
            yearLabel.Location = new System.Drawing.Point(10, 15);
            yearLabel.Name = "yearLabel";
            yearLabel.Size = new System.Drawing.Size(30, 13);
            yearLabel.TabIndex = 30;
            yearLabel.Text = "Год:";
            // 
            // _budgetLookUpEdit
            // 
            this._budgetLookUpEdit.Location = new System.Drawing.Point(303, 12);
            this._budgetLookUpEdit.Name = "_budgetLookUpEdit";
            this._budgetLookUpEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.WhiteSmoke;
            this._budgetLookUpEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this._budgetLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._budgetLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Наименование")});
            this._budgetLookUpEdit.Properties.DisplayMember = "Value";
            this._budgetLookUpEdit.Properties.DropDownRows = 2;
            this._budgetLookUpEdit.Properties.HeaderClickMode = DevExpress.XtraEditors.Controls.HeaderClickMode.AutoSearch;
            this._budgetLookUpEdit.Properties.NullText = "";
            this._budgetLookUpEdit.Properties.ShowFooter = false;
            this._budgetLookUpEdit.Properties.ShowHeader = false;
            this._budgetLookUpEdit.Properties.ValueMember = "Id";
            this._budgetLookUpEdit.Size = new System.Drawing.Size(183, 20);
            this._budgetLookUpEdit.TabIndex = 2;
            // 
            // _saveButton
            // 
            this._saveButton.Location = new System.Drawing.Point(330, 37);
            this._saveButton.LookAndFeel.SkinName = "Lilian";
            this._saveButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._saveButton.Name = "_saveButton";
            this._saveButton.Size = new System.Drawing.Size(75, 23);
            this._saveButton.TabIndex = 3;
            this._saveButton.Text = "Ок";
            this._saveButton.Click += new System.EventHandler(this._saveButton_Click);
            // 
            // _yearTextEdit
            // 
            this._yearTextEdit.Location = new System.Drawing.Point(44, 12);
            this._yearTextEdit.Name = "_yearTextEdit";
            this._yearTextEdit.Properties.Mask.EditMask = "\\d\\d\\d\\d";
            this._yearTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this._yearTextEdit.Size = new System.Drawing.Size(44, 20);
            this._yearTextEdit.TabIndex = 0;
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(411, 37);
            this.simpleButton1.LookAndFeel.SkinName = "Lilian";
            this.simpleButton1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(75, 23);
            this.simpleButton1.TabIndex = 4;
            this.simpleButton1.Text = "Отмена";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // _halfYearComboBox
            // 
            this._halfYearComboBox.Location = new System.Drawing.Point(164, 12);
            this._halfYearComboBox.Name = "_halfYearComboBox";
            this._halfYearComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._halfYearComboBox.Properties.Items.AddRange(new object[] {
            "1",
            "2"});
            this._halfYearComboBox.Size = new System.Drawing.Size(58, 20);
            this._halfYearComboBox.TabIndex = 1;
            // 
            // SummaryOrderSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(498, 72);
            this.Controls.Add(this._halfYearComboBox);
            this.Controls.Add(this._budgetLookUpEdit);
            this.Controls.Add(budgetLabel);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this._saveButton);
            this.Controls.Add(quarterLabel);
            this.Controls.Add(yearLabel);
            this.Controls.Add(this._yearTextEdit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SummaryOrderSelector";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Выбирите полугодие, год и бюджет";
            ((System.ComponentModel.ISupportInitialize)(this._budgetLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._yearTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._halfYearComboBox.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LookUpEdit _budgetLookUpEdit;
        private DevExpress.XtraEditors.SimpleButton _saveButton;
        private DevExpress.XtraEditors.TextEdit _yearTextEdit;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.ComboBoxEdit _halfYearComboBox;
    }
}
