namespace Client
{
    partial class JournalPanel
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
            this._journal = new Client.Controls.Journal();
            this._captionLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _journal
            // 
            this._journal.Dock = System.Windows.Forms.DockStyle.Fill;
            this._journal.Name = "_journal";
            // 
            // _captionLabel
            // 
            this._captionLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this._captionLabel.Name = "_captionLabel";
            this._captionLabel.Size = new System.Drawing.Size(600, 20);
            this._captionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._captionLabel.Visible = false;
            // 
            // JournalPanel
            // 
            this.Controls.Add(this._journal);
            this.Controls.Add(this._captionLabel);
            this.Name = "JournalPanel";
            this.Size = new System.Drawing.Size(600, 400);
            this.ResumeLayout(false);
        }

        #endregion

        private Client.Controls.Journal _journal;
        private System.Windows.Forms.Label _captionLabel;
    }
}
