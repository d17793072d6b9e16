namespace Client
{
    partial class DrugGroupDirectoryPanel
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
            System.Windows.Forms.Label nameLabel = new System.Windows.Forms.Label();
            this._bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._buttonsPanel = new System.Windows.Forms.Panel();
            this._nameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._searchButton = new DevExpress.XtraEditors.SimpleButton();
            this._addButton = new DevExpress.XtraEditors.SimpleButton();
            this._editButton = new DevExpress.XtraEditors.SimpleButton();
            this._copyButton = new DevExpress.XtraEditors.SimpleButton();
            this._saveButton = new DevExpress.XtraEditors.SimpleButton();
            this._grid = new System.Windows.Forms.DataGridView();
            this._nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._mNNColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._dosageFormNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._dosageColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._packingColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._measureUnitColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._budgetStrColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._isEssentialColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this._deletedColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._grid)).BeginInit();
            this._buttonsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _bindingSource
            // 
            this._bindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Orders.DrugGroup);
            // 
            // _buttonsPanel
            // 
            this._buttonsPanel.Controls.Add(nameLabel);
            this._buttonsPanel.Controls.Add(this._nameTextEdit);
            this._buttonsPanel.Controls.Add(this._searchButton);
            this._buttonsPanel.Controls.Add(this._addButton);
            this._buttonsPanel.Controls.Add(this._editButton);
            this._buttonsPanel.Controls.Add(this._copyButton);
            this._buttonsPanel.Controls.Add(this._saveButton);
            this._buttonsPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._buttonsPanel.Name = "_buttonsPanel";
            this._buttonsPanel.Size = new System.Drawing.Size(800, 30);
            // 
            // nameLabel
            // 
            nameLabel.Location = new System.Drawing.Point(4, 8);
            nameLabel.Size = new System.Drawing.Size(90, 15);
            nameLabel.Text = "Наименование";
            // 
            // _nameTextEdit
            // 
            this._nameTextEdit.Location = new System.Drawing.Point(96, 5);
            this._nameTextEdit.Name = "_nameTextEdit";
            this._nameTextEdit.Size = new System.Drawing.Size(204, 20);
            // 
            // _searchButton
            // 
            this._searchButton.Location = new System.Drawing.Point(306, 4);
            this._searchButton.Name = "_searchButton";
            this._searchButton.Size = new System.Drawing.Size(63, 22);
            this._searchButton.Text = "Поиск";
            this._searchButton.Click += new System.EventHandler(this._searchButton_Click);
            // 
            // _addButton
            // 
            this._addButton.Location = new System.Drawing.Point(375, 4);
            this._addButton.Name = "_addButton";
            this._addButton.Size = new System.Drawing.Size(80, 22);
            this._addButton.Text = "Добавить";
            this._addButton.Click += new System.EventHandler(this._addButton_Click);
            // 
            // _editButton
            // 
            this._editButton.Location = new System.Drawing.Point(461, 4);
            this._editButton.Name = "_editButton";
            this._editButton.Size = new System.Drawing.Size(80, 22);
            this._editButton.Text = "Изменить";
            this._editButton.Click += new System.EventHandler(this._editButton_Click);
            // 
            // _copyButton
            // 
            this._copyButton.Location = new System.Drawing.Point(547, 4);
            this._copyButton.Name = "_copyButton";
            this._copyButton.Size = new System.Drawing.Size(80, 22);
            this._copyButton.Text = "Копировать";
            this._copyButton.Click += new System.EventHandler(this._copyButton_Click);
            // 
            // _saveButton
            // 
            this._saveButton.Location = new System.Drawing.Point(633, 4);
            this._saveButton.Name = "_saveButton";
            this._saveButton.Size = new System.Drawing.Size(80, 22);
            this._saveButton.Text = "Сохранить";
            this._saveButton.Click += new System.EventHandler(this._saveButton_Click);
            this._saveButton.Enabled = false;
            // 
            // _grid
            // 
            this._grid.AllowUserToAddRows = false;
            this._grid.AllowUserToDeleteRows = false;
            this._grid.AutoGenerateColumns = false;
            this._grid.BackgroundColor = System.Drawing.SystemColors.Window;
            this._grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._nameColumn, this._mNNColumn, this._dosageFormNameColumn, this._dosageColumn, this._packingColumn, this._measureUnitColumn, this._budgetStrColumn, this._isEssentialColumn, this._deletedColumn});
            this._grid.DataSource = this._bindingSource;
            this._grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this._grid.Name = "_grid";
            this._grid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this._grid_CellValueChanged);
            this._grid.CurrentCellDirtyStateChanged += new System.EventHandler(this._grid_CurrentCellDirtyStateChanged);
            // 
            // _nameColumn
            // 
            this._nameColumn.DataPropertyName = "Name";
            this._nameColumn.HeaderText = "МНН, фасовка, дозировка";
            this._nameColumn.Name = "_nameColumn";
            this._nameColumn.ReadOnly = true;
            this._nameColumn.Width = 250;
            // 
            // _mNNColumn
            // 
            this._mNNColumn.DataPropertyName = "MNN";
            this._mNNColumn.HeaderText = "МНН";
            this._mNNColumn.Name = "_mNNColumn";
            this._mNNColumn.ReadOnly = true;
            this._mNNColumn.Width = 150;
            // 
            // _dosageFormNameColumn
            // 
            this._dosageFormNameColumn.DataPropertyName = "DosageFormName";
            this._dosageFormNameColumn.HeaderText = "Лек. форма";
            this._dosageFormNameColumn.Name = "_dosageFormNameColumn";
            this._dosageFormNameColumn.ReadOnly = true;
            this._dosageFormNameColumn.Width = 100;
            // 
            // _dosageColumn
            // 
            this._dosageColumn.DataPropertyName = "Dosage";
            this._dosageColumn.HeaderText = "Дозировка";
            this._dosageColumn.Name = "_dosageColumn";
            this._dosageColumn.ReadOnly = true;
            this._dosageColumn.Width = 80;
            // 
            // _packingColumn
            // 
            this._packingColumn.DataPropertyName = "Packing";
            this._packingColumn.HeaderText = "Фасовка";
            this._packingColumn.Name = "_packingColumn";
            this._packingColumn.ReadOnly = true;
            this._packingColumn.Width = 60;
            // 
            // _measureUnitColumn
            // 
            this._measureUnitColumn.DataPropertyName = "MeasureUnit";
            this._measureUnitColumn.HeaderText = "Упаковка";
            this._measureUnitColumn.Name = "_measureUnitColumn";
            this._measureUnitColumn.ReadOnly = true;
            this._measureUnitColumn.Width = 80;
            // 
            // _budgetStrColumn
            // 
            this._budgetStrColumn.DataPropertyName = "BudgetStr";
            this._budgetStrColumn.HeaderText = "Источник финансирования";
            this._budgetStrColumn.Name = "_budgetStrColumn";
            this._budgetStrColumn.ReadOnly = true;
            this._budgetStrColumn.Width = 130;
            // 
            // _isEssentialColumn
            // 
            this._isEssentialColumn.DataPropertyName = "IsEssential";
            this._isEssentialColumn.HeaderText = "ЖНВЛС";
            this._isEssentialColumn.Name = "_isEssentialColumn";
            this._isEssentialColumn.ReadOnly = false;
            this._isEssentialColumn.Width = 50;
            // 
            // _deletedColumn
            // 
            this._deletedColumn.DataPropertyName = "Deleted";
            this._deletedColumn.HeaderText = "Удален";
            this._deletedColumn.Name = "_deletedColumn";
            this._deletedColumn.ReadOnly = false;
            this._deletedColumn.Width = 50;
            // 
            // DrugGroupDirectoryPanel
            // 
            this.Controls.Add(this._grid);
            this.Controls.Add(this._buttonsPanel);
            this.Name = "DrugGroupDirectoryPanel";
            this.Size = new System.Drawing.Size(800, 400);
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._grid)).EndInit();
            this._buttonsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.BindingSource _bindingSource;
        private System.Windows.Forms.Panel _buttonsPanel;
        private DevExpress.XtraEditors.TextEdit _nameTextEdit;
        private DevExpress.XtraEditors.SimpleButton _searchButton;
        private DevExpress.XtraEditors.SimpleButton _addButton;
        private DevExpress.XtraEditors.SimpleButton _editButton;
        private DevExpress.XtraEditors.SimpleButton _copyButton;
        private DevExpress.XtraEditors.SimpleButton _saveButton;
        private System.Windows.Forms.DataGridView _grid;
        private System.Windows.Forms.DataGridViewTextBoxColumn _nameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn _mNNColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn _dosageFormNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn _dosageColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn _packingColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn _measureUnitColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn _budgetStrColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn _isEssentialColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn _deletedColumn;
    }
}
