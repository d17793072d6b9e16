namespace Client
{
    partial class DoctorSearchPanel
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
            this._searchButton = new DevExpress.XtraEditors.SimpleButton();
            this._updateButton = new DevExpress.XtraEditors.SimpleButton();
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
            this.label1.Text = "ФИО врача";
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
            // _searchButton
            // 
            this._searchButton.Location = new System.Drawing.Point(425, 3);
            this._searchButton.Name = "_searchButton";
            this._searchButton.Size = new System.Drawing.Size(75, 23);
            this._searchButton.Text = "Найти";
            this._searchButton.Click += new System.EventHandler(this.SearchButton_Click);
            // 
            // _updateButton
            // 
            this._updateButton.Location = new System.Drawing.Point(506, 3);
            this._updateButton.Name = "_updateButton";
            this._updateButton.Size = new System.Drawing.Size(110, 23);
            this._updateButton.Text = "Обновить врачей";
            // 
            // DoctorSearchPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._updateButton);
            this.Controls.Add(this._searchButton);
            this.Controls.Add(this._hcuLookUpEdit);
            this.Controls.Add(this.label2);
            this.Controls.Add(this._fioTextEdit);
            this.Controls.Add(this.label1);
            this.Name = "DoctorSearchPanel";
            this.Size = new System.Drawing.Size(620, 56);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.BindingSource _organizationViewBindingSource;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.TextEdit _fioTextEdit;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.LookUpEdit _hcuLookUpEdit;
        private DevExpress.XtraEditors.SimpleButton _searchButton;
        private DevExpress.XtraEditors.SimpleButton _updateButton;
    }
}

