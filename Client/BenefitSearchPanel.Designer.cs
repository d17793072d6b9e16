namespace Client
{
    partial class BenefitSearchPanel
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
            this._organizationViewBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this._fioTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.label2 = new System.Windows.Forms.Label();
            this._hcuLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._activeCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this._searchButton = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // _organizationViewBindingSource
            // 
            this._organizationViewBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Organizations.OrganizationView);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 7);
            this.label1.Name = "label1";
            this.label1.AutoSize = true;
            this.label1.Text = "ФИО пациента";
            // 
            // _fioTextEdit
            // 
            this._fioTextEdit.Location = new System.Drawing.Point(100, 4);
            this._fioTextEdit.Name = "_fioTextEdit";
            this._fioTextEdit.Size = new System.Drawing.Size(300, 20);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 33);
            this.label2.Name = "label2";
            this.label2.AutoSize = true;
            this.label2.Text = "ЛПУ";
            // 
            // _hcuLookUpEdit
            // 
            this._hcuLookUpEdit.Location = new System.Drawing.Point(100, 30);
            this._hcuLookUpEdit.Name = "_hcuLookUpEdit";
            this._hcuLookUpEdit.Size = new System.Drawing.Size(400, 20);
            this._hcuLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "Все")});
            this._hcuLookUpEdit.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FullName", "Наименование"));
            this._hcuLookUpEdit.Properties.DataSource = this._organizationViewBindingSource;
            this._hcuLookUpEdit.Properties.DisplayMember = "FullName";
            this._hcuLookUpEdit.Properties.ValueMember = "Id";
            this._hcuLookUpEdit.Properties.NullText = "";
            this._hcuLookUpEdit.Properties.ShowHeader = false;
            this._hcuLookUpEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.HcuLookUpEdit_ButtonClick);
            // 
            // _activeCheckEdit
            // 
            this._activeCheckEdit.Location = new System.Drawing.Point(100, 56);
            this._activeCheckEdit.Name = "_activeCheckEdit";
            this._activeCheckEdit.Size = new System.Drawing.Size(200, 19);
            this._activeCheckEdit.Properties.Caption = "Только действующие";
            // 
            // _searchButton
            // 
            this._searchButton.Location = new System.Drawing.Point(425, 3);
            this._searchButton.Name = "_searchButton";
            this._searchButton.Size = new System.Drawing.Size(75, 23);
            this._searchButton.Text = "Найти";
            this._searchButton.Click += new System.EventHandler(this.SearchButton_Click);
            // 
            // BenefitSearchPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._searchButton);
            this.Controls.Add(this._activeCheckEdit);
            this.Controls.Add(this._hcuLookUpEdit);
            this.Controls.Add(this.label2);
            this.Controls.Add(this._fioTextEdit);
            this.Controls.Add(this.label1);
            this.Name = "BenefitSearchPanel";
            this.Size = new System.Drawing.Size(510, 80);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.BindingSource _organizationViewBindingSource;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.TextEdit _fioTextEdit;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.LookUpEdit _hcuLookUpEdit;
        private DevExpress.XtraEditors.CheckEdit _activeCheckEdit;
        private DevExpress.XtraEditors.SimpleButton _searchButton;
    }
}

