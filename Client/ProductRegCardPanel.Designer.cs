namespace Client
{
    partial class ProductRegCardPanel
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
            System.Windows.Forms.Label label0 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label3 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label4 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label5 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label6 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label7 = new System.Windows.Forms.Label();
            this._drugBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._inputBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._outputBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._remainsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._warehouseDivisionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._budgetBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._organizationsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._periodIntervalDateTime = new Client.Controls.IntervalDateTime();
            this._organizationLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._warehouseDivisionLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._drugLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._budgetLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._refreshButton = new DevExpress.XtraEditors.SimpleButton();
            this._printButton = new DevExpress.XtraEditors.SimpleButton();
            this._inputGridControl = new DevExpress.XtraGrid.GridControl();
            this._inputGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this._inputGridDateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._inputGridDocumentTextColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._inputGridInputCountColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._inputGridInputSumPriceColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._outputGridControl = new DevExpress.XtraGrid.GridControl();
            this._outputGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this._outputGridDateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._outputGridDocumentTextColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._outputGridOutputCountColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._outputGridOutputSumPriceColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._remainsGridControl = new DevExpress.XtraGrid.GridControl();
            this._remainsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this._remainsGridFinishCountColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._remainsGridFinishSumPriceColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this._drugBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._inputBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._outputBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._remainsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._warehouseDivisionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._organizationsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._inputGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._outputGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._remainsGridControl)).BeginInit();
            this.SuspendLayout();
            // 
            // _drugBindingSource
            // 
            this._drugBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Drug.Directory.DrugView);
            // 
            // _inputBindingSource
            // 
            this._inputBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.RemainsAndMoving.InputOutputView);
            // 
            // _outputBindingSource
            // 
            this._outputBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.RemainsAndMoving.InputOutputView);
            // 
            // _remainsBindingSource
            // 
            this._remainsBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.RemainsAndMoving.CustomizableRemains);
            // 
            // _warehouseDivisionBindingSource
            // 
            this._warehouseDivisionBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Warehouse.WarehouseDivision);
            // 
            // _budgetBindingSource
            // 
            this._budgetBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.ConstRefs.ByteRef);
            // 
            // _organizationsBindingSource
            // 
            this._organizationsBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Organizations.OrganizationView);
            // 
            // label0
            // 
            label0.Location = new System.Drawing.Point(10, 13);
            label0.Size = new System.Drawing.Size(150, 15);
            label0.Text = "Период:";
            // 
            // _periodIntervalDateTime
            // 
            this._periodIntervalDateTime.Location = new System.Drawing.Point(166, 6);
            this._periodIntervalDateTime.Name = "_periodIntervalDateTime";
            // 
            // label1
            // 
            label1.Location = new System.Drawing.Point(10, 39);
            label1.Size = new System.Drawing.Size(150, 15);
            label1.Text = "Организация:";
            // 
            // _organizationLookUpEdit
            // 
            this._organizationLookUpEdit.Location = new System.Drawing.Point(166, 36);
            this._organizationLookUpEdit.Name = "_organizationLookUpEdit";
            this._organizationLookUpEdit.Size = new System.Drawing.Size(300, 20);
            this._organizationLookUpEdit.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FullName", "Наименование"));
            this._organizationLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._organizationLookUpEdit.Properties.DataSource = this._organizationsBindingSource;
            this._organizationLookUpEdit.Properties.DisplayMember = "FullName";
            this._organizationLookUpEdit.Properties.ValueMember = "Id";
            this._organizationLookUpEdit.Properties.NullText = "";
            this._organizationLookUpEdit.Properties.ShowHeader = false;
            // 
            // label2
            // 
            label2.Location = new System.Drawing.Point(10, 65);
            label2.Size = new System.Drawing.Size(150, 15);
            label2.Text = "Отдел склада:";
            // 
            // _warehouseDivisionLookUpEdit
            // 
            this._warehouseDivisionLookUpEdit.Location = new System.Drawing.Point(166, 62);
            this._warehouseDivisionLookUpEdit.Name = "_warehouseDivisionLookUpEdit";
            this._warehouseDivisionLookUpEdit.Size = new System.Drawing.Size(200, 20);
            this._warehouseDivisionLookUpEdit.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Наименование"));
            this._warehouseDivisionLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._warehouseDivisionLookUpEdit.Properties.DataSource = this._warehouseDivisionBindingSource;
            this._warehouseDivisionLookUpEdit.Properties.DisplayMember = "Name";
            this._warehouseDivisionLookUpEdit.Properties.ValueMember = "Id";
            this._warehouseDivisionLookUpEdit.Properties.NullText = "";
            this._warehouseDivisionLookUpEdit.Properties.ShowHeader = false;
            // 
            // label3
            // 
            label3.Location = new System.Drawing.Point(10, 91);
            label3.Size = new System.Drawing.Size(150, 15);
            label3.Text = "Товар:";
            // 
            // _drugLookUpEdit
            // 
            this._drugLookUpEdit.Location = new System.Drawing.Point(166, 88);
            this._drugLookUpEdit.Name = "_drugLookUpEdit";
            this._drugLookUpEdit.Size = new System.Drawing.Size(300, 20);
            this._drugLookUpEdit.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Наименование"));
            this._drugLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._drugLookUpEdit.Properties.DataSource = this._drugBindingSource;
            this._drugLookUpEdit.Properties.DisplayMember = "Name";
            this._drugLookUpEdit.Properties.ValueMember = "GroupId";
            this._drugLookUpEdit.Properties.NullText = "";
            this._drugLookUpEdit.Properties.ShowHeader = false;
            // 
            // label4
            // 
            label4.Location = new System.Drawing.Point(10, 117);
            label4.Size = new System.Drawing.Size(150, 15);
            label4.Text = "Бюджет:";
            // 
            // _budgetLookUpEdit
            // 
            this._budgetLookUpEdit.Location = new System.Drawing.Point(166, 114);
            this._budgetLookUpEdit.Name = "_budgetLookUpEdit";
            this._budgetLookUpEdit.Size = new System.Drawing.Size(200, 20);
            this._budgetLookUpEdit.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Наименование"));
            this._budgetLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._budgetLookUpEdit.Properties.DataSource = this._budgetBindingSource;
            this._budgetLookUpEdit.Properties.DisplayMember = "Value";
            this._budgetLookUpEdit.Properties.ValueMember = "Id";
            this._budgetLookUpEdit.Properties.NullText = "";
            this._budgetLookUpEdit.Properties.ShowHeader = false;
            // 
            // _refreshButton
            // 
            this._refreshButton.Location = new System.Drawing.Point(166, 140);
            this._refreshButton.Name = "_refreshButton";
            this._refreshButton.Size = new System.Drawing.Size(90, 22);
            this._refreshButton.Text = "Обновить";
            this._refreshButton.Click += new System.EventHandler(this._refreshButton_Click);
            // 
            // _printButton
            // 
            this._printButton.Location = new System.Drawing.Point(262, 140);
            this._printButton.Name = "_printButton";
            this._printButton.Size = new System.Drawing.Size(90, 22);
            this._printButton.Text = "Печать";
            this._printButton.Click += new System.EventHandler(this._printButton_Click);
            // 
            // label5
            // 
            label5.Location = new System.Drawing.Point(10, 170);
            label5.Size = new System.Drawing.Size(150, 15);
            label5.Text = "Приход:";
            // 
            // _inputGridControl
            // 
            this._inputGridControl.DataSource = this._inputBindingSource;
            this._inputGridControl.Location = new System.Drawing.Point(10, 186);
            this._inputGridControl.MainView = this._inputGridView;
            this._inputGridControl.Name = "_inputGridControl";
            this._inputGridControl.Size = new System.Drawing.Size(560, 110);
            // 
            // _inputGridView
            // 
            this._inputGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this._inputGridDateColumn, this._inputGridDocumentTextColumn, this._inputGridInputCountColumn, this._inputGridInputSumPriceColumn});
            // 
            // _inputGridDateColumn
            // 
            this._inputGridDateColumn.Caption = "Дата";
            this._inputGridDateColumn.FieldName = "Date";
            this._inputGridDateColumn.Visible = true;
            // 
            // _inputGridDocumentTextColumn
            // 
            this._inputGridDocumentTextColumn.Caption = "Документ";
            this._inputGridDocumentTextColumn.FieldName = "DocumentText";
            this._inputGridDocumentTextColumn.Visible = true;
            // 
            // _inputGridInputCountColumn
            // 
            this._inputGridInputCountColumn.Caption = "Количество";
            this._inputGridInputCountColumn.FieldName = "InputCount";
            this._inputGridInputCountColumn.Visible = true;
            // 
            // _inputGridInputSumPriceColumn
            // 
            this._inputGridInputSumPriceColumn.Caption = "Сумма";
            this._inputGridInputSumPriceColumn.FieldName = "InputSumPrice";
            this._inputGridInputSumPriceColumn.Visible = true;
            // 
            // label6
            // 
            label6.Location = new System.Drawing.Point(10, 310);
            label6.Size = new System.Drawing.Size(150, 15);
            label6.Text = "Расход:";
            // 
            // _outputGridControl
            // 
            this._outputGridControl.DataSource = this._outputBindingSource;
            this._outputGridControl.Location = new System.Drawing.Point(10, 326);
            this._outputGridControl.MainView = this._outputGridView;
            this._outputGridControl.Name = "_outputGridControl";
            this._outputGridControl.Size = new System.Drawing.Size(560, 110);
            // 
            // _outputGridView
            // 
            this._outputGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this._outputGridDateColumn, this._outputGridDocumentTextColumn, this._outputGridOutputCountColumn, this._outputGridOutputSumPriceColumn});
            // 
            // _outputGridDateColumn
            // 
            this._outputGridDateColumn.Caption = "Дата";
            this._outputGridDateColumn.FieldName = "Date";
            this._outputGridDateColumn.Visible = true;
            // 
            // _outputGridDocumentTextColumn
            // 
            this._outputGridDocumentTextColumn.Caption = "Документ";
            this._outputGridDocumentTextColumn.FieldName = "DocumentText";
            this._outputGridDocumentTextColumn.Visible = true;
            // 
            // _outputGridOutputCountColumn
            // 
            this._outputGridOutputCountColumn.Caption = "Количество";
            this._outputGridOutputCountColumn.FieldName = "OutputCount";
            this._outputGridOutputCountColumn.Visible = true;
            // 
            // _outputGridOutputSumPriceColumn
            // 
            this._outputGridOutputSumPriceColumn.Caption = "Сумма";
            this._outputGridOutputSumPriceColumn.FieldName = "OutputSumPrice";
            this._outputGridOutputSumPriceColumn.Visible = true;
            // 
            // label7
            // 
            label7.Location = new System.Drawing.Point(10, 450);
            label7.Size = new System.Drawing.Size(150, 15);
            label7.Text = "Остаток:";
            // 
            // _remainsGridControl
            // 
            this._remainsGridControl.DataSource = this._remainsBindingSource;
            this._remainsGridControl.Location = new System.Drawing.Point(10, 466);
            this._remainsGridControl.MainView = this._remainsGridView;
            this._remainsGridControl.Name = "_remainsGridControl";
            this._remainsGridControl.Size = new System.Drawing.Size(560, 60);
            // 
            // _remainsGridView
            // 
            this._remainsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this._remainsGridFinishCountColumn, this._remainsGridFinishSumPriceColumn});
            // 
            // _remainsGridFinishCountColumn
            // 
            this._remainsGridFinishCountColumn.Caption = "Остаток на конец периода";
            this._remainsGridFinishCountColumn.FieldName = "FinishCount";
            this._remainsGridFinishCountColumn.Visible = true;
            // 
            // _remainsGridFinishSumPriceColumn
            // 
            this._remainsGridFinishSumPriceColumn.Caption = "Сумма";
            this._remainsGridFinishSumPriceColumn.FieldName = "FinishSumPrice";
            this._remainsGridFinishSumPriceColumn.Visible = true;
            // 
            // ProductRegCardPanel
            // 
            this.Controls.Add(label0);
            this.Controls.Add(this._periodIntervalDateTime);
            this.Controls.Add(label1);
            this.Controls.Add(this._organizationLookUpEdit);
            this.Controls.Add(label2);
            this.Controls.Add(this._warehouseDivisionLookUpEdit);
            this.Controls.Add(label3);
            this.Controls.Add(this._drugLookUpEdit);
            this.Controls.Add(label4);
            this.Controls.Add(this._budgetLookUpEdit);
            this.Controls.Add(this._refreshButton);
            this.Controls.Add(this._printButton);
            this.Controls.Add(label5);
            this.Controls.Add(this._inputGridControl);
            this.Controls.Add(label6);
            this.Controls.Add(this._outputGridControl);
            this.Controls.Add(label7);
            this.Controls.Add(this._remainsGridControl);
            this.Name = "ProductRegCardPanel";
            this.Size = new System.Drawing.Size(580, 530);
            ((System.ComponentModel.ISupportInitialize)(this._drugBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._inputBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._outputBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._remainsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._warehouseDivisionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._organizationsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._inputGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._outputGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._remainsGridControl)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.BindingSource _drugBindingSource;
        private System.Windows.Forms.BindingSource _inputBindingSource;
        private System.Windows.Forms.BindingSource _outputBindingSource;
        private System.Windows.Forms.BindingSource _remainsBindingSource;
        private System.Windows.Forms.BindingSource _warehouseDivisionBindingSource;
        private System.Windows.Forms.BindingSource _budgetBindingSource;
        private System.Windows.Forms.BindingSource _organizationsBindingSource;
        private Client.Controls.IntervalDateTime _periodIntervalDateTime;
        private DevExpress.XtraEditors.LookUpEdit _organizationLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit _warehouseDivisionLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit _drugLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit _budgetLookUpEdit;
        private DevExpress.XtraEditors.SimpleButton _refreshButton;
        private DevExpress.XtraEditors.SimpleButton _printButton;
        private DevExpress.XtraGrid.GridControl _inputGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView _inputGridView;
        private DevExpress.XtraGrid.Columns.GridColumn _inputGridDateColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _inputGridDocumentTextColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _inputGridInputCountColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _inputGridInputSumPriceColumn;
        private DevExpress.XtraGrid.GridControl _outputGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView _outputGridView;
        private DevExpress.XtraGrid.Columns.GridColumn _outputGridDateColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _outputGridDocumentTextColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _outputGridOutputCountColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _outputGridOutputSumPriceColumn;
        private DevExpress.XtraGrid.GridControl _remainsGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView _remainsGridView;
        private DevExpress.XtraGrid.Columns.GridColumn _remainsGridFinishCountColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _remainsGridFinishSumPriceColumn;
    }
}
