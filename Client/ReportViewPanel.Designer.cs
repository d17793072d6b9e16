namespace Client
{
    partial class ReportViewPanel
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
            this._bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._parametersHost = new System.Windows.Forms.Panel();
            this._entityReportViewer = new Client.Controls.EntityReportViewer();
            this._progressPanel = new Client.Controls.ProgressPanel();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // _parametersHost
            // 
            this._parametersHost.Dock = System.Windows.Forms.DockStyle.Top;
            this._parametersHost.Name = "_parametersHost";
            this._parametersHost.Size = new System.Drawing.Size(700, 60);
            // 
            // _entityReportViewer
            // 
            this._entityReportViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this._entityReportViewer.Name = "_entityReportViewer";
            // 
            // _progressPanel
            // 
            this._progressPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._progressPanel.Name = "_progressPanel";
            // 
            // ReportViewPanel
            // 
            this.Controls.Add(this._progressPanel);
            this.Controls.Add(this._entityReportViewer);
            this.Controls.Add(this._parametersHost);
            this.Name = "ReportViewPanel";
            this.Size = new System.Drawing.Size(700, 500);
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.BindingSource _bindingSource;
        private System.Windows.Forms.Panel _parametersHost;
        private Client.Controls.EntityReportViewer _entityReportViewer;
        private Client.Controls.ProgressPanel _progressPanel;
    }
}
