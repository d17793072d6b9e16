namespace Client
{
    partial class NeoDrugJournaPanel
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
            this._searchPanel = new Client.DrugItemSearchPanel();
            this._gridControl = new DevExpress.XtraGrid.GridControl();
            this._gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this._warehouseDrugsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._positionStateBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._drugItemStateBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._positionStateLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this._drugItemStateLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this._drugCodeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._drugNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._drugDosageColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._seriesColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._expirationDateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._producerColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._countColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._priceColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._sumColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._warehouseDivisionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._documentNumberColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._invoiceDateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._contractorColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._invoicePositionStateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._drugItemStateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._buttonsPanel = new System.Windows.Forms.Panel();
            this._printButton = new DevExpress.XtraEditors.SimpleButton();
            this._closeButton = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // _searchPanel
            // 
            this._searchPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._searchPanel.Name = "_searchPanel";
            this._searchPanel.Size = new System.Drawing.Size(800, 98);
            this._searchPanel.SearchBegin += new Client.Controls.SearchEventHandler(this.SearchPanel_SearchBegin);
            // 
            // _warehouseDrugsBindingSource
            // 
            this._warehouseDrugsBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Drug.WarehouseDrugs);
            // 
            // _positionStateLookUpEdit, _drugItemStateLookUpEdit
            // 
            this._positionStateLookUpEdit.DataSource = this._positionStateBindingSource;
            this._positionStateLookUpEdit.DisplayMember = "Value";
            this._positionStateLookUpEdit.ValueMember = "Id";
            this._drugItemStateLookUpEdit.DataSource = this._drugItemStateBindingSource;
            this._drugItemStateLookUpEdit.DisplayMember = "Value";
            this._drugItemStateLookUpEdit.ValueMember = "Id";
            // 
            // _gridView
            // 
            this._drugCodeColumn.FieldName = "DrugCode";
            this._drugCodeColumn.Caption = "Код";
            this._drugCodeColumn.Width = 70;
            this._drugCodeColumn.Visible = true;
            this._drugCodeColumn.OptionsColumn.AllowEdit = false;
            this._gridView.Columns.Add(this._drugCodeColumn);
            this._drugNameColumn.FieldName = "DrugName";
            this._drugNameColumn.Caption = "Наименование";
            this._drugNameColumn.Width = 220;
            this._drugNameColumn.Visible = true;
            this._drugNameColumn.OptionsColumn.AllowEdit = false;
            this._gridView.Columns.Add(this._drugNameColumn);
            this._drugDosageColumn.FieldName = "DrugDosage";
            this._drugDosageColumn.Caption = "Дозировка";
            this._drugDosageColumn.Width = 90;
            this._drugDosageColumn.Visible = true;
            this._drugDosageColumn.OptionsColumn.AllowEdit = false;
            this._gridView.Columns.Add(this._drugDosageColumn);
            this._seriesColumn.FieldName = "Series";
            this._seriesColumn.Caption = "Серия";
            this._seriesColumn.Width = 80;
            this._seriesColumn.Visible = true;
            this._seriesColumn.OptionsColumn.AllowEdit = false;
            this._gridView.Columns.Add(this._seriesColumn);
            this._expirationDateColumn.FieldName = "ExpirationDate";
            this._expirationDateColumn.Caption = "Годен до";
            this._expirationDateColumn.Width = 80;
            this._expirationDateColumn.Visible = true;
            this._expirationDateColumn.OptionsColumn.AllowEdit = false;
            this._gridView.Columns.Add(this._expirationDateColumn);
            this._producerColumn.FieldName = "Producer";
            this._producerColumn.Caption = "Производитель";
            this._producerColumn.Width = 120;
            this._producerColumn.Visible = true;
            this._producerColumn.OptionsColumn.AllowEdit = false;
            this._gridView.Columns.Add(this._producerColumn);
            this._countColumn.FieldName = "DecimalCount";
            this._countColumn.Caption = "Количество";
            this._countColumn.Width = 80;
            this._countColumn.Visible = true;
            this._countColumn.OptionsColumn.AllowEdit = false;
            this._gridView.Columns.Add(this._countColumn);
            this._priceColumn.FieldName = "Price";
            this._priceColumn.Caption = "Цена";
            this._priceColumn.Width = 70;
            this._priceColumn.Visible = true;
            this._priceColumn.OptionsColumn.AllowEdit = false;
            this._gridView.Columns.Add(this._priceColumn);
            this._sumColumn.FieldName = "SumPrice";
            this._sumColumn.Caption = "Сумма";
            this._sumColumn.Width = 80;
            this._sumColumn.Visible = true;
            this._sumColumn.OptionsColumn.AllowEdit = false;
            this._gridView.Columns.Add(this._sumColumn);
            this._warehouseDivisionColumn.FieldName = "WarehouseDivisionName";
            this._warehouseDivisionColumn.Caption = "Отдел";
            this._warehouseDivisionColumn.Width = 100;
            this._warehouseDivisionColumn.Visible = true;
            this._warehouseDivisionColumn.OptionsColumn.AllowEdit = false;
            this._gridView.Columns.Add(this._warehouseDivisionColumn);
            this._documentNumberColumn.FieldName = "DocumentNumber";
            this._documentNumberColumn.Caption = "Накладная";
            this._documentNumberColumn.Width = 80;
            this._documentNumberColumn.Visible = true;
            this._documentNumberColumn.OptionsColumn.AllowEdit = false;
            this._gridView.Columns.Add(this._documentNumberColumn);
            this._invoiceDateColumn.FieldName = "InvoiceCreatedDate";
            this._invoiceDateColumn.Caption = "Дата накладной";
            this._invoiceDateColumn.Width = 90;
            this._invoiceDateColumn.Visible = true;
            this._invoiceDateColumn.OptionsColumn.AllowEdit = false;
            this._gridView.Columns.Add(this._invoiceDateColumn);
            this._contractorColumn.FieldName = "Contractor";
            this._contractorColumn.Caption = "Поставщик";
            this._contractorColumn.Width = 120;
            this._contractorColumn.Visible = true;
            this._contractorColumn.OptionsColumn.AllowEdit = false;
            this._gridView.Columns.Add(this._contractorColumn);
            this._invoicePositionStateColumn.FieldName = "InvoicePositionState";
            this._invoicePositionStateColumn.Caption = "Состояние позиции";
            this._invoicePositionStateColumn.Width = 110;
            this._invoicePositionStateColumn.Visible = true;
            this._invoicePositionStateColumn.ColumnEdit = this._positionStateLookUpEdit;
            this._invoicePositionStateColumn.OptionsColumn.AllowEdit = false;
            this._gridView.Columns.Add(this._invoicePositionStateColumn);
            this._drugItemStateColumn.FieldName = "DrugItemState";
            this._drugItemStateColumn.Caption = "Состояние";
            this._drugItemStateColumn.Width = 90;
            this._drugItemStateColumn.Visible = true;
            this._drugItemStateColumn.ColumnEdit = this._drugItemStateLookUpEdit;
            this._drugItemStateColumn.OptionsColumn.AllowEdit = false;
            this._gridView.Columns.Add(this._drugItemStateColumn);
            // 
            // _gridControl
            // 
            this._gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gridControl.MainView = this._gridView;
            this._gridControl.DataSource = this._warehouseDrugsBindingSource;
            this._gridControl.Name = "_gridControl";
            // 
            // _printButton
            // 
            this._printButton.Dock = System.Windows.Forms.DockStyle.Left;
            this._printButton.Name = "_printButton";
            this._printButton.Size = new System.Drawing.Size(100, 25);
            this._printButton.Text = "Печать";
            this._printButton.Click += new System.EventHandler(this.PrintButton_Click);
            // 
            // _closeButton
            // 
            this._closeButton.Dock = System.Windows.Forms.DockStyle.Right;
            this._closeButton.Name = "_closeButton";
            this._closeButton.Size = new System.Drawing.Size(100, 25);
            this._closeButton.Text = "Закрыть";
            this._closeButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // _buttonsPanel
            // 
            this._buttonsPanel.Controls.Add(this._printButton);
            this._buttonsPanel.Controls.Add(this._closeButton);
            this._buttonsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._buttonsPanel.Padding = new System.Windows.Forms.Padding(3);
            this._buttonsPanel.Size = new System.Drawing.Size(800, 32);
            // 
            // NeoDrugJournaPanel
            // 
            this.Controls.Add(this._gridControl);
            this.Controls.Add(this._buttonsPanel);
            this.Controls.Add(this._searchPanel);
            this.Name = "NeoDrugJournaPanel";
            this.Size = new System.Drawing.Size(800, 500);
            this.ResumeLayout(false);
        }

        #endregion

        private Client.DrugItemSearchPanel _searchPanel;
        private DevExpress.XtraGrid.GridControl _gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView _gridView;
        private System.Windows.Forms.BindingSource _warehouseDrugsBindingSource;
        private System.Windows.Forms.BindingSource _positionStateBindingSource;
        private System.Windows.Forms.BindingSource _drugItemStateBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _positionStateLookUpEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _drugItemStateLookUpEdit;
        private DevExpress.XtraGrid.Columns.GridColumn _drugCodeColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _drugNameColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _drugDosageColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _seriesColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _expirationDateColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _producerColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _countColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _priceColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _sumColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _warehouseDivisionColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _documentNumberColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _invoiceDateColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _contractorColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _invoicePositionStateColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _drugItemStateColumn;
        private System.Windows.Forms.Panel _buttonsPanel;
        private DevExpress.XtraEditors.SimpleButton _printButton;
        private DevExpress.XtraEditors.SimpleButton _closeButton;
    }
}
