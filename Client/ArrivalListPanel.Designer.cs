namespace Client
{
    partial class ArrivalListPanel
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
            System.Windows.Forms.Label budgetLabel = new System.Windows.Forms.Label();
            this._bindingData = new System.Windows.Forms.BindingSource(this.components);
            this._budgetBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._inputOutputViewBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._intervalDateTime = new Client.Controls.IntervalDateTime();
            this._organizationTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._budgetLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._refreshButton = new DevExpress.XtraEditors.SimpleButton();
            this._printButton = new DevExpress.XtraEditors.SimpleButton();
            this._closeButton = new DevExpress.XtraEditors.SimpleButton();
            this._gridControl = new DevExpress.XtraGrid.GridControl();
            this._gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            headerPanel.SuspendLayout();
            this.SuspendLayout();
            this._inputOutputViewBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.RemainsAndMoving.RemainsCustomReport);
            // 
            // _intervalDateTime
            // 
            this._intervalDateTime.Location = new System.Drawing.Point(5, 5);
            this._intervalDateTime.Name = "_intervalDateTime";
            // 
            // organizationLabel, _organizationTextEdit
            // 
            organizationLabel.Location = new System.Drawing.Point(5, 60);
            organizationLabel.Size = new System.Drawing.Size(90, 16);
            organizationLabel.Text = "Организация:";
            this._organizationTextEdit.Location = new System.Drawing.Point(100, 57);
            this._organizationTextEdit.Name = "_organizationTextEdit";
            this._organizationTextEdit.Properties.ReadOnly = true;
            this._organizationTextEdit.Size = new System.Drawing.Size(300, 20);
            // 
            // budgetLabel, _budgetLookUpEdit
            // 
            budgetLabel.Location = new System.Drawing.Point(410, 60);
            budgetLabel.Size = new System.Drawing.Size(55, 16);
            budgetLabel.Text = "Бюджет:";
            this._budgetLookUpEdit.Location = new System.Drawing.Point(470, 57);
            this._budgetLookUpEdit.Name = "_budgetLookUpEdit";
            this._budgetLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._budgetLookUpEdit.Properties.DataSource = this._budgetBindingSource;
            this._budgetLookUpEdit.Properties.DisplayMember = "Value";
            this._budgetLookUpEdit.Properties.ValueMember = "Id";
            this._budgetLookUpEdit.Size = new System.Drawing.Size(150, 20);
            // 
            // buttons
            // 
            this._refreshButton.Location = new System.Drawing.Point(5, 85);
            this._refreshButton.Name = "_refreshButton";
            this._refreshButton.Size = new System.Drawing.Size(90, 23);
            this._refreshButton.Text = "Обновить";
            this._refreshButton.Click += new System.EventHandler(this._refreshButton_Click);
            this._printButton.Location = new System.Drawing.Point(100, 85);
            this._printButton.Name = "_printButton";
            this._printButton.Size = new System.Drawing.Size(90, 23);
            this._printButton.Text = "Печать";
            this._printButton.Click += new System.EventHandler(this._printButton_Click);
            this._closeButton.Location = new System.Drawing.Point(195, 85);
            this._closeButton.Name = "_closeButton";
            this._closeButton.Size = new System.Drawing.Size(90, 23);
            this._closeButton.Text = "Закрыть";
            this._closeButton.Click += new System.EventHandler(this._closeButton_Click);
            // 
            // headerPanel
            // 
            headerPanel.Controls.Add(this._intervalDateTime);
            headerPanel.Controls.Add(organizationLabel);
            headerPanel.Controls.Add(this._organizationTextEdit);
            headerPanel.Controls.Add(budgetLabel);
            headerPanel.Controls.Add(this._budgetLookUpEdit);
            headerPanel.Controls.Add(this._refreshButton);
            headerPanel.Controls.Add(this._printButton);
            headerPanel.Controls.Add(this._closeButton);
            headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            headerPanel.Size = new System.Drawing.Size(700, 114);
            // 
            // _gridView
            // 
            this._gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "Drug", Caption = "Препарат", Width = 250 },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "DocumentText", Caption = "Документ", Width = 220 },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "InputCount", Caption = "Количество", Width = 80 },
            new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "InputSumPrice", Caption = "Сумма", Width = 90 }});
            // 
            // _gridControl
            // 
            this._gridControl.DataSource = this._inputOutputViewBindingSource;
            this._gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gridControl.MainView = this._gridView;
            this._gridControl.Name = "_gridControl";
            // 
            // ArrivalListPanel
            // 
            this.Controls.Add(this._gridControl);
            this.Controls.Add(headerPanel);
            this.Name = "ArrivalListPanel";
            this.Size = new System.Drawing.Size(700, 400);
            headerPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.BindingSource _bindingData;
        private System.Windows.Forms.BindingSource _budgetBindingSource;
        private System.Windows.Forms.BindingSource _inputOutputViewBindingSource;
        private Client.Controls.IntervalDateTime _intervalDateTime;
        private DevExpress.XtraEditors.TextEdit _organizationTextEdit;
        private DevExpress.XtraEditors.LookUpEdit _budgetLookUpEdit;
        private DevExpress.XtraEditors.SimpleButton _refreshButton;
        private DevExpress.XtraEditors.SimpleButton _printButton;
        private DevExpress.XtraEditors.SimpleButton _closeButton;
        private DevExpress.XtraGrid.GridControl _gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView _gridView;
    }
}
