namespace Client
{
    partial class DrugItemSearchControl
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
            System.Windows.Forms.Label organizationLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label divisionLabel = new System.Windows.Forms.Label();
            this._organizationBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._warehouseDivisionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._organizationLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._warehouseDivisionLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._searchButton = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // organizationLabel, _organizationLookUpEdit
            // 
            organizationLabel.Location = new System.Drawing.Point(5, 8);
            organizationLabel.Size = new System.Drawing.Size(95, 16);
            organizationLabel.Text = "Организация:";
            this._organizationLookUpEdit.Location = new System.Drawing.Point(105, 5);
            this._organizationLookUpEdit.Name = "_organizationLookUpEdit";
            this._organizationLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._organizationLookUpEdit.Properties.DataSource = this._organizationBindingSource;
            this._organizationLookUpEdit.Properties.DisplayMember = "FullName";
            this._organizationLookUpEdit.Properties.ValueMember = "Id";
            this._organizationLookUpEdit.Size = new System.Drawing.Size(350, 20);
            this._organizationLookUpEdit.EditValueChanged += new System.EventHandler(this._organizationLookUpEdit_EditValueChanged);
            // 
            // divisionLabel, _warehouseDivisionLookUpEdit
            // 
            divisionLabel.Location = new System.Drawing.Point(5, 34);
            divisionLabel.Size = new System.Drawing.Size(95, 16);
            divisionLabel.Text = "Подразделение:";
            this._warehouseDivisionLookUpEdit.Location = new System.Drawing.Point(105, 31);
            this._warehouseDivisionLookUpEdit.Name = "_warehouseDivisionLookUpEdit";
            this._warehouseDivisionLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._warehouseDivisionLookUpEdit.Properties.DataSource = this._warehouseDivisionBindingSource;
            this._warehouseDivisionLookUpEdit.Properties.DisplayMember = "Name";
            this._warehouseDivisionLookUpEdit.Properties.ValueMember = "Id";
            this._warehouseDivisionLookUpEdit.Size = new System.Drawing.Size(350, 20);
            // 
            // _searchButton
            // 
            this._searchButton.Location = new System.Drawing.Point(470, 29);
            this._searchButton.Name = "_searchButton";
            this._searchButton.Size = new System.Drawing.Size(90, 23);
            this._searchButton.Text = "Найти";
            this._searchButton.Click += new System.EventHandler(this._searchButton_Click);
            // 
            // DrugItemSearchControl
            // 
            this.Controls.Add(organizationLabel);
            this.Controls.Add(this._organizationLookUpEdit);
            this.Controls.Add(divisionLabel);
            this.Controls.Add(this._warehouseDivisionLookUpEdit);
            this.Controls.Add(this._searchButton);
            this.Name = "DrugItemSearchControl";
            this.Size = new System.Drawing.Size(700, 60);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.BindingSource _organizationBindingSource;
        private System.Windows.Forms.BindingSource _warehouseDivisionBindingSource;
        private DevExpress.XtraEditors.LookUpEdit _organizationLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit _warehouseDivisionLookUpEdit;
        private DevExpress.XtraEditors.SimpleButton _searchButton;
    }
}
