namespace Client.Reports.Inventory
{
    partial class InventoryReportsPanel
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
            this._bindingData = new System.Windows.Forms.BindingSource(this.components);
            this._bindingDocument = new System.Windows.Forms.BindingSource(this.components);
            this._captionLabel = new System.Windows.Forms.Label();
            this._closeButton = new DevExpress.XtraEditors.SimpleButton();
            this._gridControl = new DevExpress.XtraGrid.GridControl();
            this._gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this._realCountColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            headerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _captionLabel
            // 
            this._captionLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this._captionLabel.Location = new System.Drawing.Point(5, 8);
            this._captionLabel.Name = "_captionLabel";
            this._captionLabel.Size = new System.Drawing.Size(560, 22);
            // 
            // _closeButton
            // 
            this._closeButton.Location = new System.Drawing.Point(575, 6);
            this._closeButton.Name = "_closeButton";
            this._closeButton.Size = new System.Drawing.Size(90, 23);
            this._closeButton.Text = "Закрыть";
            this._closeButton.Click += new System.EventHandler(this._closeButton_Click);
            // 
            // headerPanel
            // 
            headerPanel.Controls.Add(this._captionLabel);
            headerPanel.Controls.Add(this._closeButton);
            headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            headerPanel.Size = new System.Drawing.Size(700, 36);
            // 
            // _gridView
            // 
            this._realCountColumn.FieldName = "RealCount";
            this._realCountColumn.Caption = "Фактически";
            this._realCountColumn.Width = 80;
            this._gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "DrugName", Caption = "Препарат", Width = 220 },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "DrugProducer", Caption = "Производитель", Width = 130 },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "Series", Caption = "Серия", Width = 70 },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "ExpirationDate", Caption = "Срок годности", Width = 80 },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "Price", Caption = "Цена", Width = 70 },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "ExpectedCount", Caption = "По учету", Width = 80 },
            this._realCountColumn});
            // 
            // _gridControl
            // 
            this._gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gridControl.MainView = this._gridView;
            this._gridControl.Name = "_gridControl";
            // 
            // InventoryReportsPanel
            // 
            this.Controls.Add(this._gridControl);
            this.Controls.Add(headerPanel);
            this.Name = "InventoryReportsPanel";
            this.Size = new System.Drawing.Size(700, 400);
            headerPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.BindingSource _bindingData;
        private System.Windows.Forms.BindingSource _bindingDocument;
        private System.Windows.Forms.Label _captionLabel;
        private DevExpress.XtraEditors.SimpleButton _closeButton;
        private DevExpress.XtraGrid.GridControl _gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView _gridView;
        private DevExpress.XtraGrid.Columns.GridColumn _realCountColumn;
    }
}
