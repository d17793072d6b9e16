namespace Client.Controls
{
    partial class IntervalDateTime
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
            this._fromLabel = new System.Windows.Forms.Label();
            this._beginDateEdit = new Client.Controls.MaskDateEdit();
            this._toLabel = new System.Windows.Forms.Label();
            this._endDateEdit = new Client.Controls.MaskDateEdit();
            this._intervalCheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // _fromLabel
            // 
            this._fromLabel.Location = new System.Drawing.Point(0, 4);
            this._fromLabel.Name = "_fromLabel";
            this._fromLabel.Size = new System.Drawing.Size(16, 20);
            // 
            // _beginDateEdit
            // 
            this._beginDateEdit.Location = new System.Drawing.Point(16, 2);
            this._beginDateEdit.Name = "_beginDateEdit";
            this._beginDateEdit.Size = new System.Drawing.Size(100, 20);
            this._beginDateEdit.TabIndex = 0;
            // 
            // _toLabel
            // 
            this._toLabel.Location = new System.Drawing.Point(120, 4);
            this._toLabel.Name = "_toLabel";
            this._toLabel.Size = new System.Drawing.Size(22, 20);
            this._toLabel.Text = "по";
            // 
            // _endDateEdit
            // 
            this._endDateEdit.Location = new System.Drawing.Point(142, 2);
            this._endDateEdit.Name = "_endDateEdit";
            this._endDateEdit.Size = new System.Drawing.Size(100, 20);
            this._endDateEdit.TabIndex = 1;
            // 
            // _intervalCheckBox
            // 
            this._intervalCheckBox.Location = new System.Drawing.Point(246, 2);
            this._intervalCheckBox.Name = "_intervalCheckBox";
            this._intervalCheckBox.Size = new System.Drawing.Size(80, 22);
            this._intervalCheckBox.TabIndex = 2;
            this._intervalCheckBox.Text = "Интервал";
            // 
            // IntervalDateTime
            // 
            this.Controls.Add(this._fromLabel);
            this.Controls.Add(this._beginDateEdit);
            this.Controls.Add(this._toLabel);
            this.Controls.Add(this._endDateEdit);
            this.Controls.Add(this._intervalCheckBox);
            this.Name = "IntervalDateTime";
            this.Size = new System.Drawing.Size(330, 26);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label _fromLabel;
        private Client.Controls.MaskDateEdit _beginDateEdit;
        private System.Windows.Forms.Label _toLabel;
        private Client.Controls.MaskDateEdit _endDateEdit;
        private System.Windows.Forms.CheckBox _intervalCheckBox;
    }
}
