namespace Client
{
    partial class OrderPanel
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
            System.Windows.Forms.Label hcuLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label stateLabel = new System.Windows.Forms.Label();
            this._orderBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._positionsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._drugGroupBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._pharmGroupBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._saveButton = new DevExpress.XtraEditors.SimpleButton();
            this._acceptButton = new DevExpress.XtraEditors.SimpleButton();
            this._cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this._printButton = new DevExpress.XtraEditors.SimpleButton();
            this._addPositionButton = new DevExpress.XtraEditors.SimpleButton();
            this._closeButton = new DevExpress.XtraEditors.SimpleButton();
            this._positionsGridControl = new DevExpress.XtraGrid.GridControl();
            this._positionsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this._drugGroupRepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this._pharmGroupRepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            headerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _orderBindingSource, _positionsBindingSource
            // 
            this._orderBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Orders.Order);
            this._positionsBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Orders.OrderPosition);
            // 
            // hcuLabel, stateLabel
            // 
            hcuLabel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._orderBindingSource, "HcuName", true));
            hcuLabel.Location = new System.Drawing.Point(5, 6);
            hcuLabel.Size = new System.Drawing.Size(500, 16);
            stateLabel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._orderBindingSource, "OrderState", true));
            stateLabel.Location = new System.Drawing.Point(510, 6);
            stateLabel.Size = new System.Drawing.Size(150, 16);
            // 
            // buttons
            // 
            this._saveButton.Location = new System.Drawing.Point(5, 28);
            this._saveButton.Name = "_saveButton";
            this._saveButton.Size = new System.Drawing.Size(90, 23);
            this._saveButton.Text = "Сохранить";
            this._saveButton.Click += new System.EventHandler(this._saveButton_Click);
            this._addPositionButton.Location = new System.Drawing.Point(100, 28);
            this._addPositionButton.Name = "_addPositionButton";
            this._addPositionButton.Size = new System.Drawing.Size(120, 23);
            this._addPositionButton.Text = "Добавить позицию";
            this._addPositionButton.Click += new System.EventHandler(this._addPositionButton_Click);
            this._acceptButton.Location = new System.Drawing.Point(225, 28);
            this._acceptButton.Name = "_acceptButton";
            this._acceptButton.Size = new System.Drawing.Size(90, 23);
            this._acceptButton.Text = "Принять";
            this._acceptButton.Click += new System.EventHandler(this._acceptButton_Click);
            this._cancelButton.Location = new System.Drawing.Point(320, 28);
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.Size = new System.Drawing.Size(90, 23);
            this._cancelButton.Text = "Отменить";
            this._cancelButton.Click += new System.EventHandler(this._cancelButton_Click);
            this._printButton.Location = new System.Drawing.Point(415, 28);
            this._printButton.Name = "_printButton";
            this._printButton.Size = new System.Drawing.Size(90, 23);
            this._printButton.Text = "Печать";
            this._printButton.Click += new System.EventHandler(this._printButton_Click);
            this._closeButton.Location = new System.Drawing.Point(510, 28);
            this._closeButton.Name = "_closeButton";
            this._closeButton.Size = new System.Drawing.Size(90, 23);
            this._closeButton.Text = "Закрыть";
            this._closeButton.Click += new System.EventHandler(this._closeButton_Click);
            // 
            // headerPanel
            // 
            headerPanel.Controls.Add(hcuLabel);
            headerPanel.Controls.Add(stateLabel);
            headerPanel.Controls.Add(this._saveButton);
            headerPanel.Controls.Add(this._addPositionButton);
            headerPanel.Controls.Add(this._acceptButton);
            headerPanel.Controls.Add(this._cancelButton);
            headerPanel.Controls.Add(this._printButton);
            headerPanel.Controls.Add(this._closeButton);
            headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            headerPanel.Size = new System.Drawing.Size(700, 56);
            // 
            // repository items
            // 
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
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "DrugGroupId", Caption = "Группа ЛС", Width = 220, ColumnEdit = this._drugGroupRepositoryItem },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "PharmGroup665Id", Caption = "Фарм. группа", Width = 180, ColumnEdit = this._pharmGroupRepositoryItem },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "Count", Caption = "Количество", Width = 80 },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "Remains", Caption = "Остаток", Width = 70 },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "Price", Caption = "Цена", Width = 70 },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "Note", Caption = "Примечание", Width = 150 }});
            // 
            // _positionsGridControl
            // 
            this._positionsGridControl.DataSource = this._positionsBindingSource;
            this._positionsGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._positionsGridControl.MainView = this._positionsGridView;
            this._positionsGridControl.Name = "_positionsGridControl";
            // 
            // OrderPanel
            // 
            this.Controls.Add(this._positionsGridControl);
            this.Controls.Add(headerPanel);
            this.Name = "OrderPanel";
            this.Size = new System.Drawing.Size(700, 400);
            headerPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.BindingSource _orderBindingSource;
        private System.Windows.Forms.BindingSource _positionsBindingSource;
        private System.Windows.Forms.BindingSource _drugGroupBindingSource;
        private System.Windows.Forms.BindingSource _pharmGroupBindingSource;
        private DevExpress.XtraEditors.SimpleButton _saveButton;
        private DevExpress.XtraEditors.SimpleButton _acceptButton;
        private DevExpress.XtraEditors.SimpleButton _cancelButton;
        private DevExpress.XtraEditors.SimpleButton _printButton;
        private DevExpress.XtraEditors.SimpleButton _addPositionButton;
        private DevExpress.XtraEditors.SimpleButton _closeButton;
        private DevExpress.XtraGrid.GridControl _positionsGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView _positionsGridView;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _drugGroupRepositoryItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _pharmGroupRepositoryItem;
    }
}
