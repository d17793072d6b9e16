namespace Client
{
    partial class WriteOffActParams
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
            this._publicManLabel = new System.Windows.Forms.Label();
            this._publicManTextBox = new System.Windows.Forms.TextBox();
            this._headerLabel = new System.Windows.Forms.Label();
            this._headerTextBox = new System.Windows.Forms.TextBox();
            this._commisionLabel = new System.Windows.Forms.Label();
            this._commisionTextBox = new System.Windows.Forms.TextBox();
            this._buildButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _publicManLabel
            // 
            this._publicManLabel.Location = new System.Drawing.Point(3, 6);
            this._publicManLabel.Size = new System.Drawing.Size(160, 20);
            this._publicManLabel.Text = "Утверждаю:";
            // 
            // _publicManTextBox
            // 
            this._publicManTextBox.Location = new System.Drawing.Point(170, 3);
            this._publicManTextBox.Name = "_publicManTextBox";
            this._publicManTextBox.Size = new System.Drawing.Size(300, 20);
            // 
            // _headerLabel
            // 
            this._headerLabel.Location = new System.Drawing.Point(3, 32);
            this._headerLabel.Size = new System.Drawing.Size(160, 20);
            this._headerLabel.Text = "Председатель комиссии:";
            // 
            // _headerTextBox
            // 
            this._headerTextBox.Location = new System.Drawing.Point(170, 29);
            this._headerTextBox.Name = "_headerTextBox";
            this._headerTextBox.Size = new System.Drawing.Size(300, 20);
            // 
            // _commisionLabel
            // 
            this._commisionLabel.Location = new System.Drawing.Point(3, 58);
            this._commisionLabel.Size = new System.Drawing.Size(160, 20);
            this._commisionLabel.Text = "Члены комиссии:";
            // 
            // _commisionTextBox
            // 
            this._commisionTextBox.Location = new System.Drawing.Point(170, 55);
            this._commisionTextBox.Multiline = true;
            this._commisionTextBox.Name = "_commisionTextBox";
            this._commisionTextBox.Size = new System.Drawing.Size(300, 50);
            // 
            // _buildButton
            // 
            this._buildButton.Location = new System.Drawing.Point(480, 82);
            this._buildButton.Name = "_buildButton";
            this._buildButton.Size = new System.Drawing.Size(110, 23);
            this._buildButton.Text = "Сформировать";
            this._buildButton.Click += new System.EventHandler(this.BuildButton_Click);
            // 
            // WriteOffActParams
            // 
            this.Controls.Add(this._publicManLabel);
            this.Controls.Add(this._publicManTextBox);
            this.Controls.Add(this._headerLabel);
            this.Controls.Add(this._headerTextBox);
            this.Controls.Add(this._commisionLabel);
            this.Controls.Add(this._commisionTextBox);
            this.Controls.Add(this._buildButton);
            this.Name = "WriteOffActParams";
            this.Size = new System.Drawing.Size(600, 110);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label _publicManLabel;
        private System.Windows.Forms.TextBox _publicManTextBox;
        private System.Windows.Forms.Label _headerLabel;
        private System.Windows.Forms.TextBox _headerTextBox;
        private System.Windows.Forms.Label _commisionLabel;
        private System.Windows.Forms.TextBox _commisionTextBox;
        private System.Windows.Forms.Button _buildButton;
    }
}
