namespace Client.Controls
{
    partial class ProgressPanel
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
            this._label = new System.Windows.Forms.Label();
            this._progressBar = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // _label
            // 
            this._label.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._label.Location = new System.Drawing.Point(50, 30);
            this._label.Name = "_label";
            this._label.Size = new System.Drawing.Size(200, 20);
            this._label.Text = "Загрузка данных...";
            this._label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _progressBar
            // 
            this._progressBar.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._progressBar.Location = new System.Drawing.Point(50, 55);
            this._progressBar.Name = "_progressBar";
            this._progressBar.Size = new System.Drawing.Size(200, 16);
            this._progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // ProgressPanel
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this._label);
            this.Controls.Add(this._progressBar);
            this.Name = "ProgressPanel";
            this.Size = new System.Drawing.Size(300, 100);
            this.Visible = false;
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label _label;
        private System.Windows.Forms.ProgressBar _progressBar;
    }
}
