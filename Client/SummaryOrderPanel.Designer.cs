namespace Client
{
    partial class SummaryOrderPanel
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
            System.Windows.Forms.Label periodLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label budgetLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label maxSummLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.TabControl tabControl = new System.Windows.Forms.TabControl();
            System.Windows.Forms.TabPage positionsTabPage = new System.Windows.Forms.TabPage();
            System.Windows.Forms.TabPage toPurchaseTabPage = new System.Windows.Forms.TabPage();
            System.Windows.Forms.TabPage purchasesTabPage = new System.Windows.Forms.TabPage();
            this._summaryOrderBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._positionsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._toPurchaseBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._purchasesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._hcuBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._drugGroupBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._pharmGroupBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._saveButton = new DevExpress.XtraEditors.SimpleButton();
            this._recountButton = new DevExpress.XtraEditors.SimpleButton();
            this._createPurchaseButton = new DevExpress.XtraEditors.SimpleButton();
            this._printButton = new DevExpress.XtraEditors.SimpleButton();
            this._closeButton = new DevExpress.XtraEditors.SimpleButton();
            this._autoCreateButton = new DevExpress.XtraEditors.SimpleButton();
            this._maxSummTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._positionsGridControl = new DevExpress.XtraGrid.GridControl();
            this._positionsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this._toPurchaseGridControl = new DevExpress.XtraGrid.GridControl();
            this._toPurchaseGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this._purchasesGridControl = new DevExpress.XtraGrid.GridControl();
            this._purchasesGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this._hcuRepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this._drugGroupRepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this._pharmGroupRepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            headerPanel.SuspendLayout();
            tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // binding sources
            // 
            this._summaryOrderBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Orders.SummaryOrder);
            this._positionsBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Orders.SummaryOrderPosition);
            this._toPurchaseBindingSource.DataSource = typeof(Client.DrugGroupSummary);
            this._purchasesBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Documents.Purchase.PurchaseView);
            // 
            // periodLabel, budgetLabel
            // 
            periodLabel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._summaryOrderBindingSource, "Year", true, System.Windows.Forms.DataSourceUpdateMode.Never, null, "Год: {0}"));
            periodLabel.Location = new System.Drawing.Point(5, 6);
            periodLabel.Size = new System.Drawing.Size(90, 16);
            budgetLabel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._summaryOrderBindingSource, "BudgetStr", true));
            budgetLabel.Location = new System.Drawing.Point(100, 6);
            budgetLabel.Size = new System.Drawing.Size(200, 16);
            // 
            // buttons
            // 
            this._saveButton.Location = new System.Drawing.Point(5, 28);
            this._saveButton.Name = "_saveButton";
            this._saveButton.Size = new System.Drawing.Size(90, 23);
            this._saveButton.Text = "Сохранить";
            this._saveButton.Click += new System.EventHandler(this._saveButton_Click);
            this._recountButton.Location = new System.Drawing.Point(100, 28);
            this._recountButton.Name = "_recountButton";
            this._recountButton.Size = new System.Drawing.Size(90, 23);
            this._recountButton.Text = "Пересчитать";
            this._recountButton.Click += new System.EventHandler(this._recountButton_Click);
            this._createPurchaseButton.Location = new System.Drawing.Point(195, 28);
            this._createPurchaseButton.Name = "_createPurchaseButton";
            this._createPurchaseButton.Size = new System.Drawing.Size(110, 23);
            this._createPurchaseButton.Text = "Создать закупку";
            this._createPurchaseButton.Click += new System.EventHandler(this._createPurchaseButton_Click);
            this._printButton.Location = new System.Drawing.Point(310, 28);
            this._printButton.Name = "_printButton";
            this._printButton.Size = new System.Drawing.Size(90, 23);
            this._printButton.Text = "Печать";
            this._printButton.Click += new System.EventHandler(this._printButton_Click);
            this._closeButton.Location = new System.Drawing.Point(405, 28);
            this._closeButton.Name = "_closeButton";
            this._closeButton.Size = new System.Drawing.Size(90, 23);
            this._closeButton.Text = "Закрыть";
            this._closeButton.Click += new System.EventHandler(this._closeButton_Click);
            // 
            // maxSummLabel, _maxSummTextEdit, _autoCreateButton
            // 
            maxSummLabel.Location = new System.Drawing.Point(5, 60);
            maxSummLabel.Size = new System.Drawing.Size(130, 16);
            maxSummLabel.Text = "Макс. сумма закупки:";
            this._maxSummTextEdit.Location = new System.Drawing.Point(140, 57);
            this._maxSummTextEdit.Name = "_maxSummTextEdit";
            this._maxSummTextEdit.Size = new System.Drawing.Size(100, 20);
            this._autoCreateButton.Location = new System.Drawing.Point(245, 56);
            this._autoCreateButton.Name = "_autoCreateButton";
            this._autoCreateButton.Size = new System.Drawing.Size(160, 23);
            this._autoCreateButton.Text = "Создать закупки";
            this._autoCreateButton.Click += new System.EventHandler(this._autoCreateButton_Click);
            // 
            // headerPanel
            // 
            headerPanel.Controls.Add(periodLabel);
            headerPanel.Controls.Add(budgetLabel);
            headerPanel.Controls.Add(this._saveButton);
            headerPanel.Controls.Add(this._recountButton);
            headerPanel.Controls.Add(this._createPurchaseButton);
            headerPanel.Controls.Add(this._printButton);
            headerPanel.Controls.Add(this._closeButton);
            headerPanel.Controls.Add(this._autoCreateButton);
            headerPanel.Controls.Add(maxSummLabel);
            headerPanel.Controls.Add(this._maxSummTextEdit);
            headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            headerPanel.Size = new System.Drawing.Size(800, 82);
            // 
            // repository items
            // 
            this._hcuRepositoryItem.DataSource = this._hcuBindingSource;
            this._hcuRepositoryItem.DisplayMember = "FullName";
            this._hcuRepositoryItem.ValueMember = "Id";
            this._drugGroupRepositoryItem.DataSource = this._drugGroupBindingSource;
            this._drugGroupRepositoryItem.DisplayMember = "Name";
            this._drugGroupRepositoryItem.ValueMember = "Id";
            this._pharmGroupRepositoryItem.DataSource = this._pharmGroupBindingSource;
            this._pharmGroupRepositoryItem.DisplayMember = "Name";
            this._pharmGroupRepositoryItem.ValueMember = "Id";
            // 
            // _positionsGridView
            // 
            this._positionsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "HcuId", Caption = "ЛПУ", Width = 200, ColumnEdit = this._hcuRepositoryItem },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "GroupId", Caption = "Группа ЛС", Width = 200, ColumnEdit = this._drugGroupRepositoryItem },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "PharmGroup665Id", Caption = "Фарм. группа", Width = 160, ColumnEdit = this._pharmGroupRepositoryItem },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "Count", Caption = "Количество", Width = 80 },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "Price", Caption = "Цена", Width = 70 },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "Remains", Caption = "Остаток", Width = 70 },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "Summ", Caption = "Сумма", Width = 80 }});
            // 
            // _positionsGridControl
            // 
            this._positionsGridControl.DataSource = this._positionsBindingSource;
            this._positionsGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._positionsGridControl.MainView = this._positionsGridView;
            this._positionsGridControl.Name = "_positionsGridControl";
            positionsTabPage.Controls.Add(this._positionsGridControl);
            // 
            // _toPurchaseGridView
            // 
            this._toPurchaseGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "Selected", Caption = "Выбрать", Width = 50 },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "GroupId", Caption = "Группа ЛС", Width = 200, ColumnEdit = this._drugGroupRepositoryItem },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "PhGroup665Id", Caption = "Фарм. группа", Width = 160, ColumnEdit = this._pharmGroupRepositoryItem },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "Count", Caption = "Потребность", Width = 80 },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "Remains", Caption = "Остаток", Width = 70 },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "Price", Caption = "Цена", Width = 70 },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "CountInPurchases", Caption = "В закупках", Width = 80 },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "CountToPurchases", Caption = "Закупить", Width = 80 }});
            // 
            // _toPurchaseGridControl
            // 
            this._toPurchaseGridControl.DataSource = this._toPurchaseBindingSource;
            this._toPurchaseGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._toPurchaseGridControl.MainView = this._toPurchaseGridView;
            this._toPurchaseGridControl.Name = "_toPurchaseGridControl";
            toPurchaseTabPage.Controls.Add(this._toPurchaseGridControl);
            // 
            // _purchasesGridView
            // 
            this._purchasesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "AuctionNumber", Caption = "№ закупки", Width = 120 },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "PurchaseType", Caption = "Вид закупки", Width = 150 },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "QuarterName", Caption = "Период", Width = 100 },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "Year", Caption = "Год", Width = 60 },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "LotPrice", Caption = "Сумма закупки", Width = 100 }});
            // 
            // _purchasesGridControl
            // 
            this._purchasesGridControl.DataSource = this._purchasesBindingSource;
            this._purchasesGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._purchasesGridControl.MainView = this._purchasesGridView;
            this._purchasesGridControl.Name = "_purchasesGridControl";
            purchasesTabPage.Controls.Add(this._purchasesGridControl);
            // 
            // tab pages
            // 
            positionsTabPage.Text = "Позиции заявок ЛПУ";
            toPurchaseTabPage.Text = "К закупке";
            purchasesTabPage.Text = "Закупки";
            tabControl.Controls.Add(positionsTabPage);
            tabControl.Controls.Add(toPurchaseTabPage);
            tabControl.Controls.Add(purchasesTabPage);
            tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // SummaryOrderPanel
            // 
            this.Controls.Add(tabControl);
            this.Controls.Add(headerPanel);
            this.Name = "SummaryOrderPanel";
            this.Size = new System.Drawing.Size(800, 450);
            headerPanel.ResumeLayout(false);
            tabControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.BindingSource _summaryOrderBindingSource;
        private System.Windows.Forms.BindingSource _positionsBindingSource;
        private System.Windows.Forms.BindingSource _toPurchaseBindingSource;
        private System.Windows.Forms.BindingSource _purchasesBindingSource;
        private System.Windows.Forms.BindingSource _hcuBindingSource;
        private System.Windows.Forms.BindingSource _drugGroupBindingSource;
        private System.Windows.Forms.BindingSource _pharmGroupBindingSource;
        private DevExpress.XtraEditors.SimpleButton _saveButton;
        private DevExpress.XtraEditors.SimpleButton _recountButton;
        private DevExpress.XtraEditors.SimpleButton _createPurchaseButton;
        private DevExpress.XtraEditors.SimpleButton _printButton;
        private DevExpress.XtraEditors.SimpleButton _closeButton;
        private DevExpress.XtraEditors.SimpleButton _autoCreateButton;
        private DevExpress.XtraEditors.TextEdit _maxSummTextEdit;
        private DevExpress.XtraGrid.GridControl _positionsGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView _positionsGridView;
        private DevExpress.XtraGrid.GridControl _toPurchaseGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView _toPurchaseGridView;
        private DevExpress.XtraGrid.GridControl _purchasesGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView _purchasesGridView;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _hcuRepositoryItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _drugGroupRepositoryItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _pharmGroupRepositoryItem;
    }
}
