namespace Client
{
    partial class ProductsMovingReportPanel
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
            this._periodLabel = new System.Windows.Forms.Label();
            this._periodInterval = new Client.Controls.IntervalDateTime();
            this._organizationLabel = new System.Windows.Forms.Label();
            this._organizationLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._organizationBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._divisionLabel = new System.Windows.Forms.Label();
            this._divisionLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._divisionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._budgetLabel = new System.Windows.Forms.Label();
            this._budgetLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._budgetBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._refreshButton = new DevExpress.XtraEditors.SimpleButton();
            this._printButton = new DevExpress.XtraEditors.SimpleButton();
            this._closeButton = new DevExpress.XtraEditors.SimpleButton();
            this._topPanel = new System.Windows.Forms.Panel();
            this._gridControl = new DevExpress.XtraGrid.GridControl();
            this._gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this._drugRepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this._drugBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._remainsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._organizationBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._divisionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._drugBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._remainsBindingSource)).BeginInit();
            this._topPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _periodLabel
            // 
            this._periodLabel.AutoSize = true;
            this._periodLabel.Location = new System.Drawing.Point(7, 11);
            this._periodLabel.Name = "_periodLabel";
            this._periodLabel.Text = "Период";
            // 
            // _periodInterval
            // 
            this._periodInterval.FixedState = true;
            this._periodInterval.IsInterval = true;
            this._periodInterval.Location = new System.Drawing.Point(110, 5);
            this._periodInterval.Name = "_periodInterval";
            this._periodInterval.Size = new System.Drawing.Size(293, 26);
            this._periodInterval.TabIndex = 0;
            // 
            // _organizationLabel
            // 
            this._organizationLabel.AutoSize = true;
            this._organizationLabel.Location = new System.Drawing.Point(7, 40);
            this._organizationLabel.Name = "_organizationLabel";
            this._organizationLabel.Text = "Организация";
            // 
            // _organizationLookUpEdit
            // 
            this._organizationLookUpEdit.Location = new System.Drawing.Point(110, 37);
            this._organizationLookUpEdit.Name = "_organizationLookUpEdit";
            this._organizationLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._organizationLookUpEdit.Properties.DataSource = this._organizationBindingSource;
            this._organizationLookUpEdit.Properties.DisplayMember = "FullName";
            this._organizationLookUpEdit.Properties.ValueMember = "Id";
            this._organizationLookUpEdit.Properties.NullText = "";
            this._organizationLookUpEdit.Size = new System.Drawing.Size(293, 20);
            this._organizationLookUpEdit.TabIndex = 1;
            // 
            // _organizationBindingSource
            // 
            this._organizationBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Organizations.OrganizationView);
            // 
            // _divisionLabel
            // 
            this._divisionLabel.AutoSize = true;
            this._divisionLabel.Location = new System.Drawing.Point(420, 11);
            this._divisionLabel.Name = "_divisionLabel";
            this._divisionLabel.Text = "Отдел склада";
            // 
            // _divisionLookUpEdit
            // 
            this._divisionLookUpEdit.Location = new System.Drawing.Point(510, 8);
            this._divisionLookUpEdit.Name = "_divisionLookUpEdit";
            this._divisionLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._divisionLookUpEdit.Properties.DataSource = this._divisionBindingSource;
            this._divisionLookUpEdit.Properties.DisplayMember = "Name";
            this._divisionLookUpEdit.Properties.ValueMember = "Id";
            this._divisionLookUpEdit.Properties.NullText = "";
            this._divisionLookUpEdit.Size = new System.Drawing.Size(200, 20);
            this._divisionLookUpEdit.TabIndex = 2;
            // 
            // _divisionBindingSource
            // 
            this._divisionBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Warehouse.WarehouseDivision);
            // 
            // _budgetLabel
            // 
            this._budgetLabel.AutoSize = true;
            this._budgetLabel.Location = new System.Drawing.Point(420, 40);
            this._budgetLabel.Name = "_budgetLabel";
            this._budgetLabel.Text = "Бюджет";
            // 
            // _budgetLookUpEdit
            // 
            this._budgetLookUpEdit.Location = new System.Drawing.Point(510, 37);
            this._budgetLookUpEdit.Name = "_budgetLookUpEdit";
            this._budgetLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._budgetLookUpEdit.Properties.DataSource = this._budgetBindingSource;
            this._budgetLookUpEdit.Properties.DisplayMember = "Value";
            this._budgetLookUpEdit.Properties.ValueMember = "Id";
            this._budgetLookUpEdit.Properties.NullText = "";
            this._budgetLookUpEdit.Size = new System.Drawing.Size(200, 20);
            this._budgetLookUpEdit.TabIndex = 3;
            // 
            // _budgetBindingSource
            // 
            this._budgetBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.ConstRefs.ByteRef);
            // 
            // _refreshButton
            // 
            this._refreshButton.Location = new System.Drawing.Point(730, 6);
            this._refreshButton.Name = "_refreshButton";
            this._refreshButton.Size = new System.Drawing.Size(106, 23);
            this._refreshButton.TabIndex = 4;
            this._refreshButton.Text = "Обновить";
            this._refreshButton.Click += new System.EventHandler(this._refreshButton_Click);
            // 
            // _printButton
            // 
            this._printButton.Location = new System.Drawing.Point(730, 35);
            this._printButton.Name = "_printButton";
            this._printButton.Size = new System.Drawing.Size(106, 23);
            this._printButton.TabIndex = 5;
            this._printButton.Text = "Печать";
            this._printButton.Click += new System.EventHandler(this._printButton_Click);
            // 
            // _closeButton
            // 
            this._closeButton.Location = new System.Drawing.Point(850, 35);
            this._closeButton.Name = "_closeButton";
            this._closeButton.Size = new System.Drawing.Size(90, 23);
            this._closeButton.TabIndex = 6;
            this._closeButton.Text = "Закрыть";
            this._closeButton.Click += new System.EventHandler(this._closeButton_Click);
            // 
            // _topPanel
            // 
            this._topPanel.Controls.Add(this._periodLabel);
            this._topPanel.Controls.Add(this._periodInterval);
            this._topPanel.Controls.Add(this._organizationLabel);
            this._topPanel.Controls.Add(this._organizationLookUpEdit);
            this._topPanel.Controls.Add(this._divisionLabel);
            this._topPanel.Controls.Add(this._divisionLookUpEdit);
            this._topPanel.Controls.Add(this._budgetLabel);
            this._topPanel.Controls.Add(this._budgetLookUpEdit);
            this._topPanel.Controls.Add(this._refreshButton);
            this._topPanel.Controls.Add(this._printButton);
            this._topPanel.Controls.Add(this._closeButton);
            this._topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._topPanel.Name = "_topPanel";
            this._topPanel.Size = new System.Drawing.Size(960, 66);
            // 
            // _drugRepositoryItem
            // 
            this._drugRepositoryItem.DataSource = this._drugBindingSource;
            this._drugRepositoryItem.DisplayMember = "Name";
            this._drugRepositoryItem.ValueMember = "GroupId";
            // 
            // _drugBindingSource
            // 
            this._drugBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Drug.Directory.DrugView);
            // 
            // _remainsBindingSource
            // 
            this._remainsBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.RemainsAndMoving.RemainsCustomReport);
            // 
            // _gridView
            // 
            this._gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "DrugCode", Caption = "Препарат", Width = 250, ColumnEdit = this._drugRepositoryItem },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "Organization", Caption = "Организация", Width = 200 },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "InputCount", Caption = "Приход, кол-во", Width = 90 },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "InputSumPrice", Caption = "Приход, сумма", Width = 90 },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "OutputCount", Caption = "Расход, кол-во", Width = 90 },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "OutputSumPrice", Caption = "Расход, сумма", Width = 90 }});
            // 
            // _gridControl
            // 
            this._gridControl.DataSource = this._remainsBindingSource;
            this._gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gridControl.MainView = this._gridView;
            this._gridControl.Name = "_gridControl";
            // 
            // ProductsMovingReportPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gridControl);
            this.Controls.Add(this._topPanel);
            this.Name = "ProductsMovingReportPanel";
            this.Size = new System.Drawing.Size(960, 500);
            ((System.ComponentModel.ISupportInitialize)(this._organizationBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._divisionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._drugBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._remainsBindingSource)).EndInit();
            this._topPanel.ResumeLayout(false);
            this._topPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label _periodLabel;
        private Client.Controls.IntervalDateTime _periodInterval;
        private System.Windows.Forms.Label _organizationLabel;
        private DevExpress.XtraEditors.LookUpEdit _organizationLookUpEdit;
        private System.Windows.Forms.BindingSource _organizationBindingSource;
        private System.Windows.Forms.Label _divisionLabel;
        private DevExpress.XtraEditors.LookUpEdit _divisionLookUpEdit;
        private System.Windows.Forms.BindingSource _divisionBindingSource;
        private System.Windows.Forms.Label _budgetLabel;
        private DevExpress.XtraEditors.LookUpEdit _budgetLookUpEdit;
        private System.Windows.Forms.BindingSource _budgetBindingSource;
        private DevExpress.XtraEditors.SimpleButton _refreshButton;
        private DevExpress.XtraEditors.SimpleButton _printButton;
        private DevExpress.XtraEditors.SimpleButton _closeButton;
        private System.Windows.Forms.Panel _topPanel;
        private DevExpress.XtraGrid.GridControl _gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView _gridView;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _drugRepositoryItem;
        private System.Windows.Forms.BindingSource _drugBindingSource;
        private System.Windows.Forms.BindingSource _remainsBindingSource;
    }
}
