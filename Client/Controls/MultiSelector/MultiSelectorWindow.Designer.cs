namespace Client.Controls.MultiSelector
{
    partial class MultiSelectorWindow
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
            this._list = new System.Windows.Forms.CheckedListBox();
            this._okButton = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // _list
            // 
            this._list.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._list.CheckOnClick = true;
            this._list.Location = new System.Drawing.Point(12, 12);
            this._list.Name = "_list";
            this._list.Size = new System.Drawing.Size(360, 304);
            this._list.TabIndex = 0;
            // 
            // _okButton
            // 
            this._okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._okButton.Location = new System.Drawing.Point(297, 326);
            this._okButton.Name = "_okButton";
            this._okButton.Size = new System.Drawing.Size(75, 23);
            this._okButton.TabIndex = 1;
            this._okButton.Text = "ОК";
            // 
            // MultiSelectorWindow
            // 
            this.AcceptButton = this._okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 361);
            this.Controls.Add(this._okButton);
            this.Controls.Add(this._list);
            this.MinimizeBox = false;
            this.Name = "MultiSelectorWindow";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Выбор значений";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.CheckedListBox _list;
        private DevExpress.XtraEditors.SimpleButton _okButton;
    }
}
