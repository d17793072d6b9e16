namespace Client
{
    partial class DocumentSearchPanel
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._budgetLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._budgetBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label9 = new System.Windows.Forms.Label();
            this._facturaNumberTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._writeOutInterval = new Client.Controls.IntervalDateTime();
            this._documentNumberTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._docTypeLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._documentTypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._searchButton = new DevExpress.XtraEditors.SimpleButton();
            this._hcuLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._organizationViewBindingSource = new System.Windows.Forms.BindingSource(this.components);
            System.Windows.Forms.Label documentNumberLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label createdDateLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label docTypeLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label organizationLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label facturaNumberLabel = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._budgetLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._facturaNumberTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._documentNumberTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._docTypeLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._documentTypeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._hcuLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._organizationViewBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // documentNumberLabel
            // 
            documentNumberLabel.AutoSize = true;
            documentNumberLabel.Location = new System.Drawing.Point(406, 22);
            documentNumberLabel.Name = "documentNumberLabel";
            documentNumberLabel.Size = new System.Drawing.Size(98, 13);
            documentNumberLabel.TabIndex = 0;
            documentNumberLabel.Text = "Номер документа";
            // 
            // createdDateLabel
            // 
            createdDateLabel.AutoSize = true;
            createdDateLabel.Location = new System.Drawing.Point(13, 73);
            createdDateLabel.Name = "createdDateLabel";
            createdDateLabel.Size = new System.Drawing.Size(84, 13);
            createdDateLabel.TabIndex = 2;
            createdDateLabel.Text = "Дата создания";
            // 
            // docTypeLabel
            // 
            docTypeLabel.AutoSize = true;
            docTypeLabel.Location = new System.Drawing.Point(13, 48);
            docTypeLabel.Name = "label1";
            docTypeLabel.Size = new System.Drawing.Size(83, 13);
            docTypeLabel.TabIndex = 5;
            docTypeLabel.Text = "Вид документа";
            // 
            // organizationLabel
            // 
            organizationLabel.AutoSize = true;
            organizationLabel.Location = new System.Drawing.Point(16, 14);
            organizationLabel.Name = "label2";
            organizationLabel.Size = new System.Drawing.Size(77, 13);
            organizationLabel.TabIndex = 35;
            organizationLabel.Text = "Организация:";
            // 
            // facturaNumberLabel
            // 
            facturaNumberLabel.AutoSize = true;
            facturaNumberLabel.Location = new System.Drawing.Point(406, 48);
            facturaNumberLabel.Name = "label4";
            facturaNumberLabel.Size = new System.Drawing.Size(113, 13);
            facturaNumberLabel.TabIndex = 34;
            facturaNumberLabel.Text = "Номер счет-фактуры";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(facturaNumberLabel);
            this.groupBox1.Controls.Add(this._budgetLookUpEdit);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this._facturaNumberTextEdit);
            this.groupBox1.Controls.Add(this._writeOutInterval);
            this.groupBox1.Controls.Add(createdDateLabel);
            this.groupBox1.Controls.Add(documentNumberLabel);
            this.groupBox1.Controls.Add(this._documentNumberTextEdit);
            this.groupBox1.Controls.Add(this._docTypeLookUpEdit);
            this.groupBox1.Controls.Add(docTypeLabel);
            this.groupBox1.Location = new System.Drawing.Point(3, 37);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(629, 115);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Поля для поиска документов";
            // 
            // _budgetLookUpEdit
            // 
            this._budgetLookUpEdit.Location = new System.Drawing.Point(97, 19);
            this._budgetLookUpEdit.Name = "_budgetLookUpEdit";
            this._budgetLookUpEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.WhiteSmoke;
            this._budgetLookUpEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this._budgetLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._budgetLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Наименование", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this._budgetLookUpEdit.Properties.DataSource = this._budgetBindingSource;
            this._budgetLookUpEdit.Properties.DisplayMember = "Value";
            this._budgetLookUpEdit.Properties.DropDownRows = 2;
            this._budgetLookUpEdit.Properties.HeaderClickMode = DevExpress.XtraEditors.Controls.HeaderClickMode.AutoSearch;
            this._budgetLookUpEdit.Properties.NullText = "";
            this._budgetLookUpEdit.Properties.ShowFooter = false;
            this._budgetLookUpEdit.Properties.ShowHeader = false;
            this._budgetLookUpEdit.Properties.ValueMember = "Id";
            this._budgetLookUpEdit.Size = new System.Drawing.Size(294, 20);
            this._budgetLookUpEdit.TabIndex = 0;
            this._budgetLookUpEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this._budgetLookUpEdit_KeyUp);
            // 
            // _budgetBindingSource
            // 
            this._budgetBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.ConstRefs.ByteRef);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(13, 22);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(47, 13);
            this.label9.TabIndex = 33;
            this.label9.Text = "Бюджет";
            // 
            // _facturaNumberTextEdit
            // 
            this._facturaNumberTextEdit.Location = new System.Drawing.Point(523, 45);
            this._facturaNumberTextEdit.Name = "_facturaNumberTextEdit";
            this._facturaNumberTextEdit.Size = new System.Drawing.Size(100, 20);
            this._facturaNumberTextEdit.TabIndex = 3;
            // 
            // _writeOutInterval
            // 
            this._writeOutInterval.Date = null;
            this._writeOutInterval.EndDate = null;
            this._writeOutInterval.FixedState = false;
            this._writeOutInterval.IsInterval = false;
            this._writeOutInterval.Location = new System.Drawing.Point(95, 69);
            this._writeOutInterval.Name = "_writeOutInterval";
            this._writeOutInterval.Size = new System.Drawing.Size(293, 26);
            this._writeOutInterval.TabIndex = 4;
            this._writeOutInterval.Tag = "\"Дата выписки\"";
            this._writeOutInterval.KeyUp += new System.Windows.Forms.KeyEventHandler(this._writeOutInterval_KeyUp);
            // 
            // _documentNumberTextEdit
            // 
            this._documentNumberTextEdit.Location = new System.Drawing.Point(523, 19);
            this._documentNumberTextEdit.Name = "_documentNumberTextEdit";
            this._documentNumberTextEdit.Size = new System.Drawing.Size(100, 20);
            this._documentNumberTextEdit.TabIndex = 2;
            this._documentNumberTextEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this._documentNumberTextEdit_KeyUp);
            // 
            // _docTypeLookUpEdit
            // 
            this._docTypeLookUpEdit.Location = new System.Drawing.Point(97, 45);
            this._docTypeLookUpEdit.Name = "lookUpEdit1";
            this._docTypeLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._docTypeLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Name1", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this._docTypeLookUpEdit.Properties.DataSource = this._documentTypeBindingSource;
            this._docTypeLookUpEdit.Properties.DisplayMember = "Value";
            this._docTypeLookUpEdit.Properties.DropDownRows = 10;
            this._docTypeLookUpEdit.Properties.ShowFooter = false;
            this._docTypeLookUpEdit.Properties.ShowHeader = false;
            this._docTypeLookUpEdit.Properties.ValueMember = "Id";
            this._docTypeLookUpEdit.Size = new System.Drawing.Size(294, 20);
            this._docTypeLookUpEdit.TabIndex = 1;
            this._docTypeLookUpEdit.EditValueChanged += new System.EventHandler(this._docTypeLookUpEdit_EditValueChanged);
            this._docTypeLookUpEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this._docTypeLookUpEdit_KeyUp);
            // 
            // _documentTypeBindingSource
            // 
            this._documentTypeBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.ConstRefs.ByteRef);
            // 
            // _searchButton
            // 
            this._searchButton.Location = new System.Drawing.Point(557, 158);
            this._searchButton.LookAndFeel.SkinName = "Blue";
            this._searchButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._searchButton.Name = "simpleButton1";
            this._searchButton.Size = new System.Drawing.Size(75, 23);
            this._searchButton.TabIndex = 1;
            this._searchButton.Text = "Найти";
            this._searchButton.Click += new System.EventHandler(this._searchButton_Click);
            // 
            // _hcuLookUpEdit
            // 
            this._hcuLookUpEdit.Location = new System.Drawing.Point(100, 11);
            this._hcuLookUpEdit.Name = "_hcuLookUpEdit";
            this._hcuLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Все", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null)});
            this._hcuLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FullName", "Наименование", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending)});
            this._hcuLookUpEdit.Properties.DataSource = this._organizationViewBindingSource;
            this._hcuLookUpEdit.Properties.DisplayMember = "FullName";
            this._hcuLookUpEdit.Properties.ValueMember = "Id";
            this._hcuLookUpEdit.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this._hcuLookUpEdit_Properties_ButtonClick);
            this._hcuLookUpEdit.Size = new System.Drawing.Size(526, 20);
            this._hcuLookUpEdit.TabIndex = 0;
            // 
            // _organizationViewBindingSource
            // 
            this._organizationViewBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Organizations.OrganizationView);
            // 
            // DocumentSearchPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._hcuLookUpEdit);
            this.Controls.Add(organizationLabel);
            this.Controls.Add(this._searchButton);
            this.Controls.Add(this.groupBox1);
            this.Name = "InvoiceCWSearchPanel";
            this.Size = new System.Drawing.Size(638, 187);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._budgetLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._facturaNumberTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._documentNumberTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._docTypeLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._documentTypeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._hcuLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._organizationViewBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraEditors.SimpleButton _searchButton;
        private DevExpress.XtraEditors.TextEdit _documentNumberTextEdit;
        private Client.Controls.IntervalDateTime _writeOutInterval;
        private DevExpress.XtraEditors.LookUpEdit _docTypeLookUpEdit;
        private System.Windows.Forms.BindingSource _documentTypeBindingSource;
        private DevExpress.XtraEditors.LookUpEdit _budgetLookUpEdit;
        private System.Windows.Forms.BindingSource _budgetBindingSource;
        private System.Windows.Forms.Label label9;
        private DevExpress.XtraEditors.LookUpEdit _hcuLookUpEdit;
        private System.Windows.Forms.BindingSource _organizationViewBindingSource;
        private DevExpress.XtraEditors.TextEdit _facturaNumberTextEdit;
    }
}
