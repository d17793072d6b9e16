namespace Client
{
    partial class OrderTemplatePanel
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
            this._templateBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._hcuBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._drugGroupBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._pharmGroupBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._positionsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._saveButton = new DevExpress.XtraEditors.SimpleButton();
            this._addPositionButton = new DevExpress.XtraEditors.SimpleButton();
            this._closeButton = new DevExpress.XtraEditors.SimpleButton();
            this._infoLabel = new System.Windows.Forms.Label();
            this._hcuListBox = new System.Windows.Forms.CheckedListBox();
            this._positionsGridControl = new DevExpress.XtraGrid.GridControl();
            this._positionsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this._drugGroupRepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this._pharmGroupRepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            headerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _templateBindingSource, _positionsBindingSource
            // 
            this._templateBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Orders.OrderTemplate);
            this._positionsBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Orders.DrugGroupTemplate);
            // 
            // buttons, _infoLabel
            // 
            this._saveButton.Enabled = false;
            this._saveButton.Location = new System.Drawing.Point(5, 5);
            this._saveButton.Name = "_saveButton";
            this._saveButton.Size = new System.Drawing.Size(90, 23);
            this._saveButton.Text = "Сохранить";
            this._saveButton.Click += new System.EventHandler(this._saveButton_Click);
            this._addPositionButton.Location = new System.Drawing.Point(100, 5);
            this._addPositionButton.Name = "_addPositionButton";
            this._addPositionButton.Size = new System.Drawing.Size(120, 23);
            this._addPositionButton.Text = "Добавить группу";
            this._addPositionButton.Click += new System.EventHandler(this._addPositionButton_Click);
            this._closeButton.Location = new System.Drawing.Point(225, 5);
            this._closeButton.Name = "_closeButton";
            this._closeButton.Size = new System.Drawing.Size(90, 23);
            this._closeButton.Text = "Закрыть";
            this._closeButton.Click += new System.EventHandler(this._closeButton_Click);
            this._infoLabel.Location = new System.Drawing.Point(325, 9);
            this._infoLabel.Name = "_infoLabel";
            this._infoLabel.Size = new System.Drawing.Size(400, 16);
            // 
            // headerPanel
            // 
            headerPanel.Controls.Add(this._saveButton);
            headerPanel.Controls.Add(this._addPositionButton);
            headerPanel.Controls.Add(this._closeButton);
            headerPanel.Controls.Add(this._infoLabel);
            headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            headerPanel.Size = new System.Drawing.Size(750, 34);
            // 
            // _hcuListBox
            // 
            this._hcuListBox.CheckOnClick = true;
            this._hcuListBox.DisplayMember = "FullName";
            this._hcuListBox.Dock = System.Windows.Forms.DockStyle.Left;
            this._hcuListBox.Name = "_hcuListBox";
            this._hcuListBox.Size = new System.Drawing.Size(250, 366);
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
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "RegNo", Caption = "№", Width = 40 },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "GroupId", Caption = "Группа ЛС", Width = 220, ColumnEdit = this._drugGroupRepositoryItem },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "PhGroup665Id", Caption = "Фарм. группа", Width = 180, ColumnEdit = this._pharmGroupRepositoryItem },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "Comment", Caption = "Примечание", Width = 150 }});
            // 
            // _positionsGridControl
            // 
            this._positionsGridControl.DataSource = this._positionsBindingSource;
            this._positionsGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._positionsGridControl.MainView = this._positionsGridView;
            this._positionsGridControl.Name = "_positionsGridControl";
            // 
            // OrderTemplatePanel
            // 
            this.Controls.Add(this._positionsGridControl);
            this.Controls.Add(this._hcuListBox);
            this.Controls.Add(headerPanel);
            this.Name = "OrderTemplatePanel";
            this.Size = new System.Drawing.Size(750, 400);
            headerPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.BindingSource _templateBindingSource;
        private System.Windows.Forms.BindingSource _hcuBindingSource;
        private System.Windows.Forms.BindingSource _drugGroupBindingSource;
        private System.Windows.Forms.BindingSource _pharmGroupBindingSource;
        private System.Windows.Forms.BindingSource _positionsBindingSource;
        private DevExpress.XtraEditors.SimpleButton _saveButton;
        private DevExpress.XtraEditors.SimpleButton _addPositionButton;
        private DevExpress.XtraEditors.SimpleButton _closeButton;
        private System.Windows.Forms.Label _infoLabel;
        private System.Windows.Forms.CheckedListBox _hcuListBox;
        private DevExpress.XtraGrid.GridControl _positionsGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView _positionsGridView;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _drugGroupRepositoryItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _pharmGroupRepositoryItem;
    }
}
