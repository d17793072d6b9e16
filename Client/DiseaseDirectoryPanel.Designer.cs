namespace Client
{
    partial class DiseaseDirectoryPanel
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this._searchPanel = new System.Windows.Forms.Panel();
            this._searchLabel = new System.Windows.Forms.Label();
            this._searchTextBox = new DevExpress.XtraEditors.TextEdit();
            this._searchButton = new DevExpress.XtraEditors.SimpleButton();
            this._searchPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _searchPanel
            // 
            this._searchPanel.Controls.Add(this._searchLabel);
            this._searchPanel.Controls.Add(this._searchTextBox);
            this._searchPanel.Controls.Add(this._searchButton);
            this._searchPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._searchPanel.Name = "_searchPanel";
            this._searchPanel.Size = new System.Drawing.Size(600, 30);
            // 
            // _searchLabel
            // 
            this._searchLabel.AutoSize = true;
            this._searchLabel.Location = new System.Drawing.Point(3, 8);
            this._searchLabel.Name = "_searchLabel";
            this._searchLabel.Text = "Код или наименование";
            // 
            // _searchTextBox
            // 
            this._searchTextBox.Location = new System.Drawing.Point(150, 5);
            this._searchTextBox.Name = "_searchTextBox";
            this._searchTextBox.Size = new System.Drawing.Size(250, 20);
            this._searchTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SearchTextBox_KeyDown);
            // 
            // _searchButton
            // 
            this._searchButton.Location = new System.Drawing.Point(406, 4);
            this._searchButton.Name = "_searchButton";
            this._searchButton.Size = new System.Drawing.Size(90, 22);
            this._searchButton.Text = "Поиск";
            this._searchButton.Click += new System.EventHandler(this.SearchButton_Click);
            // 
            // DiseaseDirectoryPanel
            // 
            this.Controls.Add(this._searchPanel);
            this.Name = "DiseaseDirectoryPanel";
            this._searchPanel.ResumeLayout(false);
            this._searchPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel _searchPanel;
        private System.Windows.Forms.Label _searchLabel;
        private DevExpress.XtraEditors.TextEdit _searchTextBox;
        private DevExpress.XtraEditors.SimpleButton _searchButton;
    }
}
