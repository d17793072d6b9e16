namespace Client
{
    partial class DrugDirectoryPanel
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
            this._drugNameBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._drugTypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._drugGlobalBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._pharmTerGroupBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._buttonsPanel = new System.Windows.Forms.Panel();
            this._addButton = new DevExpress.XtraEditors.SimpleButton();
            this._editButton = new DevExpress.XtraEditors.SimpleButton();
            this._deleteButton = new DevExpress.XtraEditors.SimpleButton();
            this._gridControl = new DevExpress.XtraGrid.GridControl();
            this._gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this._nameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._latinNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._mnnColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._pharmTerGroupColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._mnnLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this._pharmTerGroupLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            ((System.ComponentModel.ISupportInitialize)(this._drugNameBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._drugTypeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._drugGlobalBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pharmTerGroupBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).BeginInit();
            this._buttonsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _drugNameBindingSource
            // 
            this._drugNameBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Drug.Directory.DrugName);
            // 
            // _drugTypeBindingSource
            // 
            this._drugTypeBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.ConstRefs.ByteRef);
            // 
            // _drugGlobalBindingSource
            // 
            this._drugGlobalBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Drug.Directory.DrugName);
            // 
            // _pharmTerGroupBindingSource
            // 
            this._pharmTerGroupBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Drug.Directory.PharmTerGroup);
            // 
            // _buttonsPanel
            // 
            this._buttonsPanel.Controls.Add(this._addButton);
            this._buttonsPanel.Controls.Add(this._editButton);
            this._buttonsPanel.Controls.Add(this._deleteButton);
            this._buttonsPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._buttonsPanel.Name = "_buttonsPanel";
            this._buttonsPanel.Size = new System.Drawing.Size(600, 30);
            // 
            // _addButton
            // 
            this._addButton.Location = new System.Drawing.Point(3, 4);
            this._addButton.Name = "_addButton";
            this._addButton.Size = new System.Drawing.Size(90, 22);
            this._addButton.Text = "Добавить";
            this._addButton.Click += new System.EventHandler(this._addButton_Click);
            // 
            // _editButton
            // 
            this._editButton.Location = new System.Drawing.Point(99, 4);
            this._editButton.Name = "_editButton";
            this._editButton.Size = new System.Drawing.Size(90, 22);
            this._editButton.Text = "Изменить";
            this._editButton.Click += new System.EventHandler(this._editButton_Click);
            // 
            // _deleteButton
            // 
            this._deleteButton.Location = new System.Drawing.Point(195, 4);
            this._deleteButton.Name = "_deleteButton";
            this._deleteButton.Size = new System.Drawing.Size(90, 22);
            this._deleteButton.Text = "Удалить";
            this._deleteButton.Click += new System.EventHandler(this._deleteButton_Click);
            // 
            // _gridControl
            // 
            this._gridControl.DataSource = this._drugNameBindingSource;
            this._gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gridControl.MainView = this._gridView;
            this._gridControl.Name = "_gridControl";
            this._gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this._mnnLookUpEdit,
            this._pharmTerGroupLookUpEdit});
            // 
            // _gridView
            // 
            this._gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this._nameColumn,
            this._latinNameColumn,
            this._mnnColumn,
            this._pharmTerGroupColumn});
            // 
            // _nameColumn
            // 
            this._nameColumn.Caption = "Наименование";
            this._nameColumn.FieldName = "Name";
            this._nameColumn.Visible = true;
            this._nameColumn.Width = 200;
            // 
            // _latinNameColumn
            // 
            this._latinNameColumn.Caption = "Латинское наименование";
            this._latinNameColumn.FieldName = "LatinName";
            this._latinNameColumn.Visible = true;
            this._latinNameColumn.Width = 200;
            // 
            // _mnnColumn
            // 
            this._mnnColumn.Caption = "МНН";
            this._mnnColumn.ColumnEdit = this._mnnLookUpEdit;
            this._mnnColumn.FieldName = "MnnId";
            this._mnnColumn.Visible = true;
            this._mnnColumn.Width = 200;
            // 
            // _pharmTerGroupColumn
            // 
            this._pharmTerGroupColumn.Caption = "Фармакотерапевтическая группа";
            this._pharmTerGroupColumn.ColumnEdit = this._pharmTerGroupLookUpEdit;
            this._pharmTerGroupColumn.FieldName = "PharmTerGroupId";
            this._pharmTerGroupColumn.Visible = true;
            this._pharmTerGroupColumn.Width = 200;
            // 
            // _mnnLookUpEdit
            // 
            this._mnnLookUpEdit.DataSource = this._drugGlobalBindingSource;
            this._mnnLookUpEdit.DisplayMember = "Name";
            this._mnnLookUpEdit.ValueMember = "Id";
            // 
            // _pharmTerGroupLookUpEdit
            // 
            this._pharmTerGroupLookUpEdit.DataSource = this._pharmTerGroupBindingSource;
            this._pharmTerGroupLookUpEdit.DisplayMember = "Name";
            this._pharmTerGroupLookUpEdit.ValueMember = "Id";
            // 
            // DrugDirectoryPanel
            // 
            this.Controls.Add(this._gridControl);
            this.Controls.Add(this._buttonsPanel);
            this.Name = "DrugDirectoryPanel";
            this.Size = new System.Drawing.Size(600, 400);
            ((System.ComponentModel.ISupportInitialize)(this._drugNameBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._drugTypeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._drugGlobalBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pharmTerGroupBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).EndInit();
            this._buttonsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.BindingSource _drugNameBindingSource;
        private System.Windows.Forms.BindingSource _drugTypeBindingSource;
        private System.Windows.Forms.BindingSource _drugGlobalBindingSource;
        private System.Windows.Forms.BindingSource _pharmTerGroupBindingSource;
        private System.Windows.Forms.Panel _buttonsPanel;
        private DevExpress.XtraEditors.SimpleButton _addButton;
        private DevExpress.XtraEditors.SimpleButton _editButton;
        private DevExpress.XtraEditors.SimpleButton _deleteButton;
        private DevExpress.XtraGrid.GridControl _gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView _gridView;
        private DevExpress.XtraGrid.Columns.GridColumn _nameColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _latinNameColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _mnnColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _pharmTerGroupColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _mnnLookUpEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _pharmTerGroupLookUpEdit;
    }
}
