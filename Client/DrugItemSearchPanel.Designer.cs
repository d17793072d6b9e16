namespace Client
{
    partial class DrugItemSearchPanel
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.label2 = new System.Windows.Forms.Label();
            this._isEssentialCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.budgetDivisionPanel1 = new Controls.DocsParamenerPanel.BudgetDivisionPanel();
            this._budgetBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.warehouseDivisionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dateEdit = new Controls.MaskDateEdit();
            ((System.ComponentModel.ISupportInitialize)(this._isEssentialCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.warehouseDivisionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButton1
            // 
            this.simpleButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton1.Location = new System.Drawing.Point(613, 64);
            this.simpleButton1.LookAndFeel.SkinName = "Blue";
            this.simpleButton1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.simpleButton1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(100, 28);
            this.simpleButton1.TabIndex = 19;
            this.simpleButton1.Text = "Найти";
            this.simpleButton1.Click += new System.EventHandler(this._searchButton_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(407, 7);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 17);
            this.label2.TabIndex = 23;
            this.label2.Text = "Дата";
            this.label2.Visible = false;
            // 
            // _isEssentialCheckEdit
            // 
            this._isEssentialCheckEdit.Location = new System.Drawing.Point(409, 41);
            this._isEssentialCheckEdit.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this._isEssentialCheckEdit.Name = "_isEssentialCheckEdit";
            this._isEssentialCheckEdit.Properties.Caption = "ЖВНЛС";
            this._isEssentialCheckEdit.Size = new System.Drawing.Size(100, 21);
            this._isEssentialCheckEdit.TabIndex = 32;
            // 
            // budgetDivisionPanel1
            // 
            this.budgetDivisionPanel1.BudgetCaption = "Бюджет";
            this.budgetDivisionPanel1.BudgetLookUpValue = null;
            this.budgetDivisionPanel1.BudgetSource = this._budgetBindingSource;
            this.budgetDivisionPanel1.BudgetWidth = 309;
            this.budgetDivisionPanel1.DivisionCaption = "Отдел";
            this.budgetDivisionPanel1.DivisionLookUpValue = null;
            this.budgetDivisionPanel1.DivisionWidth = 409;
            this.budgetDivisionPanel1.EnableReference = true;
            this.budgetDivisionPanel1.Location = new System.Drawing.Point(-13, 2);
            this.budgetDivisionPanel1.Margin = new System.Windows.Forms.Padding(5);
            this.budgetDivisionPanel1.Name = "budgetDivisionPanel1";
            this.budgetDivisionPanel1.ReadOnlyBudget = false;
            this.budgetDivisionPanel1.ReadOnlyDivision = false;
            this.budgetDivisionPanel1.SelectAllDivision = false;
            this.budgetDivisionPanel1.ShowSelectAllCheckBox = false;
            this.budgetDivisionPanel1.Size = new System.Drawing.Size(419, 62);
            this.budgetDivisionPanel1.TabIndex = 43;
            this.budgetDivisionPanel1.WarehouseSource = this.warehouseDivisionBindingSource;
            // 
            // _budgetBindingSource
            // 
            this._budgetBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.ConstRefs.ByteRef);
            // 
            // warehouseDivisionBindingSource
            // 
            this.warehouseDivisionBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Warehouse.WarehouseDivision);
            this.warehouseDivisionBindingSource.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.warehouseDivisionBindingSource_ListChanged);
            // 
            // dateEdit
            // 
            this.dateEdit.EditValue = null;
            this.dateEdit.Location = new System.Drawing.Point(459, 4);
            this.dateEdit.Margin = new System.Windows.Forms.Padding(4);
            this.dateEdit.Name = "dateEdit";
            this.dateEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.dateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit.Properties.Mask.BeepOnError = true;
            this.dateEdit.Properties.Mask.EditMask = "(0[1-9]|[12][0-9]|3[01])/(0[1-9]|1[012])/([012][0-9])?[0-9][0-9]";
            this.dateEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.dateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEdit.Size = new System.Drawing.Size(133, 22);
            this.dateEdit.TabIndex = 22;
            this.dateEdit.Visible = false;
            this.dateEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dateEdit_KeyUp);
            // 
            // DrugItemSearchPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.budgetDivisionPanel1);
            this.Controls.Add(this._isEssentialCheckEdit);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dateEdit);
            this.Controls.Add(this.simpleButton1);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "DrugItemSearchPanel";
            this.Size = new System.Drawing.Size(717, 98);
            this.Load += new System.EventHandler(this.DrugItemSearchPanel_Load);
            ((System.ComponentModel.ISupportInitialize)(this._isEssentialCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.warehouseDivisionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private Controls.MaskDateEdit dateEdit;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.BindingSource warehouseDivisionBindingSource;
        private System.Windows.Forms.BindingSource _budgetBindingSource;
        private DevExpress.XtraEditors.CheckEdit _isEssentialCheckEdit;
        private Controls.DocsParamenerPanel.BudgetDivisionPanel budgetDivisionPanel1;
    }
}
