namespace Client
{
    partial class OrganizationSearchPanel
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
            System.Windows.Forms.Label nameLabel = new System.Windows.Forms.Label();
            this._nameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._searchButton = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // nameLabel
            // 
            nameLabel.Location = new System.Drawing.Point(4, 7);
            nameLabel.Size = new System.Drawing.Size(90, 15);
            nameLabel.Text = "Наименование";
            // 
            // _nameTextEdit
            // 
            this._nameTextEdit.Location = new System.Drawing.Point(96, 4);
            this._nameTextEdit.Name = "_nameTextEdit";
            this._nameTextEdit.Size = new System.Drawing.Size(250, 20);
            this._nameTextEdit.TabIndex = 0;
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
            // OrganizationSearchPanel
            // 
            this.Controls.Add(nameLabel);
            this.Controls.Add(this._nameTextEdit);
            this.Controls.Add(this._searchButton);
            this.Name = "OrganizationSearchPanel";
            this.Size = new System.Drawing.Size(430, 30);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.TextEdit _nameTextEdit;
        private DevExpress.XtraEditors.SimpleButton _searchButton;
    }
}
