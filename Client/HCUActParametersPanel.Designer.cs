namespace Client
{
    partial class HCUActParametersPanel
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
            this._documentLabel = new System.Windows.Forms.Label();
            this._documentTextBox = new System.Windows.Forms.TextBox();
            this._contractorLabel = new System.Windows.Forms.Label();
            this._contractorTextBox = new System.Windows.Forms.TextBox();
            this._fioLabel = new System.Windows.Forms.Label();
            this._fioTextBox = new System.Windows.Forms.TextBox();
            this._positionLabel = new System.Windows.Forms.Label();
            this._positionTextBox = new System.Windows.Forms.TextBox();
            this._applyButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // _documentLabel
            // 
            this._documentLabel.AutoSize = true;
            this._documentLabel.Location = new System.Drawing.Point(3, 9);
            this._documentLabel.Name = "_documentLabel";
            this._documentLabel.Text = "Документ";
            // 
            // _documentTextBox
            // 
            this._documentTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "Document", true));
            this._documentTextBox.Location = new System.Drawing.Point(80, 6);
            this._documentTextBox.Name = "_documentTextBox";
            this._documentTextBox.Size = new System.Drawing.Size(200, 20);
            // 
            // _contractorLabel
            // 
            this._contractorLabel.AutoSize = true;
            this._contractorLabel.Location = new System.Drawing.Point(3, 35);
            this._contractorLabel.Name = "_contractorLabel";
            this._contractorLabel.Text = "Сторона";
            // 
            // _contractorTextBox
            // 
            this._contractorTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "Contractor", true));
            this._contractorTextBox.Location = new System.Drawing.Point(80, 32);
            this._contractorTextBox.Name = "_contractorTextBox";
            this._contractorTextBox.Size = new System.Drawing.Size(200, 20);
            // 
            // _fioLabel
            // 
            this._fioLabel.AutoSize = true;
            this._fioLabel.Location = new System.Drawing.Point(3, 61);
            this._fioLabel.Name = "_fioLabel";
            this._fioLabel.Text = "ФИО";
            // 
            // _fioTextBox
            // 
            this._fioTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "FIO", true));
            this._fioTextBox.Location = new System.Drawing.Point(80, 58);
            this._fioTextBox.Name = "_fioTextBox";
            this._fioTextBox.Size = new System.Drawing.Size(200, 20);
            // 
            // _positionLabel
            // 
            this._positionLabel.AutoSize = true;
            this._positionLabel.Location = new System.Drawing.Point(3, 87);
            this._positionLabel.Name = "_positionLabel";
            this._positionLabel.Text = "Должность";
            // 
            // _positionTextBox
            // 
            this._positionTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "Position", true));
            this._positionTextBox.Location = new System.Drawing.Point(80, 84);
            this._positionTextBox.Name = "_positionTextBox";
            this._positionTextBox.Size = new System.Drawing.Size(200, 20);
            // 
            // _applyButton
            // 
            this._applyButton.Location = new System.Drawing.Point(80, 110);
            this._applyButton.Name = "_applyButton";
            this._applyButton.Size = new System.Drawing.Size(90, 23);
            this._applyButton.Text = "Применить";
            this._applyButton.Click += new System.EventHandler(this.ApplyButton_Click);
            // 
            // HCUActParametersPanel
            // 
            this.Controls.Add(this._documentLabel);
            this.Controls.Add(this._documentTextBox);
            this.Controls.Add(this._contractorLabel);
            this.Controls.Add(this._contractorTextBox);
            this.Controls.Add(this._fioLabel);
            this.Controls.Add(this._fioTextBox);
            this.Controls.Add(this._positionLabel);
            this.Controls.Add(this._positionTextBox);
            this.Controls.Add(this._applyButton);
            this.Name = "HCUActParametersPanel";
            this.Size = new System.Drawing.Size(290, 140);
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.BindingSource _bindingSource;
        private System.Windows.Forms.Label _documentLabel;
        private System.Windows.Forms.TextBox _documentTextBox;
        private System.Windows.Forms.Label _contractorLabel;
        private System.Windows.Forms.TextBox _contractorTextBox;
        private System.Windows.Forms.Label _fioLabel;
        private System.Windows.Forms.TextBox _fioTextBox;
        private System.Windows.Forms.Label _positionLabel;
        private System.Windows.Forms.TextBox _positionTextBox;
        private DevExpress.XtraEditors.SimpleButton _applyButton;
    }
}
