namespace Client
{
    partial class InvoiceMovePanel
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
            this._invoiceBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._warehouseDrugsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._warehouseDivisionsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._drugsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._producersBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._budgetBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._headerPanel = new System.Windows.Forms.FlowLayoutPanel();
            this._numberLabel = new System.Windows.Forms.Label();
            this._numberTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._dateLabel = new System.Windows.Forms.Label();
            this._docDate = new Client.Controls.MaskDateEdit();
            this._budgetLabel = new System.Windows.Forms.Label();
            this._budgetLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._acceptDateLabel = new System.Windows.Forms.Label();
            this._acceptDate = new Client.Controls.MaskDateEdit();
            this._drugsGrid = new System.Windows.Forms.DataGridView();
            this._buttonsPanel = new System.Windows.Forms.FlowLayoutPanel();
            this._saveButton = new DevExpress.XtraEditors.SimpleButton();
            this._printButton = new DevExpress.XtraEditors.SimpleButton();
            this._acceptButton = new DevExpress.XtraEditors.SimpleButton();
            this._deleteButton = new DevExpress.XtraEditors.SimpleButton();
            this._closeButton = new DevExpress.XtraEditors.SimpleButton();
            this._progressPanel = new Client.Controls.ProgressPanel();
            this._drugCodeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._drugCodeColumn.DataPropertyName = "DrugCode";
            this._drugCodeColumn.HeaderText = "Код";
            this._drugCodeColumn.Name = "_drugCodeColumn";
            this._drugCodeColumn.ReadOnly = true;
            this._drugCodeColumn.Width = 60;
            this._drugNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._drugNameColumn.DataPropertyName = "DrugName";
            this._drugNameColumn.HeaderText = "Препарат";
            this._drugNameColumn.Name = "_drugNameColumn";
            this._drugNameColumn.ReadOnly = true;
            this._drugNameColumn.Width = 220;
            this._drugDosageColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._drugDosageColumn.DataPropertyName = "DrugDosage";
            this._drugDosageColumn.HeaderText = "Дозировка";
            this._drugDosageColumn.Name = "_drugDosageColumn";
            this._drugDosageColumn.ReadOnly = true;
            this._drugDosageColumn.Width = 100;
            this._seriesColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._seriesColumn.DataPropertyName = "Series";
            this._seriesColumn.HeaderText = "Серия";
            this._seriesColumn.Name = "_seriesColumn";
            this._seriesColumn.ReadOnly = true;
            this._seriesColumn.Width = 80;
            this._producerColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._producerColumn.DataPropertyName = "Producer";
            this._producerColumn.HeaderText = "Производитель";
            this._producerColumn.Name = "_producerColumn";
            this._producerColumn.ReadOnly = true;
            this._producerColumn.Width = 140;
            this._expirationDateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._expirationDateColumn.DataPropertyName = "ExpirationDate";
            this._expirationDateColumn.HeaderText = "Срок годности";
            this._expirationDateColumn.Name = "_expirationDateColumn";
            this._expirationDateColumn.ReadOnly = true;
            this._expirationDateColumn.Width = 90;
            this._warehouseDivisionNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._warehouseDivisionNameColumn.DataPropertyName = "WarehouseDivisionName";
            this._warehouseDivisionNameColumn.HeaderText = "Отдел";
            this._warehouseDivisionNameColumn.Name = "_warehouseDivisionNameColumn";
            this._warehouseDivisionNameColumn.ReadOnly = true;
            this._warehouseDivisionNameColumn.Width = 100;
            this._priceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._priceColumn.DataPropertyName = "Price";
            this._priceColumn.HeaderText = "Цена";
            this._priceColumn.Name = "_priceColumn";
            this._priceColumn.ReadOnly = true;
            this._priceColumn.Width = 70;
            this._decimalCountColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._decimalCountColumn.DataPropertyName = "DecimalCount";
            this._decimalCountColumn.HeaderText = "Количество";
            this._decimalCountColumn.Name = "_decimalCountColumn";
            this._decimalCountColumn.ReadOnly = false;
            this._decimalCountColumn.Width = 80;
            ((System.ComponentModel.ISupportInitialize)(this._invoiceBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._warehouseDrugsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._drugsGrid)).BeginInit();
            this._headerPanel.SuspendLayout();
            this._buttonsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _headerPanel
            // 
            this._headerPanel.AutoSize = true;
            this._headerPanel.Controls.Add(this._numberLabel);
            this._headerPanel.Controls.Add(this._numberTextEdit);
            this._headerPanel.Controls.Add(this._dateLabel);
            this._headerPanel.Controls.Add(this._docDate);
            this._headerPanel.Controls.Add(this._budgetLabel);
            this._headerPanel.Controls.Add(this._budgetLookUpEdit);
            this._headerPanel.Controls.Add(this._acceptDateLabel);
            this._headerPanel.Controls.Add(this._acceptDate);
            this._headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._headerPanel.Name = "_headerPanel";
            this._headerPanel.Padding = new System.Windows.Forms.Padding(3);
            // 
            // _numberLabel
            // 
            this._numberLabel.AutoSize = true;
            this._numberLabel.Margin = new System.Windows.Forms.Padding(6, 6, 0, 0);
            this._numberLabel.Name = "_numberLabel";
            this._numberLabel.Text = "Накладная №";
            // 
            // _numberTextEdit
            // 
            this._numberTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._invoiceBindingSource, "DocNumber", true));
            this._numberTextEdit.Name = "_numberTextEdit";
            this._numberTextEdit.Size = new System.Drawing.Size(100, 20);
            this._numberTextEdit.EditValueChanged += new System.EventHandler(this.OnValueChanged);
            // 
            // _dateLabel
            // 
            this._dateLabel.AutoSize = true;
            this._dateLabel.Margin = new System.Windows.Forms.Padding(6, 6, 0, 0);
            this._dateLabel.Name = "_dateLabel";
            this._dateLabel.Text = "от";
            // 
            // _docDate
            // 
            this._docDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._invoiceBindingSource, "DocDate", true));
            this._docDate.Name = "_docDate";
            this._docDate.Size = new System.Drawing.Size(100, 20);
            this._docDate.EditValueChanged += new System.EventHandler(this.OnValueChanged);
            // 
            // _budgetLabel
            // 
            this._budgetLabel.AutoSize = true;
            this._budgetLabel.Margin = new System.Windows.Forms.Padding(6, 6, 0, 0);
            this._budgetLabel.Name = "_budgetLabel";
            this._budgetLabel.Text = "Бюджет";
            // 
            // _budgetLookUpEdit
            // 
            this._budgetLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._invoiceBindingSource, "Budget", true));
            this._budgetLookUpEdit.Name = "_budgetLookUpEdit";
            this._budgetLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._budgetLookUpEdit.Properties.DataSource = this._budgetBindingSource;
            this._budgetLookUpEdit.Properties.DisplayMember = "Value";
            this._budgetLookUpEdit.Properties.ValueMember = "Id";
            this._budgetLookUpEdit.Size = new System.Drawing.Size(120, 20);
            this._budgetLookUpEdit.EditValueChanged += new System.EventHandler(this.OnValueChanged);
            // 
            // _acceptDateLabel
            // 
            this._acceptDateLabel.AutoSize = true;
            this._acceptDateLabel.Margin = new System.Windows.Forms.Padding(6, 6, 0, 0);
            this._acceptDateLabel.Name = "_acceptDateLabel";
            this._acceptDateLabel.Text = "Дата приема";
            this._acceptDateLabel.Visible = false;
            // 
            // _acceptDate
            // 
            this._acceptDate.Name = "_acceptDate";
            this._acceptDate.Size = new System.Drawing.Size(100, 20);
            this._acceptDate.Visible = false;
            // 
            // _drugsGrid
            // 
            this._drugsGrid.AllowUserToAddRows = false;
            this._drugsGrid.AutoGenerateColumns = false;
            this._drugsGrid.BackgroundColor = System.Drawing.SystemColors.Window;
            this._drugsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._drugCodeColumn,
            this._drugNameColumn,
            this._drugDosageColumn,
            this._seriesColumn,
            this._producerColumn,
            this._expirationDateColumn,
            this._warehouseDivisionNameColumn,
            this._priceColumn,
            this._decimalCountColumn});
            this._drugsGrid.DataSource = this._warehouseDrugsBindingSource;
            this._drugsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this._drugsGrid.Name = "_drugsGrid";
            this._drugsGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DrugsGrid_CellValueChanged);
            this._drugsGrid.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DrugsGrid_DataError);
            this._drugsGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DrugsGrid_CellFormatting);
            // 
            // _buttonsPanel
            // 
            this._buttonsPanel.AutoSize = true;
            this._buttonsPanel.Controls.Add(this._saveButton);
            this._buttonsPanel.Controls.Add(this._printButton);
            this._buttonsPanel.Controls.Add(this._acceptButton);
            this._buttonsPanel.Controls.Add(this._deleteButton);
            this._buttonsPanel.Controls.Add(this._closeButton);
            this._buttonsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._buttonsPanel.Name = "_buttonsPanel";
            // 
            // _saveButton
            // 
            this._saveButton.Name = "_saveButton";
            this._saveButton.Size = new System.Drawing.Size(90, 23);
            this._saveButton.Text = "Сохранить";
            this._saveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // _printButton
            // 
            this._printButton.Name = "_printButton";
            this._printButton.Size = new System.Drawing.Size(90, 23);
            this._printButton.Text = "Печать";
            this._printButton.Click += new System.EventHandler(this.PrintButton_Click);
            // 
            // _acceptButton
            // 
            this._acceptButton.Name = "_acceptButton";
            this._acceptButton.Size = new System.Drawing.Size(90, 23);
            this._acceptButton.Text = "Принять";
            this._acceptButton.Visible = false;
            this._acceptButton.Click += new System.EventHandler(this.AcceptButton_Click);
            // 
            // _deleteButton
            // 
            this._deleteButton.Name = "_deleteButton";
            this._deleteButton.Size = new System.Drawing.Size(90, 23);
            this._deleteButton.Text = "Удалить";
            this._deleteButton.Visible = false;
            this._deleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
            // 
            // _closeButton
            // 
            this._closeButton.Name = "_closeButton";
            this._closeButton.Size = new System.Drawing.Size(90, 23);
            this._closeButton.Text = "Закрыть";
            this._closeButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // _progressPanel
            // 
            this._progressPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._progressPanel.Name = "_progressPanel";
            this._progressPanel.Visible = false;
            // 
            // InvoiceMovePanel
            // 
            this.Controls.Add(this._drugsGrid);
            this.Controls.Add(this._progressPanel);
            this.Controls.Add(this._headerPanel);
            this.Controls.Add(this._buttonsPanel);
            this.Name = "InvoiceMovePanel";
            this.Size = new System.Drawing.Size(900, 500);
            ((System.ComponentModel.ISupportInitialize)(this._invoiceBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._warehouseDrugsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._drugsGrid)).EndInit();
            this._headerPanel.ResumeLayout(false);
            this._headerPanel.PerformLayout();
            this._buttonsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        protected System.Windows.Forms.BindingSource _invoiceBindingSource;
        private System.Windows.Forms.BindingSource _warehouseDrugsBindingSource;
        private System.Windows.Forms.BindingSource _warehouseDivisionsBindingSource;
        private System.Windows.Forms.BindingSource _drugsBindingSource;
        private System.Windows.Forms.BindingSource _producersBindingSource;
        private System.Windows.Forms.BindingSource _budgetBindingSource;
        private System.Windows.Forms.FlowLayoutPanel _headerPanel;
        private System.Windows.Forms.Label _numberLabel;
        private DevExpress.XtraEditors.TextEdit _numberTextEdit;
        private System.Windows.Forms.Label _dateLabel;
        private Client.Controls.MaskDateEdit _docDate;
        private System.Windows.Forms.Label _budgetLabel;
        private DevExpress.XtraEditors.LookUpEdit _budgetLookUpEdit;
        private System.Windows.Forms.Label _acceptDateLabel;
        protected Client.Controls.MaskDateEdit _acceptDate;
        protected System.Windows.Forms.DataGridView _drugsGrid;
        private System.Windows.Forms.FlowLayoutPanel _buttonsPanel;
        private DevExpress.XtraEditors.SimpleButton _saveButton;
        private DevExpress.XtraEditors.SimpleButton _printButton;
        private DevExpress.XtraEditors.SimpleButton _acceptButton;
        private DevExpress.XtraEditors.SimpleButton _deleteButton;
        private DevExpress.XtraEditors.SimpleButton _closeButton;
        private Client.Controls.ProgressPanel _progressPanel;
        private System.Windows.Forms.DataGridViewTextBoxColumn _drugCodeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn _drugNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn _drugDosageColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn _seriesColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn _producerColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn _expirationDateColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn _warehouseDivisionNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn _priceColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn _decimalCountColumn;
    }
}
