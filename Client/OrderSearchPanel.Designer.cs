namespace Client
{
    partial class OrderSearchPanel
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
            System.Windows.Forms.Label hcuLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label budgetLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label orderStateLabel = new System.Windows.Forms.Label();
            this._organizationBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._budgetBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._orderStateBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._hcuLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._budgetLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._orderStateLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._searchButton = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // hcuLabel
            // 
            hcuLabel.AutoSize = true;
            hcuLabel.Location = new System.Drawing.Point(4, 7);
            hcuLabel.Size = new System.Drawing.Size(40, 13);
            hcuLabel.Text = "ЛПУ:";
            // 
            // budgetLabel
            // 
            budgetLabel.AutoSize = true;
            budgetLabel.Location = new System.Drawing.Point(4, 33);
            budgetLabel.Size = new System.Drawing.Size(60, 13);
            budgetLabel.Text = "Бюджет:";
            // 
            // orderStateLabel
            // 
            orderStateLabel.AutoSize = true;
            orderStateLabel.Location = new System.Drawing.Point(240, 33);
            orderStateLabel.Size = new System.Drawing.Size(50, 13);
            orderStateLabel.Text = "Статус:";
            // 
            // _organizationBindingSource
            // 
            this._organizationBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Organizations.Organization);
            // 
            // _budgetBindingSource
            // 
            this._budgetBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.ConstRefs.ByteRef);
            // 
            // _orderStateBindingSource
            // 
            this._orderStateBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.ConstRefs.ByteRef);
            // 
            // _hcuLookUpEdit
            // 
            this._hcuLookUpEdit.Location = new System.Drawing.Point(70, 4);
            this._hcuLookUpEdit.Name = "_hcuLookUpEdit";
            this._hcuLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._hcuLookUpEdit.Properties.DataSource = this._organizationBindingSource;
            this._hcuLookUpEdit.Properties.DisplayMember = "FullName";
            this._hcuLookUpEdit.Properties.ValueMember = "Id";
            this._hcuLookUpEdit.Properties.NullText = "";
            this._hcuLookUpEdit.Size = new System.Drawing.Size(400, 20);
            this._hcuLookUpEdit.TabIndex = 0;
            // 
            // _budgetLookUpEdit
            // 
            this._budgetLookUpEdit.Location = new System.Drawing.Point(70, 30);
            this._budgetLookUpEdit.Name = "_budgetLookUpEdit";
            this._budgetLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._budgetLookUpEdit.Properties.DataSource = this._budgetBindingSource;
            this._budgetLookUpEdit.Properties.DisplayMember = "Value";
            this._budgetLookUpEdit.Properties.ValueMember = "Id";
            this._budgetLookUpEdit.Properties.NullText = "";
            this._budgetLookUpEdit.Size = new System.Drawing.Size(160, 20);
            this._budgetLookUpEdit.TabIndex = 1;
            // 
            // _orderStateLookUpEdit
            // 
            this._orderStateLookUpEdit.Location = new System.Drawing.Point(296, 30);
            this._orderStateLookUpEdit.Name = "_orderStateLookUpEdit";
            this._orderStateLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._orderStateLookUpEdit.Properties.DataSource = this._orderStateBindingSource;
            this._orderStateLookUpEdit.Properties.DisplayMember = "Value";
            this._orderStateLookUpEdit.Properties.ValueMember = "Id";
            this._orderStateLookUpEdit.Properties.NullText = "";
            this._orderStateLookUpEdit.Size = new System.Drawing.Size(100, 20);
            this._orderStateLookUpEdit.TabIndex = 2;
            // 
            // _searchButton
            // 
            this._searchButton.Location = new System.Drawing.Point(402, 29);
            this._searchButton.Name = "_searchButton";
            this._searchButton.Size = new System.Drawing.Size(68, 22);
            this._searchButton.TabIndex = 3;
            this._searchButton.Text = "Найти";
            this._searchButton.Click += new System.EventHandler(this._searchButton_Click);
            // 
            // OrderSearchPanel
            // 
            this.Controls.Add(hcuLabel);
            this.Controls.Add(budgetLabel);
            this.Controls.Add(orderStateLabel);
            this.Controls.Add(this._hcuLookUpEdit);
            this.Controls.Add(this._budgetLookUpEdit);
            this.Controls.Add(this._orderStateLookUpEdit);
            this.Controls.Add(this._searchButton);
            this.Name = "OrderSearchPanel";
            this.Size = new System.Drawing.Size(480, 58);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.BindingSource _organizationBindingSource;
        private System.Windows.Forms.BindingSource _budgetBindingSource;
        private System.Windows.Forms.BindingSource _orderStateBindingSource;
        private DevExpress.XtraEditors.LookUpEdit _hcuLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit _budgetLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit _orderStateLookUpEdit;
        private DevExpress.XtraEditors.SimpleButton _searchButton;
    }
}
