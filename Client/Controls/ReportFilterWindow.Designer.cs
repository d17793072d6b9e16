namespace Client.Controls
{
    partial class ReportFilterWindow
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
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this._drugSelector = new Client.Controls.MultiSelector.MultiSelectorControl();
            this._producerSelector = new Client.Controls.MultiSelector.MultiSelectorControl();
            this._purchaseYearEdit = new DevExpress.XtraEditors.TextEdit();
            this._purchasePeriodLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._purchasePeriodBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._okButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this._purchaseYearEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._purchasePeriodLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._purchasePeriodBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Препараты";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Text = "Производители";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 67);
            this.label3.Name = "label3";
            this.label3.Text = "Год закупки";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 93);
            this.label4.Name = "label4";
            this.label4.Text = "Период закупки";
            // 
            // _drugSelector
            // 
            this._drugSelector.Location = new System.Drawing.Point(120, 12);
            this._drugSelector.Name = "_drugSelector";
            this._drugSelector.Size = new System.Drawing.Size(300, 20);
            this._drugSelector.TabIndex = 0;
            this._drugSelector.ValueFieldName = "Name";
            // 
            // _producerSelector
            // 
            this._producerSelector.Location = new System.Drawing.Point(120, 38);
            this._producerSelector.Name = "_producerSelector";
            this._producerSelector.Size = new System.Drawing.Size(300, 20);
            this._producerSelector.TabIndex = 1;
            this._producerSelector.ValueFieldName = "FullName";
            // 
            // _purchaseYearEdit
            // 
            this._purchaseYearEdit.Location = new System.Drawing.Point(120, 64);
            this._purchaseYearEdit.Name = "_purchaseYearEdit";
            this._purchaseYearEdit.Properties.Mask.EditMask = "0000";
            this._purchaseYearEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
            this._purchaseYearEdit.Size = new System.Drawing.Size(100, 20);
            this._purchaseYearEdit.TabIndex = 2;
            // 
            // _purchasePeriodLookUpEdit
            // 
            this._purchasePeriodLookUpEdit.Location = new System.Drawing.Point(120, 90);
            this._purchasePeriodLookUpEdit.Name = "_purchasePeriodLookUpEdit";
            this._purchasePeriodLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "Очистить")});
            this._purchasePeriodLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Период")});
            this._purchasePeriodLookUpEdit.Properties.DataSource = this._purchasePeriodBindingSource;
            this._purchasePeriodLookUpEdit.Properties.DisplayMember = "Value";
            this._purchasePeriodLookUpEdit.Properties.NullText = "";
            this._purchasePeriodLookUpEdit.Properties.ShowHeader = false;
            this._purchasePeriodLookUpEdit.Properties.ValueMember = "Id";
            this._purchasePeriodLookUpEdit.Size = new System.Drawing.Size(300, 20);
            this._purchasePeriodLookUpEdit.TabIndex = 3;
            this._purchasePeriodLookUpEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.PurchasePeriodLookUpEdit_ButtonClick);
            // 
            // _purchasePeriodBindingSource
            // 
            this._purchasePeriodBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.ConstRefs.ByteRef);
            // 
            // _okButton
            // 
            this._okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._okButton.Location = new System.Drawing.Point(345, 124);
            this._okButton.Name = "_okButton";
            this._okButton.Size = new System.Drawing.Size(75, 23);
            this._okButton.TabIndex = 4;
            this._okButton.Text = "ОК";
            // 
            // ReportFilterWindow
            // 
            this.AcceptButton = this._okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 159);
            this.Controls.Add(this._okButton);
            this.Controls.Add(this._purchasePeriodLookUpEdit);
            this.Controls.Add(this._purchaseYearEdit);
            this.Controls.Add(this._producerSelector);
            this.Controls.Add(this._drugSelector);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReportFilterWindow";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Фильтры";
            ((System.ComponentModel.ISupportInitialize)(this._purchaseYearEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._purchasePeriodLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._purchasePeriodBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private Client.Controls.MultiSelector.MultiSelectorControl _drugSelector;
        private Client.Controls.MultiSelector.MultiSelectorControl _producerSelector;
        private DevExpress.XtraEditors.TextEdit _purchaseYearEdit;
        private DevExpress.XtraEditors.LookUpEdit _purchasePeriodLookUpEdit;
        private System.Windows.Forms.BindingSource _purchasePeriodBindingSource;
        private DevExpress.XtraEditors.SimpleButton _okButton;
    }
}
