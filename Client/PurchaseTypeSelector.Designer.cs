namespace Client
{
    partial class PurchaseTypeSelector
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
            System.Windows.Forms.Label purchaseTypeLabel = new System.Windows.Forms.Label();
            this._purchaseTypeLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._okButton = new DevExpress.XtraEditors.SimpleButton();
            this._cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // purchaseTypeLabel
            // 
            purchaseTypeLabel.AutoSize = true;
            purchaseTypeLabel.Location = new System.Drawing.Point(12, 15);
            purchaseTypeLabel.Text = "Вид закупки:";
            // 
            // _purchaseTypeLookUpEdit
            // 
            this._purchaseTypeLookUpEdit.Location = new System.Drawing.Point(95, 12);
            this._purchaseTypeLookUpEdit.Name = "_purchaseTypeLookUpEdit";
            this._purchaseTypeLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._purchaseTypeLookUpEdit.Properties.DisplayMember = "Name";
            this._purchaseTypeLookUpEdit.Properties.ValueMember = "Id";
            this._purchaseTypeLookUpEdit.Properties.NullText = "";
            this._purchaseTypeLookUpEdit.Size = new System.Drawing.Size(220, 20);
            this._purchaseTypeLookUpEdit.TabIndex = 0;
            // 
            // _okButton
            // 
            this._okButton.Location = new System.Drawing.Point(159, 45);
            this._okButton.Name = "_okButton";
            this._okButton.Size = new System.Drawing.Size(75, 23);
            this._okButton.TabIndex = 1;
            this._okButton.Text = "OK";
            this._okButton.Click += new System.EventHandler(this._okButton_Click);
            // 
            // _cancelButton
            // 
            this._cancelButton.Location = new System.Drawing.Point(240, 45);
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.Size = new System.Drawing.Size(75, 23);
            this._cancelButton.TabIndex = 2;
            this._cancelButton.Text = "Отмена";
            this._cancelButton.Click += new System.EventHandler(this._cancelButton_Click);
            // 
            // PurchaseTypeSelector
            // 
            this.AcceptButton = this._okButton;
            this.ClientSize = new System.Drawing.Size(330, 80);
            this.Controls.Add(purchaseTypeLabel);
            this.Controls.Add(this._purchaseTypeLookUpEdit);
            this.Controls.Add(this._okButton);
            this.Controls.Add(this._cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PurchaseTypeSelector";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Вид закупки";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LookUpEdit _purchaseTypeLookUpEdit;
        private DevExpress.XtraEditors.SimpleButton _okButton;
        private DevExpress.XtraEditors.SimpleButton _cancelButton;
    }
}
