namespace Client
{
    partial class FileUpdatePanel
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
            System.Windows.Forms.Label folderLabel = new System.Windows.Forms.Label();
            this._topPanel = new System.Windows.Forms.Panel();
            this._folderTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._browseButton = new DevExpress.XtraEditors.SimpleButton();
            this._uploadButton = new DevExpress.XtraEditors.SimpleButton();
            this._serversFilesJournal = new Client.Controls.Journal();
            this._topPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // folderLabel
            // 
            folderLabel.Location = new System.Drawing.Point(6, 10);
            folderLabel.AutoSize = true;
            folderLabel.Size = new System.Drawing.Size(50, 13);
            folderLabel.Text = "Папка:";
            // 
            // _folderTextEdit
            // 
            this._folderTextEdit.Location = new System.Drawing.Point(60, 7);
            this._folderTextEdit.Name = "_folderTextEdit";
            this._folderTextEdit.Size = new System.Drawing.Size(330, 20);
            this._folderTextEdit.TabIndex = 0;
            // 
            // _browseButton
            // 
            this._browseButton.Location = new System.Drawing.Point(396, 5);
            this._browseButton.Name = "_browseButton";
            this._browseButton.Size = new System.Drawing.Size(75, 23);
            this._browseButton.TabIndex = 1;
            this._browseButton.Text = "Обзор...";
            this._browseButton.Click += new System.EventHandler(this._browseButton_Click);
            // 
            // _uploadButton
            // 
            this._uploadButton.Location = new System.Drawing.Point(477, 5);
            this._uploadButton.Name = "_uploadButton";
            this._uploadButton.Size = new System.Drawing.Size(140, 23);
            this._uploadButton.TabIndex = 2;
            this._uploadButton.Text = "Загрузить на сервер";
            this._uploadButton.Click += new System.EventHandler(this._uploadButton_Click);
            // 
            // _topPanel
            // 
            this._topPanel.Controls.Add(folderLabel);
            this._topPanel.Controls.Add(this._folderTextEdit);
            this._topPanel.Controls.Add(this._browseButton);
            this._topPanel.Controls.Add(this._uploadButton);
            this._topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._topPanel.Height = 34;
            this._topPanel.Name = "_topPanel";
            // 
            // _serversFilesJournal
            // 
            this._serversFilesJournal.Dock = System.Windows.Forms.DockStyle.Fill;
            this._serversFilesJournal.Name = "_serversFilesJournal";
            // 
            // FileUpdatePanel
            // 
            this.Controls.Add(this._serversFilesJournal);
            this.Controls.Add(this._topPanel);
            this.Name = "FileUpdatePanel";
            this.Size = new System.Drawing.Size(640, 400);
            this._topPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel _topPanel;
        private DevExpress.XtraEditors.TextEdit _folderTextEdit;
        private DevExpress.XtraEditors.SimpleButton _browseButton;
        private DevExpress.XtraEditors.SimpleButton _uploadButton;
        private Client.Controls.Journal _serversFilesJournal;
    }
}
