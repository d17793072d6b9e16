namespace Client.Controls
{
    partial class SearchEmployeePanel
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this._fioTextBox = new DevExpress.XtraEditors.TextEdit();
            this._organizationLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._organizationsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this._fioTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._organizationLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._organizationsBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 6);
            this.label1.Name = "label1";
            this.label1.Text = "ФИО";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 33);
            this.label2.Name = "label2";
            this.label2.Text = "Организация";
            // 
            // _fioTextBox
            // 
            this._fioTextBox.Location = new System.Drawing.Point(84, 4);
            this._fioTextBox.Name = "_fioTextBox";
            this._fioTextBox.Size = new System.Drawing.Size(340, 20);
            this._fioTextBox.TabIndex = 0;
            this._fioTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SearchField_KeyDown);
            // 
            // _organizationLookUpEdit
            // 
            this._organizationLookUpEdit.Location = new System.Drawing.Point(84, 30);
            this._organizationLookUpEdit.Name = "_organizationLookUpEdit";
            this._organizationLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "Очистить")});
            this._organizationLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FullName", "Наименование")});
            this._organizationLookUpEdit.Properties.DataSource = this._organizationsBindingSource;
            this._organizationLookUpEdit.Properties.DisplayMember = "FullName";
            this._organizationLookUpEdit.Properties.NullText = "";
            this._organizationLookUpEdit.Properties.ShowHeader = false;
            this._organizationLookUpEdit.Properties.ValueMember = "Id";
            this._organizationLookUpEdit.Size = new System.Drawing.Size(340, 20);
            this._organizationLookUpEdit.TabIndex = 1;
            this._organizationLookUpEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OrganizationLookUpEdit_ButtonClick);
            this._organizationLookUpEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SearchField_KeyDown);
            // 
            // _organizationsBindingSource
            // 
            this._organizationsBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Organizations.OrganizationView);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(434, 3);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(63, 20);
            this.simpleButton1.TabIndex = 2;
            this.simpleButton1.Text = "Поиск";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // SearchEmployeePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this._organizationLookUpEdit);
            this.Controls.Add(this._fioTextBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "SearchEmployeePanel";
            this.Size = new System.Drawing.Size(500, 56);
            ((System.ComponentModel.ISupportInitialize)(this._fioTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._organizationLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._organizationsBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.TextEdit _fioTextBox;
        private DevExpress.XtraEditors.LookUpEdit _organizationLookUpEdit;
        private System.Windows.Forms.BindingSource _organizationsBindingSource;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
    }
}
