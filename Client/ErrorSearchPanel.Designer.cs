namespace Client
{
    partial class ErrorSearchPanel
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
            System.Windows.Forms.Label dateLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label userLabel = new System.Windows.Forms.Label();
            this._interval = new Client.Controls.IntervalDateTime();
            this._userTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._searchButton = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // dateLabel
            // 
            dateLabel.Location = new System.Drawing.Point(4, 7);
            dateLabel.AutoSize = true;
            dateLabel.Size = new System.Drawing.Size(40, 13);
            dateLabel.Text = "Дата";
            // 
            // _interval
            // 
            this._interval.Location = new System.Drawing.Point(46, 2);
            this._interval.Name = "_interval";
            this._interval.Size = new System.Drawing.Size(250, 26);
            this._interval.TabIndex = 0;
            // 
            // userLabel
            // 
            userLabel.Location = new System.Drawing.Point(300, 7);
            userLabel.AutoSize = true;
            userLabel.Size = new System.Drawing.Size(85, 13);
            userLabel.Text = "Пользователь";
            // 
            // _userTextEdit
            // 
            this._userTextEdit.Location = new System.Drawing.Point(388, 4);
            this._userTextEdit.Name = "_userTextEdit";
            this._userTextEdit.Size = new System.Drawing.Size(120, 20);
            this._userTextEdit.TabIndex = 1;
            // 
            // _searchButton
            // 
            this._searchButton.Location = new System.Drawing.Point(514, 3);
            this._searchButton.Name = "_searchButton";
            this._searchButton.Size = new System.Drawing.Size(63, 22);
            this._searchButton.TabIndex = 2;
            this._searchButton.Text = "Поиск";
            this._searchButton.Click += new System.EventHandler(this._searchButton_Click);
            // 
            // ErrorSearchPanel
            // 
            this.Controls.Add(dateLabel);
            this.Controls.Add(this._interval);
            this.Controls.Add(userLabel);
            this.Controls.Add(this._userTextEdit);
            this.Controls.Add(this._searchButton);
            this.Name = "ErrorSearchPanel";
            this.Size = new System.Drawing.Size(590, 30);
            this.ResumeLayout(false);
        }

        #endregion

        private Client.Controls.IntervalDateTime _interval;
        private DevExpress.XtraEditors.TextEdit _userTextEdit;
        private DevExpress.XtraEditors.SimpleButton _searchButton;
    }
}
