namespace Client
{
    partial class DirectoryGridPanel<T>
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
            this._grid = new System.Windows.Forms.DataGridView();
            this._buttonsPanel = new System.Windows.Forms.Panel();
            this._addButton = new DevExpress.XtraEditors.SimpleButton();
            this._deleteButton = new DevExpress.XtraEditors.SimpleButton();
            this._saveButton = new DevExpress.XtraEditors.SimpleButton();
            this._progressPanel = new Client.Controls.ProgressPanel();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._grid)).BeginInit();
            this._buttonsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _grid
            // 
            this._grid.AllowUserToAddRows = false;
            this._grid.AllowUserToDeleteRows = false;
            this._grid.AutoGenerateColumns = false;
            this._grid.BackgroundColor = System.Drawing.SystemColors.Window;
            this._grid.DataSource = this._bindingSource;
            this._grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this._grid.Name = "_grid";
            this._grid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.Grid_CellValueChanged);
            // 
            // _buttonsPanel
            // 
            this._buttonsPanel.Controls.Add(this._addButton);
            this._buttonsPanel.Controls.Add(this._deleteButton);
            this._buttonsPanel.Controls.Add(this._saveButton);
            this._buttonsPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._buttonsPanel.Name = "_buttonsPanel";
            this._buttonsPanel.Size = new System.Drawing.Size(600, 30);
            // 
            // _addButton
            // 
            this._addButton.Location = new System.Drawing.Point(3, 4);
            this._addButton.Name = "_addButton";
            this._addButton.Size = new System.Drawing.Size(90, 22);
            this._addButton.Text = "Добавить";
            this._addButton.Click += new System.EventHandler(this.AddButton_Click);
            // 
            // _deleteButton
            // 
            this._deleteButton.Location = new System.Drawing.Point(99, 4);
            this._deleteButton.Name = "_deleteButton";
            this._deleteButton.Size = new System.Drawing.Size(90, 22);
            this._deleteButton.Text = "Удалить";
            this._deleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
            // 
            // _saveButton
            // 
            this._saveButton.Enabled = false;
            this._saveButton.Location = new System.Drawing.Point(195, 4);
            this._saveButton.Name = "_saveButton";
            this._saveButton.Size = new System.Drawing.Size(90, 22);
            this._saveButton.Text = "Сохранить";
            this._saveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // _progressPanel
            // 
            this._progressPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._progressPanel.Name = "_progressPanel";
            this._progressPanel.Visible = false;
            // 
            // DirectoryGridPanel
            // 
            this.Controls.Add(this._grid);
            this.Controls.Add(this._progressPanel);
            this.Controls.Add(this._buttonsPanel);
            this.Name = "DirectoryGridPanel";
            this.Size = new System.Drawing.Size(600, 400);
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._grid)).EndInit();
            this._buttonsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.BindingSource _bindingSource;
        private System.Windows.Forms.DataGridView _grid;
        private System.Windows.Forms.Panel _buttonsPanel;
        private DevExpress.XtraEditors.SimpleButton _addButton;
        private DevExpress.XtraEditors.SimpleButton _deleteButton;
        private DevExpress.XtraEditors.SimpleButton _saveButton;
        private Client.Controls.ProgressPanel _progressPanel;
    }
}
