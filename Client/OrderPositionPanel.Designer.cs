namespace Client
{
    partial class OrderPositionPanel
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
            System.Windows.Forms.Label yearLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label quarterLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label budgetLabel = new System.Windows.Forms.Label();
            this._positionsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._drugBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._organizationBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._yearTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._quarterComboBox = new System.Windows.Forms.ComboBox();
            this._budgetLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._findButton = new DevExpress.XtraEditors.SimpleButton();
            this._closeButton = new DevExpress.XtraEditors.SimpleButton();
            this._positionsGridControl = new DevExpress.XtraGrid.GridControl();
            this._positionsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this._hcuRepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            headerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _positionsBindingSource
            // 
            this._positionsBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Orders.OrderPositionsView);
            // 
            // labels
            // 
            yearLabel.Location = new System.Drawing.Point(5, 8);
            yearLabel.Size = new System.Drawing.Size(30, 16);
            yearLabel.Text = "Год:";
            quarterLabel.Location = new System.Drawing.Point(110, 8);
            quarterLabel.Size = new System.Drawing.Size(55, 16);
            quarterLabel.Text = "Квартал:";
            budgetLabel.Location = new System.Drawing.Point(230, 8);
            budgetLabel.Size = new System.Drawing.Size(55, 16);
            budgetLabel.Text = "Бюджет:";
            // 
            // _yearTextEdit
            // 
            this._yearTextEdit.Location = new System.Drawing.Point(40, 5);
            this._yearTextEdit.Name = "_yearTextEdit";
            this._yearTextEdit.Size = new System.Drawing.Size(60, 20);
            this._yearTextEdit.TabIndex = 0;
            // 
            // _quarterComboBox
            // 
            this._quarterComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._quarterComboBox.Location = new System.Drawing.Point(170, 5);
            this._quarterComboBox.Name = "_quarterComboBox";
            this._quarterComboBox.Size = new System.Drawing.Size(50, 21);
            this._quarterComboBox.TabIndex = 1;
            // 
            // _budgetLookUpEdit
            // 
            this._budgetLookUpEdit.Location = new System.Drawing.Point(290, 5);
            this._budgetLookUpEdit.Name = "_budgetLookUpEdit";
            this._budgetLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._budgetLookUpEdit.Properties.DisplayMember = "Value";
            this._budgetLookUpEdit.Properties.ValueMember = "Id";
            this._budgetLookUpEdit.Properties.NullText = "";
            this._budgetLookUpEdit.Size = new System.Drawing.Size(160, 20);
            this._budgetLookUpEdit.TabIndex = 2;
            // 
            // _findButton
            // 
            this._findButton.Location = new System.Drawing.Point(460, 4);
            this._findButton.Name = "_findButton";
            this._findButton.Size = new System.Drawing.Size(75, 23);
            this._findButton.TabIndex = 3;
            this._findButton.Text = "Найти";
            this._findButton.Click += new System.EventHandler(this._findButton_Click);
            // 
            // _closeButton
            // 
            this._closeButton.Location = new System.Drawing.Point(540, 4);
            this._closeButton.Name = "_closeButton";
            this._closeButton.Size = new System.Drawing.Size(75, 23);
            this._closeButton.TabIndex = 4;
            this._closeButton.Text = "Закрыть";
            this._closeButton.Click += new System.EventHandler(this._closeButton_Click);
            // 
            // headerPanel
            // 
            headerPanel.Controls.Add(yearLabel);
            headerPanel.Controls.Add(quarterLabel);
            headerPanel.Controls.Add(budgetLabel);
            headerPanel.Controls.Add(this._yearTextEdit);
            headerPanel.Controls.Add(this._quarterComboBox);
            headerPanel.Controls.Add(this._budgetLookUpEdit);
            headerPanel.Controls.Add(this._findButton);
            headerPanel.Controls.Add(this._closeButton);
            headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            headerPanel.Size = new System.Drawing.Size(700, 32);
            // 
            // _hcuRepositoryItem
            // 
            this._hcuRepositoryItem.DataSource = this._organizationBindingSource;
            this._hcuRepositoryItem.DisplayMember = "FullName";
            this._hcuRepositoryItem.ValueMember = "Id";
            // 
            // _positionsGridView
            // 
            this._positionsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "HcuId", Caption = "ЛПУ", Width = 200, ColumnEdit = this._hcuRepositoryItem },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "DrugName", Caption = "Группа ЛС", Width = 200 },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "PharmGroup665Name", Caption = "Фарм. группа", Width = 160 },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "Count", Caption = "Количество", Width = 80 },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "Price", Caption = "Цена", Width = 70 },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "Remains", Caption = "Остаток", Width = 70 },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "Note", Caption = "Примечание", Width = 150 }});
            // 
            // _positionsGridControl
            // 
            this._positionsGridControl.DataSource = this._positionsBindingSource;
            this._positionsGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._positionsGridControl.MainView = this._positionsGridView;
            this._positionsGridControl.Name = "_positionsGridControl";
            // 
            // OrderPositionPanel
            // 
            this.Controls.Add(this._positionsGridControl);
            this.Controls.Add(headerPanel);
            this.Name = "OrderPositionPanel";
            this.Size = new System.Drawing.Size(700, 400);
            headerPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.BindingSource _positionsBindingSource;
        private System.Windows.Forms.BindingSource _drugBindingSource;
        private System.Windows.Forms.BindingSource _organizationBindingSource;
        private DevExpress.XtraEditors.TextEdit _yearTextEdit;
        private System.Windows.Forms.ComboBox _quarterComboBox;
        private DevExpress.XtraEditors.LookUpEdit _budgetLookUpEdit;
        private DevExpress.XtraEditors.SimpleButton _findButton;
        private DevExpress.XtraEditors.SimpleButton _closeButton;
        private DevExpress.XtraGrid.GridControl _positionsGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView _positionsGridView;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _hcuRepositoryItem;
    }
}
