namespace Client
{
    partial class RoleActionManagementPanel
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
            this._tabControl = new System.Windows.Forms.TabControl();
            this._rolesPage = new System.Windows.Forms.TabPage();
            this._summaryPage = new System.Windows.Forms.TabPage();
            this._roleJournal = new Client.Controls.Journal();
            this._actionsJournal = new Client.Controls.Journal();
            this._actionInRolesJournal = new Client.Controls.Journal();
            this._applyPanel = new System.Windows.Forms.Panel();
            this._applyButton = new DevExpress.XtraEditors.SimpleButton();
            this._actionInRolesLabel = new System.Windows.Forms.Label();
            this._summaryGridView = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this._summaryGridView)).BeginInit();
            this._tabControl.SuspendLayout();
            this._rolesPage.SuspendLayout();
            this._summaryPage.SuspendLayout();
            this._applyPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _tabControl
            // 
            this._tabControl.Controls.Add(this._rolesPage);
            this._tabControl.Controls.Add(this._summaryPage);
            this._tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tabControl.Name = "_tabControl";
            // 
            // _rolesPage
            // 
            this._rolesPage.Controls.Add(this._actionsJournal);
            this._rolesPage.Controls.Add(this._actionInRolesLabel);
            this._rolesPage.Controls.Add(this._actionInRolesJournal);
            this._rolesPage.Controls.Add(this._roleJournal);
            this._rolesPage.Name = "_rolesPage";
            this._rolesPage.Text = "Роли и действия";
            // 
            // _roleJournal
            // 
            this._roleJournal.Dock = System.Windows.Forms.DockStyle.Left;
            this._roleJournal.Name = "_roleJournal";
            this._roleJournal.Width = 260;
            // 
            // _actionInRolesJournal
            // 
            this._actionInRolesJournal.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._actionInRolesJournal.Height = 150;
            this._actionInRolesJournal.Name = "_actionInRolesJournal";
            // 
            // _actionInRolesLabel
            // 
            this._actionInRolesLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._actionInRolesLabel.Height = 20;
            this._actionInRolesLabel.Name = "_actionInRolesLabel";
            this._actionInRolesLabel.Text = "Роли, которым разрешено выбранное действие:";
            this._actionInRolesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _applyPanel
            // 
            this._applyPanel.Controls.Add(this._applyButton);
            this._applyPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._applyPanel.Height = 30;
            this._applyPanel.Name = "_applyPanel";
            // 
            // _applyButton
            // 
            this._applyButton.Location = new System.Drawing.Point(4, 3);
            this._applyButton.Name = "_applyButton";
            this._applyButton.Size = new System.Drawing.Size(200, 23);
            this._applyButton.Text = "Применить действия к роли";
            this._applyButton.Click += new System.EventHandler(this._applyButton_Click);
            // 
            // _actionsJournal
            // 
            this._actionsJournal.Dock = System.Windows.Forms.DockStyle.Fill;
            this._actionsJournal.Name = "_actionsJournal";
            // 
            // _summaryPage
            // 
            this._summaryPage.Controls.Add(this._summaryGridView);
            this._summaryPage.Name = "_summaryPage";
            this._summaryPage.Text = "Сводная таблица";
            // 
            // _summaryGridView
            // 
            this._summaryGridView.AllowUserToAddRows = false;
            this._summaryGridView.AllowUserToDeleteRows = false;
            this._summaryGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this._summaryGridView.Name = "_summaryGridView";
            this._summaryGridView.ReadOnly = true;
            // 
            // RoleActionManagementPanel
            // 
            this.Controls.Add(this._tabControl);
            this.Controls.Add(this._applyPanel);
            this.Name = "RoleActionManagementPanel";
            this.Size = new System.Drawing.Size(800, 500);
            ((System.ComponentModel.ISupportInitialize)(this._summaryGridView)).EndInit();
            this._applyPanel.ResumeLayout(false);
            this._rolesPage.ResumeLayout(false);
            this._summaryPage.ResumeLayout(false);
            this._tabControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl _tabControl;
        private System.Windows.Forms.TabPage _rolesPage;
        private System.Windows.Forms.TabPage _summaryPage;
        private Client.Controls.Journal _roleJournal;
        private Client.Controls.Journal _actionsJournal;
        private Client.Controls.Journal _actionInRolesJournal;
        private System.Windows.Forms.Panel _applyPanel;
        private DevExpress.XtraEditors.SimpleButton _applyButton;
        private System.Windows.Forms.Label _actionInRolesLabel;
        private System.Windows.Forms.DataGridView _summaryGridView;
    }
}
