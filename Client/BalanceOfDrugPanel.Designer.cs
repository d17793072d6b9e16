namespace Client
{
    partial class BalanceOfDrugPanel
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
            System.Windows.Forms.Panel buttonsPanel = new System.Windows.Forms.Panel();
            this._bindingData = new System.Windows.Forms.BindingSource(this.components);
            this._pharmacyRemainsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._parametersPanel = new Client.Controls.CommonParametersPanel();
            this._refreshButton = new DevExpress.XtraEditors.SimpleButton();
            this._printButton = new DevExpress.XtraEditors.SimpleButton();
            this._printPriceButton = new DevExpress.XtraEditors.SimpleButton();
            this._closeButton = new DevExpress.XtraEditors.SimpleButton();
            this._gridControl = new DevExpress.XtraGrid.GridControl();
            this._gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            buttonsPanel.SuspendLayout();
            this.SuspendLayout();
            this._pharmacyRemainsBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.RemainsAndMoving.RemainsCustomReport);
            // 
            // _parametersPanel
            // 
            this._parametersPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._parametersPanel.Name = "_parametersPanel";
            // 
            // buttons
            // 
            this._refreshButton.Location = new System.Drawing.Point(5, 4);
            this._refreshButton.Name = "_refreshButton";
            this._refreshButton.Size = new System.Drawing.Size(90, 23);
            this._refreshButton.Text = "Обновить";
            this._refreshButton.Click += new System.EventHandler(this._refreshButton_Click);
            this._printButton.Location = new System.Drawing.Point(100, 4);
            this._printButton.Name = "_printButton";
            this._printButton.Size = new System.Drawing.Size(90, 23);
            this._printButton.Text = "Печать";
            this._printButton.Click += new System.EventHandler(this._printButton_Click);
            this._printPriceButton.Location = new System.Drawing.Point(195, 4);
            this._printPriceButton.Name = "_printPriceButton";
            this._printPriceButton.Size = new System.Drawing.Size(110, 23);
            this._printPriceButton.Text = "Печать цен";
            this._printPriceButton.Click += new System.EventHandler(this._printPriceButton_Click);
            this._closeButton.Location = new System.Drawing.Point(310, 4);
            this._closeButton.Name = "_closeButton";
            this._closeButton.Size = new System.Drawing.Size(90, 23);
            this._closeButton.Text = "Закрыть";
            this._closeButton.Click += new System.EventHandler(this._closeButton_Click);
            // 
            // buttonsPanel
            // 
            buttonsPanel.Controls.Add(this._refreshButton);
            buttonsPanel.Controls.Add(this._printButton);
            buttonsPanel.Controls.Add(this._printPriceButton);
            buttonsPanel.Controls.Add(this._closeButton);
            buttonsPanel.Dock = System.Windows.Forms.DockStyle.Top;
            buttonsPanel.Size = new System.Drawing.Size(700, 31);
            // 
            // _gridView
            // 
            this._gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "Organization", Caption = "Организация", Width = 200 },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "WarehouseDivision", Caption = "Отдел", Width = 120 },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "Drug", Caption = "Препарат", Width = 250 },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "FinishCount", Caption = "Остаток", Width = 80 },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "FinishSumPrice", Caption = "Сумма", Width = 90 }});
            // 
            // _gridControl
            // 
            this._gridControl.DataSource = this._pharmacyRemainsBindingSource;
            this._gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gridControl.MainView = this._gridView;
            this._gridControl.Name = "_gridControl";
            // 
            // BalanceOfDrugPanel
            // 
            this.Controls.Add(this._gridControl);
            this.Controls.Add(buttonsPanel);
            this.Controls.Add(this._parametersPanel);
            this.Name = "BalanceOfDrugPanel";
            this.Size = new System.Drawing.Size(700, 450);
            buttonsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.BindingSource _bindingData;
        private System.Windows.Forms.BindingSource _pharmacyRemainsBindingSource;
        private Client.Controls.CommonParametersPanel _parametersPanel;
        private DevExpress.XtraEditors.SimpleButton _refreshButton;
        private DevExpress.XtraEditors.SimpleButton _printButton;
        private DevExpress.XtraEditors.SimpleButton _printPriceButton;
        private DevExpress.XtraEditors.SimpleButton _closeButton;
        private DevExpress.XtraGrid.GridControl _gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView _gridView;
    }
}
