namespace Client.VersionInfo
{
    partial class VersionInfoPanel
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
            this._topPanel = new System.Windows.Forms.Panel();
            this._previousButton = new DevExpress.XtraEditors.SimpleButton();
            this._nextButton = new DevExpress.XtraEditors.SimpleButton();
            this._fileLabel = new System.Windows.Forms.Label();
            this._textBox = new System.Windows.Forms.TextBox();
            this._topPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _previousButton
            // 
            this._previousButton.Location = new System.Drawing.Point(6, 5);
            this._previousButton.Name = "_previousButton";
            this._previousButton.Size = new System.Drawing.Size(100, 23);
            this._previousButton.TabIndex = 0;
            this._previousButton.Text = "< Предыдущая";
            this._previousButton.Click += new System.EventHandler(this._previousButton_Click);
            // 
            // _nextButton
            // 
            this._nextButton.Location = new System.Drawing.Point(112, 5);
            this._nextButton.Name = "_nextButton";
            this._nextButton.Size = new System.Drawing.Size(100, 23);
            this._nextButton.TabIndex = 1;
            this._nextButton.Text = "Следующая >";
            this._nextButton.Click += new System.EventHandler(this._nextButton_Click);
            // 
            // _fileLabel
            // 
            this._fileLabel.AutoSize = true;
            this._fileLabel.Location = new System.Drawing.Point(222, 10);
            this._fileLabel.Name = "_fileLabel";
            // 
            // _topPanel
            // 
            this._topPanel.Controls.Add(this._previousButton);
            this._topPanel.Controls.Add(this._nextButton);
            this._topPanel.Controls.Add(this._fileLabel);
            this._topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._topPanel.Height = 34;
            this._topPanel.Name = "_topPanel";
            // 
            // _textBox
            // 
            this._textBox.BackColor = System.Drawing.SystemColors.Window;
            this._textBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this._textBox.Multiline = true;
            this._textBox.Name = "_textBox";
            this._textBox.ReadOnly = true;
            this._textBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._textBox.TabIndex = 2;
            // 
            // VersionInfoPanel
            // 
            this.Controls.Add(this._textBox);
            this.Controls.Add(this._topPanel);
            this.Name = "VersionInfoPanel";
            this.Size = new System.Drawing.Size(640, 400);
            this._topPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel _topPanel;
        private DevExpress.XtraEditors.SimpleButton _previousButton;
        private DevExpress.XtraEditors.SimpleButton _nextButton;
        private System.Windows.Forms.Label _fileLabel;
        private System.Windows.Forms.TextBox _textBox;
    }
}
