namespace Client.Controls
{
	partial class SearchPanel
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.label3 = new System.Windows.Forms.Label();
            this.snilsTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._fioTextBox = new DevExpress.XtraEditors.TextEdit();
            this._policyTextBox = new DevExpress.XtraEditors.TextEdit();
            this.label4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.snilsTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._fioTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._policyTextBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "ФИО";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(277, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "№ полиса";
            // 
            // simpleButton1
            // 
            this.simpleButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton1.Location = new System.Drawing.Point(434, 3);
            this.simpleButton1.LookAndFeel.SkinName = "Blue";
            this.simpleButton1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(63, 20);
            this.simpleButton1.TabIndex = 2;
            this.simpleButton1.Text = "Поиск";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(4, 33);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "СНИЛС";
            // 
            // snilsTextEdit
            // 
            this.snilsTextEdit.Location = new System.Drawing.Point(62, 30);
            this.snilsTextEdit.Name = "snilsTextEdit";
            this.snilsTextEdit.Properties.LookAndFeel.SkinName = "Blue";
            this.snilsTextEdit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.snilsTextEdit.Properties.Mask.EditMask = "000-000-000 00";
            this.snilsTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
            this.snilsTextEdit.Size = new System.Drawing.Size(209, 20);
            this.snilsTextEdit.TabIndex = 7;
            this.snilsTextEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SnilsTextEdit_KeyDown);
            // 
            // _fioTextBox
            // 
            this._fioTextBox.Location = new System.Drawing.Point(62, 4);
            this._fioTextBox.Name = "_fioTextBox";
            this._fioTextBox.Properties.LookAndFeel.SkinName = "Blue";
            this._fioTextBox.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this._fioTextBox.Properties.Mask.EditMask = "000-000-000 00";
            this._fioTextBox.Size = new System.Drawing.Size(209, 20);
            this._fioTextBox.TabIndex = 8;
            this._fioTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this._fioTextBox_KeyDown);
            // 
            // _policyTextBox
            // 
            this._policyTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._policyTextBox.Location = new System.Drawing.Point(340, 3);
            this._policyTextBox.Name = "_policyTextBox";
            this._policyTextBox.Properties.LookAndFeel.SkinName = "Blue";
            this._policyTextBox.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this._policyTextBox.Properties.Mask.EditMask = "000-000-000 00";
            this._policyTextBox.Size = new System.Drawing.Size(88, 20);
            this._policyTextBox.TabIndex = 9;
            this._policyTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this._policyTextBox_KeyDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(277, 33);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(122, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "* снилс неверно задан";
            this.label4.Visible = false;
            // 
            // SearchPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label4);
            this.Controls.Add(this._policyTextBox);
            this.Controls.Add(this._fioTextBox);
            this.Controls.Add(this.snilsTextEdit);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "SearchPanel";
            this.Size = new System.Drawing.Size(500, 50);
            ((System.ComponentModel.ISupportInitialize)(this.snilsTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._fioTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._policyTextBox.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraEditors.TextEdit snilsTextEdit;
        private DevExpress.XtraEditors.TextEdit _fioTextBox;
        private DevExpress.XtraEditors.TextEdit _policyTextBox;
        private System.Windows.Forms.Label label4;
	}
}
