namespace Client
{
    partial class OrderEditorPanel
    {
        /// <summary> 
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.Label yearLabel;
            System.Windows.Forms.Label quarterLabel;
            System.Windows.Forms.Label budgetLabel;
            System.Windows.Forms.Label label1;
            this.components = new System.ComponentModel.Container();
            this.yearTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.orderBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.halfYearComboBox = new System.Windows.Forms.ComboBox();
            this._saveButton = new DevExpress.XtraEditors.SimpleButton();
            this._budgetLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._organizationViewBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._hcuLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            yearLabel = new System.Windows.Forms.Label();
            quarterLabel = new System.Windows.Forms.Label();
            budgetLabel = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.yearTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._organizationViewBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._hcuLookUpEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // yearLabel
            // 
            yearLabel.AutoSize = true;
            yearLabel.Location = new System.Drawing.Point(5, 33);
            yearLabel.Name = "yearLabel";
            yearLabel.Size = new System.Drawing.Size(28, 13);
            yearLabel.TabIndex = 2;
            yearLabel.Text = "Год:";
            // 
            // quarterLabel
            // 
            quarterLabel.AutoSize = true;
            quarterLabel.Location = new System.Drawing.Point(89, 32);
            quarterLabel.Name = "quarterLabel";
            quarterLabel.Size = new System.Drawing.Size(64, 13);
            quarterLabel.TabIndex = 3;
            quarterLabel.Text = "Полугодие:";
            // 
            // budgetLabel
            // 
            budgetLabel.AutoSize = true;
            budgetLabel.Location = new System.Drawing.Point(242, 32);
            budgetLabel.Name = "budgetLabel";
            budgetLabel.Size = new System.Drawing.Size(50, 13);
            budgetLabel.TabIndex = 7;
            budgetLabel.Text = "Бюджет:";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(-1, 6);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(34, 13);
            label1.TabIndex = 2;
            label1.Text = "ЛПУ:";
            // 
            // yearTextEdit
            // 
            this.yearTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.orderBindingSource, "Year", true));
            this.yearTextEdit.Location = new System.Drawing.Point(39, 30);
            this.yearTextEdit.Name = "yearTextEdit";
            this.yearTextEdit.Properties.Mask.EditMask = "\\d\\d\\d\\d";
            this.yearTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.yearTextEdit.Size = new System.Drawing.Size(44, 20);
            this.yearTextEdit.TabIndex = 3;
            // 
            // orderBindingSource
            // 
            this.orderBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Orders.Order);
            // 
            // halfYearComboBox
            // 
            this.halfYearComboBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.orderBindingSource, "HalfYear", true));
            this.halfYearComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.halfYearComboBox.FormattingEnabled = true;
            this.halfYearComboBox.Items.AddRange(new object[] {
            "1",
            "2"});
            this.halfYearComboBox.Location = new System.Drawing.Point(159, 29);
            this.halfYearComboBox.Name = "halfYearComboBox";
            this.halfYearComboBox.Size = new System.Drawing.Size(58, 21);
            this.halfYearComboBox.TabIndex = 4;
            // 
            // _saveButton
            // 
            this._saveButton.Location = new System.Drawing.Point(407, 55);
            this._saveButton.LookAndFeel.SkinName = "Lilian";
            this._saveButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._saveButton.Name = "_saveButton";
            this._saveButton.Size = new System.Drawing.Size(75, 23);
            this._saveButton.TabIndex = 6;
            this._saveButton.Text = "Создать";
            this._saveButton.Click += new System.EventHandler(this._saveButton_Click);
            // 
            // _budgetLookUpEdit
            // 
            this._budgetLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.orderBindingSource, "Budget", true));
            this._budgetLookUpEdit.Location = new System.Drawing.Point(298, 29);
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
            this._budgetLookUpEdit.TabIndex = 29;
            // 
            // _organizationViewBindingSource
            // 
            this._organizationViewBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Organizations.OrganizationView);
            // 
            // _hcuLookUpEdit
            // 
            this._hcuLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.orderBindingSource, "HcuId", true));
            this._hcuLookUpEdit.Location = new System.Drawing.Point(39, 3);
            this._hcuLookUpEdit.Name = "_hcuLookUpEdit";
            this._hcuLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._hcuLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FullName", "Наименование", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending)});
            this._hcuLookUpEdit.Properties.DataSource = this._organizationViewBindingSource;
            this._hcuLookUpEdit.Properties.DisplayMember = "FullName";
            this._hcuLookUpEdit.Properties.NullText = "";
            this._hcuLookUpEdit.Properties.ValueMember = "Id";
            this._hcuLookUpEdit.Size = new System.Drawing.Size(443, 20);
            this._hcuLookUpEdit.TabIndex = 42;
            // 
            // OrderEditorPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._hcuLookUpEdit);
            this.Controls.Add(this._budgetLookUpEdit);
            this.Controls.Add(budgetLabel);
            this.Controls.Add(this._saveButton);
            this.Controls.Add(quarterLabel);
            this.Controls.Add(this.halfYearComboBox);
            this.Controls.Add(label1);
            this.Controls.Add(yearLabel);
            this.Controls.Add(this.yearTextEdit);
            this.Name = "OrderEditorPanel";
            this.Size = new System.Drawing.Size(491, 85);
            ((System.ComponentModel.ISupportInitialize)(this.yearTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._organizationViewBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._hcuLookUpEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.BindingSource orderBindingSource;
        private DevExpress.XtraEditors.TextEdit yearTextEdit;
        private System.Windows.Forms.ComboBox halfYearComboBox;
        private DevExpress.XtraEditors.SimpleButton _saveButton;
        private DevExpress.XtraEditors.LookUpEdit _budgetLookUpEdit;
        private System.Windows.Forms.BindingSource _organizationViewBindingSource;
        private DevExpress.XtraEditors.LookUpEdit _hcuLookUpEdit;

    }
}
