namespace Client
{
    partial class CertificateSearchPanel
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
            System.Windows.Forms.Label numberLabel = new System.Windows.Forms.Label();
            this._numberTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._searchButton = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // numberLabel
            // 
            numberLabel.Location = new System.Drawing.Point(4, 7);
            numberLabel.Size = new System.Drawing.Size(90, 15);
            numberLabel.Text = "Номер";
            // 
            // _numberTextEdit
            // 
            this._numberTextEdit.Location = new System.Drawing.Point(96, 4);
            this._numberTextEdit.Name = "_numberTextEdit";
            this._numberTextEdit.Size = new System.Drawing.Size(250, 20);
            this._numberTextEdit.TabIndex = 0;
            // 
            // _searchButton
            // 
            this._searchButton.Location = new System.Drawing.Point(352, 3);
            this._searchButton.Name = "_searchButton";
            this._searchButton.Size = new System.Drawing.Size(63, 22);
            this._searchButton.TabIndex = 1;
            this._searchButton.Text = "Поиск";
            this._searchButton.Click += new System.EventHandler(this._searchButton_Click);
            // 
            // CertificateSearchPanel
            // 
            this.Controls.Add(numberLabel);
            this.Controls.Add(this._numberTextEdit);
            this.Controls.Add(this._searchButton);
            this.Name = "CertificateSearchPanel";
            this.Size = new System.Drawing.Size(430, 30);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.TextEdit _numberTextEdit;
        private DevExpress.XtraEditors.SimpleButton _searchButton;
    }
}
