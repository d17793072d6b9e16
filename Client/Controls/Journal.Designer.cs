namespace Client.Controls
{
    partial class Journal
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
            this._bindingNavigator = new System.Windows.Forms.BindingNavigator(true);
            this._searchPanelHost = new System.Windows.Forms.Panel();
            this._gridControl = new DevExpress.XtraGrid.GridControl();
            this._gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this._progressBar = new System.Windows.Forms.ProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridControl)).BeginInit();
            this.SuspendLayout();
            // 
            // _bindingNavigator
            // 
            this._bindingNavigator.BindingSource = this._bindingSource;
            this._bindingNavigator.CountItemFormat = "из {0}";
            this._bindingNavigator.Dock = System.Windows.Forms.DockStyle.Top;
            this._bindingNavigator.Name = "_bindingNavigator";
            // 
            // _searchPanelHost
            // 
            this._searchPanelHost.Dock = System.Windows.Forms.DockStyle.Top;
            this._searchPanelHost.Name = "_searchPanelHost";
            this._searchPanelHost.Size = new System.Drawing.Size(500, 50);
            // 
            // _gridControl
            // 
            this._gridControl.DataSource = this._bindingSource;
            this._gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gridControl.MainView = this._gridView;
            this._gridControl.Name = "_gridControl";
            this._gridControl.DoubleClick += new System.EventHandler(this.GridControl_DoubleClick);
            this._gridControl.KeyUp += new System.Windows.Forms.KeyEventHandler(this.GridControl_KeyUp);
            // 
            // _progressBar
            // 
            this._progressBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._progressBar.Name = "_progressBar";
            this._progressBar.Size = new System.Drawing.Size(500, 12);
            this._progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this._progressBar.Visible = false;
            // 
            // Journal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gridControl);
            this.Controls.Add(this._progressBar);
            this.Controls.Add(this._bindingNavigator);
            this.Controls.Add(this._searchPanelHost);
            this.Name = "Journal";
            this.Size = new System.Drawing.Size(500, 300);
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridControl)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.BindingSource _bindingSource;
        private System.Windows.Forms.BindingNavigator _bindingNavigator;
        private System.Windows.Forms.Panel _searchPanelHost;
        private DevExpress.XtraGrid.GridControl _gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView _gridView;
        private System.Windows.Forms.ProgressBar _progressBar;
    }
}
