namespace Client
{
    partial class InventoryPanel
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
            System.Windows.Forms.Panel headerPanel = new System.Windows.Forms.Panel();
            System.Windows.Forms.Label numberLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label dateLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label budgetLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label organizationLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label divisionsLabel = new System.Windows.Forms.Label();
            this._inventoryBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._inventoryPositionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._warehouseDivisionsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._producersBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._budgetBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._invoicePositionsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._hcuBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._organizationBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._docNumberTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._docDateEdit = new DevExpress.XtraEditors.DateEdit();
            this._budgetLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._organizationLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._divisionsCheckedComboBoxEdit = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this._saveButton = new DevExpress.XtraEditors.SimpleButton();
            this._requestRemainsButton = new DevExpress.XtraEditors.SimpleButton();
            this._copyCountButton = new DevExpress.XtraEditors.SimpleButton();
            this._deficitButton = new DevExpress.XtraEditors.SimpleButton();
            this._surplusButton = new DevExpress.XtraEditors.SimpleButton();
            this._printButton = new DevExpress.XtraEditors.SimpleButton();
            this._printWithoutCountButton = new DevExpress.XtraEditors.SimpleButton();
            this._closeButton = new DevExpress.XtraEditors.SimpleButton();
            this._positionsGridControl = new DevExpress.XtraGrid.GridControl();
            this._positionsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this._drugRepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this._producerRepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this._divisionRepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this._hcuRepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this._hcuColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            headerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // binding sources
            // 
            this._inventoryBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Inventory.InventoryDocument);
            this._inventoryPositionBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Inventory.InventoryPosition);
            // 
            // number, date
            // 
            numberLabel.Location = new System.Drawing.Point(5, 8);
            numberLabel.Size = new System.Drawing.Size(60, 16);
            numberLabel.Text = "Номер:";
            this._docNumberTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._inventoryBindingSource, "DocNumber", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._docNumberTextEdit.Location = new System.Drawing.Point(70, 5);
            this._docNumberTextEdit.Name = "_docNumberTextEdit";
            this._docNumberTextEdit.Properties.ReadOnly = true;
            this._docNumberTextEdit.Size = new System.Drawing.Size(100, 20);
            dateLabel.Location = new System.Drawing.Point(180, 8);
            dateLabel.Size = new System.Drawing.Size(40, 16);
            dateLabel.Text = "Дата:";
            this._docDateEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._inventoryBindingSource, "DocDate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._docDateEdit.Location = new System.Drawing.Point(225, 5);
            this._docDateEdit.Name = "_docDateEdit";
            this._docDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._docDateEdit.Size = new System.Drawing.Size(110, 20);
            // 
            // budget
            // 
            budgetLabel.Location = new System.Drawing.Point(345, 8);
            budgetLabel.Size = new System.Drawing.Size(55, 16);
            budgetLabel.Text = "Бюджет:";
            this._budgetLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._inventoryBindingSource, "Budget", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._budgetLookUpEdit.Location = new System.Drawing.Point(405, 5);
            this._budgetLookUpEdit.Name = "_budgetLookUpEdit";
            this._budgetLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._budgetLookUpEdit.Properties.DataSource = this._budgetBindingSource;
            this._budgetLookUpEdit.Properties.DisplayMember = "Value";
            this._budgetLookUpEdit.Properties.ValueMember = "Id";
            this._budgetLookUpEdit.Size = new System.Drawing.Size(150, 20);
            // 
            // organization, divisions
            // 
            organizationLabel.Location = new System.Drawing.Point(5, 36);
            organizationLabel.Size = new System.Drawing.Size(90, 16);
            organizationLabel.Text = "Организация:";
            this._organizationLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._inventoryBindingSource, "OrganizationId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._organizationLookUpEdit.Enabled = false;
            this._organizationLookUpEdit.Location = new System.Drawing.Point(100, 33);
            this._organizationLookUpEdit.Name = "_organizationLookUpEdit";
            this._organizationLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._organizationLookUpEdit.Properties.DataSource = this._organizationBindingSource;
            this._organizationLookUpEdit.Properties.DisplayMember = "FullName";
            this._organizationLookUpEdit.Properties.ValueMember = "Id";
            this._organizationLookUpEdit.Size = new System.Drawing.Size(280, 20);
            divisionsLabel.Location = new System.Drawing.Point(390, 36);
            divisionsLabel.Size = new System.Drawing.Size(55, 16);
            divisionsLabel.Text = "Отделы:";
            this._divisionsCheckedComboBoxEdit.Location = new System.Drawing.Point(450, 33);
            this._divisionsCheckedComboBoxEdit.Name = "_divisionsCheckedComboBoxEdit";
            this._divisionsCheckedComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._divisionsCheckedComboBoxEdit.Properties.DataSource = this._warehouseDivisionsBindingSource;
            this._divisionsCheckedComboBoxEdit.Properties.DisplayMember = "Name";
            this._divisionsCheckedComboBoxEdit.Properties.ValueMember = "Id";
            this._divisionsCheckedComboBoxEdit.Size = new System.Drawing.Size(200, 20);
            // 
            // buttons
            // 
            this._saveButton.Location = new System.Drawing.Point(5, 61);
            this._saveButton.Name = "_saveButton";
            this._saveButton.Size = new System.Drawing.Size(85, 23);
            this._saveButton.Text = "Сохранить";
            this._saveButton.Click += new System.EventHandler(this._saveButton_Click);
            this._requestRemainsButton.Location = new System.Drawing.Point(95, 61);
            this._requestRemainsButton.Name = "_requestRemainsButton";
            this._requestRemainsButton.Size = new System.Drawing.Size(120, 23);
            this._requestRemainsButton.Text = "Заполнить остатками";
            this._requestRemainsButton.Click += new System.EventHandler(this._requestRemainsButton_Click);
            this._copyCountButton.Location = new System.Drawing.Point(220, 61);
            this._copyCountButton.Name = "_copyCountButton";
            this._copyCountButton.Size = new System.Drawing.Size(120, 23);
            this._copyCountButton.Text = "Копировать количество";
            this._copyCountButton.Click += new System.EventHandler(this._copyCountButton_Click);
            this._deficitButton.Location = new System.Drawing.Point(345, 61);
            this._deficitButton.Name = "_deficitButton";
            this._deficitButton.Size = new System.Drawing.Size(120, 23);
            this._deficitButton.Text = "Списать недостачу";
            this._deficitButton.Click += new System.EventHandler(this._deficitButton_Click);
            this._surplusButton.Location = new System.Drawing.Point(470, 61);
            this._surplusButton.Name = "_surplusButton";
            this._surplusButton.Size = new System.Drawing.Size(130, 23);
            this._surplusButton.Text = "Оприходовать излишки";
            this._surplusButton.Click += new System.EventHandler(this._surplusButton_Click);
            this._printButton.Location = new System.Drawing.Point(605, 61);
            this._printButton.Name = "_printButton";
            this._printButton.Size = new System.Drawing.Size(70, 23);
            this._printButton.Text = "Печать";
            this._printButton.Click += new System.EventHandler(this._printButton_Click);
            this._printWithoutCountButton.Location = new System.Drawing.Point(680, 61);
            this._printWithoutCountButton.Name = "_printWithoutCountButton";
            this._printWithoutCountButton.Size = new System.Drawing.Size(130, 23);
            this._printWithoutCountButton.Text = "Печать без количества";
            this._printWithoutCountButton.Click += new System.EventHandler(this._printWithoutCountButton_Click);
            this._closeButton.Location = new System.Drawing.Point(815, 61);
            this._closeButton.Name = "_closeButton";
            this._closeButton.Size = new System.Drawing.Size(70, 23);
            this._closeButton.Text = "Закрыть";
            this._closeButton.Click += new System.EventHandler(this._closeButton_Click);
            // 
            // headerPanel
            // 
            headerPanel.Controls.Add(numberLabel);
            headerPanel.Controls.Add(this._docNumberTextEdit);
            headerPanel.Controls.Add(dateLabel);
            headerPanel.Controls.Add(this._docDateEdit);
            headerPanel.Controls.Add(budgetLabel);
            headerPanel.Controls.Add(this._budgetLookUpEdit);
            headerPanel.Controls.Add(organizationLabel);
            headerPanel.Controls.Add(this._organizationLookUpEdit);
            headerPanel.Controls.Add(divisionsLabel);
            headerPanel.Controls.Add(this._divisionsCheckedComboBoxEdit);
            headerPanel.Controls.Add(this._saveButton);
            headerPanel.Controls.Add(this._requestRemainsButton);
            headerPanel.Controls.Add(this._copyCountButton);
            headerPanel.Controls.Add(this._deficitButton);
            headerPanel.Controls.Add(this._surplusButton);
            headerPanel.Controls.Add(this._printButton);
            headerPanel.Controls.Add(this._printWithoutCountButton);
            headerPanel.Controls.Add(this._closeButton);
            headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            headerPanel.Size = new System.Drawing.Size(900, 90);
            // 
            // repository items
            // 
            this._drugRepositoryItem.DataSource = this._invoicePositionsBindingSource;
            this._drugRepositoryItem.DisplayMember = "Name";
            this._drugRepositoryItem.ValueMember = "InvoicePositionId";
            this._producerRepositoryItem.DataSource = this._producersBindingSource;
            this._producerRepositoryItem.DisplayMember = "FullName";
            this._producerRepositoryItem.ValueMember = "Id";
            this._divisionRepositoryItem.DataSource = this._warehouseDivisionsBindingSource;
            this._divisionRepositoryItem.DisplayMember = "Name";
            this._divisionRepositoryItem.ValueMember = "Id";
            this._hcuRepositoryItem.DataSource = this._hcuBindingSource;
            this._hcuRepositoryItem.DisplayMember = "FullName";
            this._hcuRepositoryItem.ValueMember = "Id";
            // 
            // _positionsGridView
            // 
            this._hcuColumn.FieldName = "HcuId";
            this._hcuColumn.Caption = "ЛПУ";
            this._hcuColumn.Width = 150;
            this._hcuColumn.ColumnEdit = this._hcuRepositoryItem;
            this._hcuColumn.OptionsColumn.AllowEdit = false;
            this._positionsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "InvoicePositionId", Caption = "Препарат", Width = 220, ColumnEdit = this._drugRepositoryItem },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "ProducerId", Caption = "Производитель", Width = 140, ColumnEdit = this._producerRepositoryItem },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "ExpirationDate", Caption = "Срок годности", Width = 90 },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "WarehouseDivisionId", Caption = "Отдел", Width = 110, ColumnEdit = this._divisionRepositoryItem },
            this._hcuColumn,
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "ExpectedCount", Caption = "По учету", Width = 80 },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "RealCount", Caption = "Фактически", Width = 80 },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "Difference", Caption = "Разница", Width = 80 }});
            foreach (DevExpress.XtraGrid.Columns.GridColumn column in this._positionsGridView.Columns)
                column.OptionsColumn.AllowEdit = column.FieldName == "RealCount";
            // 
            // _positionsGridControl
            // 
            this._positionsGridControl.DataSource = this._inventoryPositionBindingSource;
            this._positionsGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._positionsGridControl.MainView = this._positionsGridView;
            this._positionsGridControl.Name = "_positionsGridControl";
            // 
            // InventoryPanel
            // 
            this.Controls.Add(this._positionsGridControl);
            this.Controls.Add(headerPanel);
            this.Name = "InventoryPanel";
            this.Size = new System.Drawing.Size(900, 450);
            headerPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.BindingSource _inventoryBindingSource;
        private System.Windows.Forms.BindingSource _inventoryPositionBindingSource;
        private System.Windows.Forms.BindingSource _warehouseDivisionsBindingSource;
        private System.Windows.Forms.BindingSource _producersBindingSource;
        private System.Windows.Forms.BindingSource _budgetBindingSource;
        private System.Windows.Forms.BindingSource _invoicePositionsBindingSource;
        private System.Windows.Forms.BindingSource _hcuBindingSource;
        private System.Windows.Forms.BindingSource _organizationBindingSource;
        private DevExpress.XtraEditors.TextEdit _docNumberTextEdit;
        private DevExpress.XtraEditors.DateEdit _docDateEdit;
        private DevExpress.XtraEditors.LookUpEdit _budgetLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit _organizationLookUpEdit;
        private DevExpress.XtraEditors.CheckedComboBoxEdit _divisionsCheckedComboBoxEdit;
        private DevExpress.XtraEditors.SimpleButton _saveButton;
        private DevExpress.XtraEditors.SimpleButton _requestRemainsButton;
        private DevExpress.XtraEditors.SimpleButton _copyCountButton;
        private DevExpress.XtraEditors.SimpleButton _deficitButton;
        private DevExpress.XtraEditors.SimpleButton _surplusButton;
        private DevExpress.XtraEditors.SimpleButton _printButton;
        private DevExpress.XtraEditors.SimpleButton _printWithoutCountButton;
        private DevExpress.XtraEditors.SimpleButton _closeButton;
        private DevExpress.XtraGrid.GridControl _positionsGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView _positionsGridView;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _drugRepositoryItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _producerRepositoryItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _divisionRepositoryItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _hcuRepositoryItem;
        private DevExpress.XtraGrid.Columns.GridColumn _hcuColumn;
    }
}
