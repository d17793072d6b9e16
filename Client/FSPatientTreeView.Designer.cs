namespace Client
{
    partial class FSPatientTreeView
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
            this._searchPanel = new Client.PatientFuzzySearchPanel();
            this._treeView = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // _bindingSource
            // 
            this._bindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Person.Patients.ShortPatientView);
            // 
            // _searchPanel
            // 
            this._searchPanel.Name = "_searchPanel";
            this._searchPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._searchPanel.Height = 82;
            // 
            // _treeView
            // 
            this._treeView.Name = "_treeView";
            this._treeView.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // FSPatientTreeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._treeView);
            this.Controls.Add(this._searchPanel);
            this.Name = "FSPatientTreeView";
            this.Size = new System.Drawing.Size(614, 400);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.BindingSource _bindingSource;
        private Client.PatientFuzzySearchPanel _searchPanel;
        private System.Windows.Forms.TreeView _treeView;
    }
}

