namespace Client
{
    partial class TmpPurchaseView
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
            System.Windows.Forms.Label yearLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label periodLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label budgetLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label numberLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label summLabel = new System.Windows.Forms.Label();
            this._purchaseBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._periodBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._budgetBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._yearTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._periodLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._budgetLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._auctionNumberTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._totalSummTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._saveButton = new DevExpress.XtraEditors.SimpleButton();
            this._closeButton = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // labels
            // 
            yearLabel.Location = new System.Drawing.Point(5, 8);
            yearLabel.Size = new System.Drawing.Size(110, 13);
            yearLabel.Text = "Год:";
            periodLabel.Location = new System.Drawing.Point(5, 34);
            periodLabel.Size = new System.Drawing.Size(110, 13);
            periodLabel.Text = "Период:";
            budgetLabel.Location = new System.Drawing.Point(5, 60);
            budgetLabel.Size = new System.Drawing.Size(110, 13);
            budgetLabel.Text = "Бюджет:";
            numberLabel.Location = new System.Drawing.Point(5, 86);
            numberLabel.Size = new System.Drawing.Size(110, 13);
            numberLabel.Text = "Номер протокола:";
            summLabel.Location = new System.Drawing.Point(5, 112);
            summLabel.Size = new System.Drawing.Size(110, 13);
            summLabel.Text = "Сумма:";
            // 
            // _purchaseBindingSource
            // 
            this._purchaseBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Documents.Purchase.Purchase);
            // 
            // _yearTextEdit
            // 
            this._yearTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._purchaseBindingSource, "Year", true));
            this._yearTextEdit.Location = new System.Drawing.Point(120, 5);
            this._yearTextEdit.Name = "_yearTextEdit";
            this._yearTextEdit.Size = new System.Drawing.Size(60, 20);
            // 
            // _periodLookUpEdit
            // 
            this._periodLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._purchaseBindingSource, "Quarter", true));
            this._periodLookUpEdit.Location = new System.Drawing.Point(120, 31);
            this._periodLookUpEdit.Name = "_periodLookUpEdit";
            this._periodLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._periodLookUpEdit.Properties.DataSource = this._periodBindingSource;
            this._periodLookUpEdit.Properties.DisplayMember = "Value";
            this._periodLookUpEdit.Properties.ValueMember = "Id";
            this._periodLookUpEdit.Properties.NullText = "";
            this._periodLookUpEdit.Size = new System.Drawing.Size(200, 20);
            // 
            // _budgetLookUpEdit
            // 
            this._budgetLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._purchaseBindingSource, "Budget", true));
            this._budgetLookUpEdit.Location = new System.Drawing.Point(120, 57);
            this._budgetLookUpEdit.Name = "_budgetLookUpEdit";
            this._budgetLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._budgetLookUpEdit.Properties.DataSource = this._budgetBindingSource;
            this._budgetLookUpEdit.Properties.DisplayMember = "Value";
            this._budgetLookUpEdit.Properties.ValueMember = "Id";
            this._budgetLookUpEdit.Properties.NullText = "";
            this._budgetLookUpEdit.Size = new System.Drawing.Size(200, 20);
            // 
            // _auctionNumberTextEdit
            // 
            this._auctionNumberTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._purchaseBindingSource, "AuctionNumber", true));
            this._auctionNumberTextEdit.Location = new System.Drawing.Point(120, 83);
            this._auctionNumberTextEdit.Name = "_auctionNumberTextEdit";
            this._auctionNumberTextEdit.Size = new System.Drawing.Size(200, 20);
            // 
            // _totalSummTextEdit
            // 
            this._totalSummTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._purchaseBindingSource, "TotalSumm", true));
            this._totalSummTextEdit.Location = new System.Drawing.Point(120, 109);
            this._totalSummTextEdit.Name = "_totalSummTextEdit";
            this._totalSummTextEdit.Size = new System.Drawing.Size(120, 20);
            // 
            // _saveButton
            // 
            this._saveButton.Location = new System.Drawing.Point(164, 140);
            this._saveButton.Name = "_saveButton";
            this._saveButton.Size = new System.Drawing.Size(75, 23);
            this._saveButton.Text = "Сохранить";
            this._saveButton.Click += new System.EventHandler(this._saveButton_Click);
            // 
            // _closeButton
            // 
            this._closeButton.Location = new System.Drawing.Point(245, 140);
            this._closeButton.Name = "_closeButton";
            this._closeButton.Size = new System.Drawing.Size(75, 23);
            this._closeButton.Text = "Закрыть";
            this._closeButton.Click += new System.EventHandler(this._closeButton_Click);
            // 
            // TmpPurchaseView
            // 
            this.Controls.Add(yearLabel);
            this.Controls.Add(periodLabel);
            this.Controls.Add(budgetLabel);
            this.Controls.Add(numberLabel);
            this.Controls.Add(summLabel);
            this.Controls.Add(this._yearTextEdit);
            this.Controls.Add(this._periodLookUpEdit);
            this.Controls.Add(this._budgetLookUpEdit);
            this.Controls.Add(this._auctionNumberTextEdit);
            this.Controls.Add(this._totalSummTextEdit);
            this.Controls.Add(this._saveButton);
            this.Controls.Add(this._closeButton);
            this.Name = "TmpPurchaseView";
            this.Size = new System.Drawing.Size(330, 170);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.BindingSource _purchaseBindingSource;
        private System.Windows.Forms.BindingSource _periodBindingSource;
        private System.Windows.Forms.BindingSource _budgetBindingSource;
        private DevExpress.XtraEditors.TextEdit _yearTextEdit;
        private DevExpress.XtraEditors.LookUpEdit _periodLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit _budgetLookUpEdit;
        private DevExpress.XtraEditors.TextEdit _auctionNumberTextEdit;
        private DevExpress.XtraEditors.TextEdit _totalSummTextEdit;
        private DevExpress.XtraEditors.SimpleButton _saveButton;
        private DevExpress.XtraEditors.SimpleButton _closeButton;
    }
}
