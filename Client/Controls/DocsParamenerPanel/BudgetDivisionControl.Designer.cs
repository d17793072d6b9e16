namespace Client.Controls.DocsParamenerPanel
{
    partial class BudgetDivisionControl
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LookUpEdit _budgetLookUpEdit;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.BindingSource _budgetBindingSource;
        private System.Windows.Forms.BindingSource _warehouseDivisionBindingSource;
        private System.Windows.Forms.BindingSource _currentDivisionBindingSource;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;
        private System.Windows.Forms.Panel _budgetPanel;
        private System.Windows.Forms.Panel _divisionPanel;
        private DevExpress.XtraEditors.CheckedComboBoxEdit _warehouseDivisionComboBoxEdit;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._budgetLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._budgetBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label9 = new System.Windows.Forms.Label();
            this._currentDivisionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this._budgetPanel = new System.Windows.Forms.Panel();
            this._divisionPanel = new System.Windows.Forms.Panel();
            this._warehouseDivisionComboBoxEdit = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this._warehouseDivisionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._budgetLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._currentDivisionBindingSource)).BeginInit();
            this.flowLayoutPanel.SuspendLayout();
            this._budgetPanel.SuspendLayout();
            this._divisionPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._warehouseDivisionComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._warehouseDivisionBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // _budgetLookUpEdit
            // 
            this._budgetLookUpEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._budgetLookUpEdit.Location = new System.Drawing.Point(71, 1);
            this._budgetLookUpEdit.Name = "_budgetLookUpEdit";
            this._budgetLookUpEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.WhiteSmoke;
            this._budgetLookUpEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this._budgetLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._budgetLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Наименование")});
            this._budgetLookUpEdit.Properties.DataSource = this._budgetBindingSource;
            this._budgetLookUpEdit.Properties.DisplayMember = "Value";
            this._budgetLookUpEdit.Properties.DropDownRows = 2;
            this._budgetLookUpEdit.Properties.HeaderClickMode = DevExpress.XtraEditors.Controls.HeaderClickMode.AutoSearch;
            this._budgetLookUpEdit.Properties.NullText = "";
            this._budgetLookUpEdit.Properties.ShowFooter = false;
            this._budgetLookUpEdit.Properties.ShowHeader = false;
            this._budgetLookUpEdit.Properties.ValueMember = "Id";
            this._budgetLookUpEdit.Size = new System.Drawing.Size(303, 20);
            this._budgetLookUpEdit.TabIndex = 55;
            this._budgetLookUpEdit.EditValueChanged += new System.EventHandler(this._budgetLookUpEdit_EditValueChanged);
            // 
            // _budgetBindingSource
            // 
            this._budgetBindingSource.AllowNew = true;
            this._budgetBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.ConstRefs.ByteRef);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(1, 4);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(64, 17);
            this.label9.TabIndex = 54;
            this.label9.Text = "Бюджет";
            this.label9.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // _currentDivisionBindingSource
            // 
            this._currentDivisionBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Warehouse.WarehouseDivision);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(-1, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 17);
            this.label1.TabIndex = 56;
            this.label1.Text = "Отдел";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.Controls.Add(this._budgetPanel);
            this.flowLayoutPanel.Controls.Add(this._divisionPanel);
            this.flowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel.Margin = new System.Windows.Forms.Padding(1);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Size = new System.Drawing.Size(380, 50);
            this.flowLayoutPanel.TabIndex = 57;
            // 
            // _budgetPanel
            // 
            this._budgetPanel.Controls.Add(this._budgetLookUpEdit);
            this._budgetPanel.Controls.Add(this.label9);
            this._budgetPanel.Location = new System.Drawing.Point(1, 1);
            this._budgetPanel.Margin = new System.Windows.Forms.Padding(1);
            this._budgetPanel.Name = "_budgetPanel";
            this._budgetPanel.Size = new System.Drawing.Size(379, 24);
            this._budgetPanel.TabIndex = 58;
            // 
            // _divisionPanel
            // 
            this._divisionPanel.Controls.Add(this._warehouseDivisionComboBoxEdit);
            this._divisionPanel.Controls.Add(this.label1);
            this._divisionPanel.Location = new System.Drawing.Point(1, 27);
            this._divisionPanel.Margin = new System.Windows.Forms.Padding(1);
            this._divisionPanel.Name = "_divisionPanel";
            this._divisionPanel.Size = new System.Drawing.Size(379, 24);
            this._divisionPanel.TabIndex = 59;
            // 
            // _warehouseDivisionComboBoxEdit
            // 
            this._warehouseDivisionComboBoxEdit.Location = new System.Drawing.Point(71, 2);
            this._warehouseDivisionComboBoxEdit.Name = "_warehouseDivisionComboBoxEdit";
            this._warehouseDivisionComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._warehouseDivisionComboBoxEdit.Properties.DataSource = this._currentDivisionBindingSource;
            this._warehouseDivisionComboBoxEdit.Properties.DisplayMember = "Name";
            this._warehouseDivisionComboBoxEdit.Properties.SelectAllItemCaption = "(Выбрать все...)";
            this._warehouseDivisionComboBoxEdit.Properties.ShowPopupCloseButton = false;
            this._warehouseDivisionComboBoxEdit.Properties.ValueMember = "Id";
            this._warehouseDivisionComboBoxEdit.Size = new System.Drawing.Size(303, 20);
            this._warehouseDivisionComboBoxEdit.TabIndex = 64;
            this._warehouseDivisionComboBoxEdit.EditValueChanged += new System.EventHandler(this._warehouseDivisionComboBoxEdit_EditValueChanged);
            // 
            // _warehouseDivisionBindingSource
            // 
            this._warehouseDivisionBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Warehouse.WarehouseDivision);
            this._warehouseDivisionBindingSource.ListChanged += new System.ComponentModel.ListChangedEventHandler(this._warehouseDivisionBindingSource_ListChanged);
            // 
            // BudgetDivisionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanel);
            this.Name = "BudgetDivisionControl";
            this.Size = new System.Drawing.Size(380, 50);
            ((System.ComponentModel.ISupportInitialize)(this._budgetLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._currentDivisionBindingSource)).EndInit();
            this.flowLayoutPanel.ResumeLayout(false);
            this._budgetPanel.ResumeLayout(false);
            this._divisionPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._warehouseDivisionComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._warehouseDivisionBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
