namespace Client
{
    partial class RegistryDocPanel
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
            System.Windows.Forms.Label organizationLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label divisionLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label budgetLabel = new System.Windows.Forms.Label();
            this._bindingData = new System.Windows.Forms.BindingSource(this.components);
            this._warehouseDivisionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._budgetBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._remainsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._organizationBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._intervalDateTime = new Client.Controls.IntervalDateTime();
            this._organizationLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._divisionCheckedComboBoxEdit = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this._budgetLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._inputRadioButton = new System.Windows.Forms.RadioButton();
            this._outputRadioButton = new System.Windows.Forms.RadioButton();
            this._refreshButton = new DevExpress.XtraEditors.SimpleButton();
            this._printButton = new DevExpress.XtraEditors.SimpleButton();
            this._closeButton = new DevExpress.XtraEditors.SimpleButton();
            this._gridControl = new DevExpress.XtraGrid.GridControl();
            this._gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            headerPanel.SuspendLayout();
            this.SuspendLayout();
            this._remainsBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.RemainsAndMoving.RemainsCustomReport);
            // 
            // _intervalDateTime
            // 
            this._intervalDateTime.Location = new System.Drawing.Point(5, 5);
            this._intervalDateTime.Name = "_intervalDateTime";
            // 
            // organizationLabel, _organizationLookUpEdit
            // 
            organizationLabel.Location = new System.Drawing.Point(5, 60);
            organizationLabel.Size = new System.Drawing.Size(90, 16);
            organizationLabel.Text = "Организация:";
            this._organizationLookUpEdit.Location = new System.Drawing.Point(100, 57);
            this._organizationLookUpEdit.Name = "_organizationLookUpEdit";
            this._organizationLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._organizationLookUpEdit.Properties.DataSource = this._organizationBindingSource;
            this._organizationLookUpEdit.Properties.DisplayMember = "FullName";
            this._organizationLookUpEdit.Properties.ValueMember = "Id";
            this._organizationLookUpEdit.Size = new System.Drawing.Size(300, 20);
            // 
            // divisionLabel, _divisionCheckedComboBoxEdit
            // 
            divisionLabel.Location = new System.Drawing.Point(410, 60);
            divisionLabel.Size = new System.Drawing.Size(90, 16);
            divisionLabel.Text = "Отдел склада:";
            this._divisionCheckedComboBoxEdit.Location = new System.Drawing.Point(505, 57);
            this._divisionCheckedComboBoxEdit.Name = "_divisionCheckedComboBoxEdit";
            this._divisionCheckedComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._divisionCheckedComboBoxEdit.Properties.DataSource = this._warehouseDivisionBindingSource;
            this._divisionCheckedComboBoxEdit.Properties.DisplayMember = "Name";
            this._divisionCheckedComboBoxEdit.Properties.ValueMember = "Id";
            this._divisionCheckedComboBoxEdit.Size = new System.Drawing.Size(180, 20);
            // 
            // budgetLabel, _budgetLookUpEdit
            // 
            budgetLabel.Location = new System.Drawing.Point(5, 88);
            budgetLabel.Size = new System.Drawing.Size(90, 16);
            budgetLabel.Text = "Бюджет:";
            this._budgetLookUpEdit.Location = new System.Drawing.Point(100, 85);
            this._budgetLookUpEdit.Name = "_budgetLookUpEdit";
            this._budgetLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._budgetLookUpEdit.Properties.DataSource = this._budgetBindingSource;
            this._budgetLookUpEdit.Properties.DisplayMember = "Value";
            this._budgetLookUpEdit.Properties.ValueMember = "Id";
            this._budgetLookUpEdit.Size = new System.Drawing.Size(150, 20);
            // 
            // _inputRadioButton, _outputRadioButton
            // 
            this._inputRadioButton.Checked = true;
            this._inputRadioButton.Location = new System.Drawing.Point(260, 85);
            this._inputRadioButton.Name = "_inputRadioButton";
            this._inputRadioButton.Size = new System.Drawing.Size(80, 20);
            this._inputRadioButton.Text = "Приход";
            this._outputRadioButton.Location = new System.Drawing.Point(345, 85);
            this._outputRadioButton.Name = "_outputRadioButton";
            this._outputRadioButton.Size = new System.Drawing.Size(80, 20);
            this._outputRadioButton.Text = "Расход";
            // 
            // buttons
            // 
            this._refreshButton.Location = new System.Drawing.Point(5, 113);
            this._refreshButton.Name = "_refreshButton";
            this._refreshButton.Size = new System.Drawing.Size(90, 23);
            this._refreshButton.Text = "Обновить";
            this._refreshButton.Click += new System.EventHandler(this._refreshButton_Click);
            this._printButton.Location = new System.Drawing.Point(100, 113);
            this._printButton.Name = "_printButton";
            this._printButton.Size = new System.Drawing.Size(90, 23);
            this._printButton.Text = "Печать";
            this._printButton.Click += new System.EventHandler(this._printButton_Click);
            this._closeButton.Location = new System.Drawing.Point(195, 113);
            this._closeButton.Name = "_closeButton";
            this._closeButton.Size = new System.Drawing.Size(90, 23);
            this._closeButton.Text = "Закрыть";
            this._closeButton.Click += new System.EventHandler(this._closeButton_Click);
            // 
            // headerPanel
            // 
            headerPanel.Controls.Add(this._intervalDateTime);
            headerPanel.Controls.Add(organizationLabel);
            headerPanel.Controls.Add(this._organizationLookUpEdit);
            headerPanel.Controls.Add(divisionLabel);
            headerPanel.Controls.Add(this._divisionCheckedComboBoxEdit);
            headerPanel.Controls.Add(budgetLabel);
            headerPanel.Controls.Add(this._budgetLookUpEdit);
            headerPanel.Controls.Add(this._inputRadioButton);
            headerPanel.Controls.Add(this._outputRadioButton);
            headerPanel.Controls.Add(this._refreshButton);
            headerPanel.Controls.Add(this._printButton);
            headerPanel.Controls.Add(this._closeButton);
            headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            headerPanel.Size = new System.Drawing.Size(700, 142);
            // 
            // _gridView
            // 
            this._gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "InputDocNum", Caption = "Номер", Width = 100 },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "DocumentType", Caption = "Вид документа", Width = 250 },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "InputCount", Caption = "Количество", Width = 80 },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "InputSumPrice", Caption = "Сумма", Width = 90 }});
            // 
            // _gridControl
            // 
            this._gridControl.DataSource = this._remainsBindingSource;
            this._gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gridControl.MainView = this._gridView;
            this._gridControl.Name = "_gridControl";
            // 
            // RegistryDocPanel
            // 
            this.Controls.Add(this._gridControl);
            this.Controls.Add(headerPanel);
            this.Name = "RegistryDocPanel";
            this.Size = new System.Drawing.Size(700, 400);
            headerPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.BindingSource _bindingData;
        private System.Windows.Forms.BindingSource _warehouseDivisionBindingSource;
        private System.Windows.Forms.BindingSource _budgetBindingSource;
        private System.Windows.Forms.BindingSource _remainsBindingSource;
        private System.Windows.Forms.BindingSource _organizationBindingSource;
        private Client.Controls.IntervalDateTime _intervalDateTime;
        private DevExpress.XtraEditors.LookUpEdit _organizationLookUpEdit;
        private DevExpress.XtraEditors.CheckedComboBoxEdit _divisionCheckedComboBoxEdit;
        private DevExpress.XtraEditors.LookUpEdit _budgetLookUpEdit;
        private System.Windows.Forms.RadioButton _inputRadioButton;
        private System.Windows.Forms.RadioButton _outputRadioButton;
        private DevExpress.XtraEditors.SimpleButton _refreshButton;
        private DevExpress.XtraEditors.SimpleButton _printButton;
        private DevExpress.XtraEditors.SimpleButton _closeButton;
        private DevExpress.XtraGrid.GridControl _gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView _gridView;
    }
}
