namespace Client
{
    partial class PurchasePanel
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
            System.Windows.Forms.Label yearLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label periodLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label budgetLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label typeLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label numberLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Panel headerPanel = new System.Windows.Forms.Panel();
            this._purchaseBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._periodBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._budgetBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._purchaseTypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._drugGroupsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._contractorsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._positionsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._yearTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._periodLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._budgetLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._purchaseTypeLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._auctionNumberTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._saveButton = new DevExpress.XtraEditors.SimpleButton();
            this._printButton = new DevExpress.XtraEditors.SimpleButton();
            this._closeButton = new DevExpress.XtraEditors.SimpleButton();
            this._addPositionButton = new DevExpress.XtraEditors.SimpleButton();
            this._positionsGridControl = new DevExpress.XtraGrid.GridControl();
            this._positionsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this._drugGroupRepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this._contractorRepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            headerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // labels
            // 
            yearLabel.Location = new System.Drawing.Point(5, 8);
            yearLabel.Size = new System.Drawing.Size(60, 13);
            yearLabel.Text = "Год:";
            periodLabel.Location = new System.Drawing.Point(150, 8);
            periodLabel.Size = new System.Drawing.Size(60, 13);
            periodLabel.Text = "Период:";
            budgetLabel.Location = new System.Drawing.Point(380, 8);
            budgetLabel.Size = new System.Drawing.Size(60, 13);
            budgetLabel.Text = "Бюджет:";
            typeLabel.Location = new System.Drawing.Point(5, 36);
            typeLabel.Size = new System.Drawing.Size(80, 13);
            typeLabel.Text = "Вид закупки:";
            numberLabel.Location = new System.Drawing.Point(300, 36);
            numberLabel.Size = new System.Drawing.Size(110, 13);
            numberLabel.Text = "Номер протокола:";
            // 
            // binding sources
            // 
            this._purchaseBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Documents.Purchase.Purchase);
            this._positionsBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Documents.Purchase.PurchasePositionView);
            // 
            // _yearTextEdit
            // 
            this._yearTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._purchaseBindingSource, "Year", true));
            this._yearTextEdit.Location = new System.Drawing.Point(70, 5);
            this._yearTextEdit.Name = "_yearTextEdit";
            this._yearTextEdit.Size = new System.Drawing.Size(60, 20);
            // 
            // _periodLookUpEdit
            // 
            this._periodLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._purchaseBindingSource, "Quarter", true));
            this._periodLookUpEdit.Location = new System.Drawing.Point(215, 5);
            this._periodLookUpEdit.Name = "_periodLookUpEdit";
            this._periodLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._periodLookUpEdit.Properties.DataSource = this._periodBindingSource;
            this._periodLookUpEdit.Properties.DisplayMember = "Value";
            this._periodLookUpEdit.Properties.ValueMember = "Id";
            this._periodLookUpEdit.Properties.NullText = "";
            this._periodLookUpEdit.Size = new System.Drawing.Size(150, 20);
            // 
            // _budgetLookUpEdit
            // 
            this._budgetLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._purchaseBindingSource, "Budget", true));
            this._budgetLookUpEdit.Location = new System.Drawing.Point(445, 5);
            this._budgetLookUpEdit.Name = "_budgetLookUpEdit";
            this._budgetLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._budgetLookUpEdit.Properties.DataSource = this._budgetBindingSource;
            this._budgetLookUpEdit.Properties.DisplayMember = "Value";
            this._budgetLookUpEdit.Properties.ValueMember = "Id";
            this._budgetLookUpEdit.Properties.NullText = "";
            this._budgetLookUpEdit.Size = new System.Drawing.Size(150, 20);
            this._budgetLookUpEdit.EditValueChanged += new System.EventHandler(this._budgetLookUpEdit_EditValueChanged);
            // 
            // _purchaseTypeLookUpEdit
            // 
            this._purchaseTypeLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._purchaseBindingSource, "PurchaseTypeId", true));
            this._purchaseTypeLookUpEdit.Location = new System.Drawing.Point(90, 33);
            this._purchaseTypeLookUpEdit.Name = "_purchaseTypeLookUpEdit";
            this._purchaseTypeLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._purchaseTypeLookUpEdit.Properties.DataSource = this._purchaseTypeBindingSource;
            this._purchaseTypeLookUpEdit.Properties.DisplayMember = "Name";
            this._purchaseTypeLookUpEdit.Properties.ValueMember = "Id";
            this._purchaseTypeLookUpEdit.Properties.NullText = "";
            this._purchaseTypeLookUpEdit.Size = new System.Drawing.Size(200, 20);
            // 
            // _auctionNumberTextEdit
            // 
            this._auctionNumberTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._purchaseBindingSource, "AuctionNumber", true));
            this._auctionNumberTextEdit.Location = new System.Drawing.Point(415, 33);
            this._auctionNumberTextEdit.Name = "_auctionNumberTextEdit";
            this._auctionNumberTextEdit.Size = new System.Drawing.Size(180, 20);
            // 
            // buttons
            // 
            this._saveButton.Location = new System.Drawing.Point(5, 61);
            this._saveButton.Name = "_saveButton";
            this._saveButton.Size = new System.Drawing.Size(90, 23);
            this._saveButton.Text = "Сохранить";
            this._saveButton.Click += new System.EventHandler(this._saveButton_Click);
            this._printButton.Location = new System.Drawing.Point(100, 61);
            this._printButton.Name = "_printButton";
            this._printButton.Size = new System.Drawing.Size(90, 23);
            this._printButton.Text = "Печать";
            this._printButton.Click += new System.EventHandler(this._printButton_Click);
            this._addPositionButton.Location = new System.Drawing.Point(195, 61);
            this._addPositionButton.Name = "_addPositionButton";
            this._addPositionButton.Size = new System.Drawing.Size(120, 23);
            this._addPositionButton.Text = "Добавить позицию";
            this._addPositionButton.Click += new System.EventHandler(this._addPositionButton_Click);
            this._closeButton.Location = new System.Drawing.Point(320, 61);
            this._closeButton.Name = "_closeButton";
            this._closeButton.Size = new System.Drawing.Size(90, 23);
            this._closeButton.Text = "Закрыть";
            this._closeButton.Click += new System.EventHandler(this._closeButton_Click);
            // 
            // headerPanel
            // 
            headerPanel.Controls.Add(yearLabel);
            headerPanel.Controls.Add(this._yearTextEdit);
            headerPanel.Controls.Add(periodLabel);
            headerPanel.Controls.Add(this._periodLookUpEdit);
            headerPanel.Controls.Add(budgetLabel);
            headerPanel.Controls.Add(this._budgetLookUpEdit);
            headerPanel.Controls.Add(typeLabel);
            headerPanel.Controls.Add(this._purchaseTypeLookUpEdit);
            headerPanel.Controls.Add(numberLabel);
            headerPanel.Controls.Add(this._auctionNumberTextEdit);
            headerPanel.Controls.Add(this._saveButton);
            headerPanel.Controls.Add(this._printButton);
            headerPanel.Controls.Add(this._addPositionButton);
            headerPanel.Controls.Add(this._closeButton);
            headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            headerPanel.Size = new System.Drawing.Size(700, 90);
            // 
            // repository items
            // 
            this._drugGroupRepositoryItem.DataSource = this._drugGroupsBindingSource;
            this._drugGroupRepositoryItem.DisplayMember = "Name";
            this._drugGroupRepositoryItem.ValueMember = "Id";
            this._contractorRepositoryItem.DataSource = this._contractorsBindingSource;
            this._contractorRepositoryItem.DisplayMember = "FullName";
            this._contractorRepositoryItem.ValueMember = "Id";
            // 
            // _positionsGridView
            // 
            this._positionsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "PositionNumber", Caption = "№", Width = 40 },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "LotNumber", Caption = "Лот", Width = 60 },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "DrugGroupId", Caption = "Группа ЛС", Width = 220, ColumnEdit = this._drugGroupRepositoryItem },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "ContractorId", Caption = "Поставщик", Width = 180, ColumnEdit = this._contractorRepositoryItem },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "Count", Caption = "Количество", Width = 80 },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "Price", Caption = "Цена", Width = 80 },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "InvoiceCount", Caption = "Выдано", Width = 70 }});
            // 
            // _positionsGridControl
            // 
            this._positionsGridControl.DataSource = this._positionsBindingSource;
            this._positionsGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._positionsGridControl.MainView = this._positionsGridView;
            this._positionsGridControl.Name = "_positionsGridControl";
            // 
            // PurchasePanel
            // 
            this.Controls.Add(this._positionsGridControl);
            this.Controls.Add(headerPanel);
            this.Name = "PurchasePanel";
            this.Size = new System.Drawing.Size(700, 400);
            headerPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.BindingSource _purchaseBindingSource;
        private System.Windows.Forms.BindingSource _periodBindingSource;
        private System.Windows.Forms.BindingSource _budgetBindingSource;
        private System.Windows.Forms.BindingSource _purchaseTypeBindingSource;
        private System.Windows.Forms.BindingSource _drugGroupsBindingSource;
        private System.Windows.Forms.BindingSource _contractorsBindingSource;
        private System.Windows.Forms.BindingSource _positionsBindingSource;
        private DevExpress.XtraEditors.TextEdit _yearTextEdit;
        private DevExpress.XtraEditors.LookUpEdit _periodLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit _budgetLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit _purchaseTypeLookUpEdit;
        private DevExpress.XtraEditors.TextEdit _auctionNumberTextEdit;
        private DevExpress.XtraEditors.SimpleButton _saveButton;
        private DevExpress.XtraEditors.SimpleButton _printButton;
        private DevExpress.XtraEditors.SimpleButton _closeButton;
        private DevExpress.XtraEditors.SimpleButton _addPositionButton;
        private DevExpress.XtraGrid.GridControl _positionsGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView _positionsGridView;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _drugGroupRepositoryItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _contractorRepositoryItem;
    }
}
