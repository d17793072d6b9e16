namespace Client
{
    partial class BreakUpForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this._drugLabel = new System.Windows.Forms.Label();
            this._countsGrid = new System.Windows.Forms.DataGridView();
            this._countColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._okButton = new System.Windows.Forms.Button();
            this._cancelButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this._countsGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // _drugLabel
            // 
            this._drugLabel.Location = new System.Drawing.Point(8, 8);
            this._drugLabel.Name = "_drugLabel";
            this._drugLabel.Size = new System.Drawing.Size(300, 32);
            // 
            // _countsGrid
            // 
            this._countColumn.HeaderText = "Количество части";
            this._countColumn.Name = "_countColumn";
            this._countColumn.Width = 200;
            this._countsGrid.Columns.Add(this._countColumn);
            this._countsGrid.Location = new System.Drawing.Point(8, 44);
            this._countsGrid.Name = "_countsGrid";
            this._countsGrid.Size = new System.Drawing.Size(300, 160);
            // 
            // _okButton
            // 
            this._okButton.Location = new System.Drawing.Point(152, 212);
            this._okButton.Name = "_okButton";
            this._okButton.Size = new System.Drawing.Size(75, 23);
            this._okButton.Text = "ОК";
            this._okButton.Click += new System.EventHandler(this._okButton_Click);
            // 
            // _cancelButton
            // 
            this._cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._cancelButton.Location = new System.Drawing.Point(233, 212);
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.Size = new System.Drawing.Size(75, 23);
            this._cancelButton.Text = "Отмена";
            // 
            // BreakUpForm
            // 
            this.AcceptButton = this._okButton;
            this.CancelButton = this._cancelButton;
            this.ClientSize = new System.Drawing.Size(316, 243);
            this.Controls.Add(this._drugLabel);
            this.Controls.Add(this._countsGrid);
            this.Controls.Add(this._okButton);
            this.Controls.Add(this._cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "BreakUpForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Разбивка позиции";
            ((System.ComponentModel.ISupportInitialize)(this._countsGrid)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label _drugLabel;
        private System.Windows.Forms.DataGridView _countsGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn _countColumn;
        private System.Windows.Forms.Button _okButton;
        private System.Windows.Forms.Button _cancelButton;
    }
}
