namespace Client
{
    partial class AuthenticationForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuthenticationForm));
            this._okButton = new DevExpress.XtraEditors.SimpleButton();
            this._cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this._loginTextBox = new DevExpress.XtraEditors.TextEdit();
            this._passwordTextBox = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this._errorLabel = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this._marqueeProgressBar = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this._loginTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._passwordTextBox.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._marqueeProgressBar.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _okButton
            // 
            resources.ApplyResources(this._okButton, "_okButton");
            this._okButton.LookAndFeel.SkinName = "Blue";
            this._okButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._okButton.Name = "_okButton";
            this._okButton.Click += new System.EventHandler(this._okButton_Click);
            // 
            // _cancelButton
            // 
            resources.ApplyResources(this._cancelButton, "_cancelButton");
            this._cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._cancelButton.LookAndFeel.SkinName = "Blue";
            this._cancelButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._cancelButton.Name = "_cancelButton";
            // 
            // _loginTextBox
            // 
            resources.ApplyResources(this._loginTextBox, "_loginTextBox");
            this._loginTextBox.EnterMoveNextControl = true;
            this._loginTextBox.Name = "_loginTextBox";
            // 
            // _passwordTextBox
            // 
            resources.ApplyResources(this._passwordTextBox, "_passwordTextBox");
            this._passwordTextBox.Name = "_passwordTextBox";
            this._passwordTextBox.Properties.PasswordChar = '*';
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this._errorLabel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this._loginTextBox);
            this.panel1.Controls.Add(this.labelControl2);
            this.panel1.Controls.Add(this._passwordTextBox);
            this.panel1.Controls.Add(this.labelControl1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // _errorLabel
            // 
            resources.ApplyResources(this._errorLabel, "_errorLabel");
            this._errorLabel.ForeColor = System.Drawing.Color.Red;
            this._errorLabel.Name = "_errorLabel";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this._marqueeProgressBar);
            this.panel2.Controls.Add(this.simpleButton1);
            this.panel2.Controls.Add(this._okButton);
            this.panel2.Controls.Add(this._cancelButton);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // _marqueeProgressBar
            // 
            resources.ApplyResources(this._marqueeProgressBar, "_marqueeProgressBar");
            this._marqueeProgressBar.Name = "_marqueeProgressBar";
            this._marqueeProgressBar.Properties.LookAndFeel.SkinName = "Blue";
            this._marqueeProgressBar.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this._marqueeProgressBar.Properties.ProgressAnimationMode = DevExpress.Utils.Drawing.ProgressAnimationMode.Cycle;
            this._marqueeProgressBar.Properties.Stopped = true;
            // 
            // simpleButton1
            // 
            resources.ApplyResources(this.simpleButton1, "simpleButton1");
            this.simpleButton1.LookAndFeel.SkinName = "Blue";
            this.simpleButton1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // AuthenticationForm
            // 
            this.AcceptButton = this._okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._cancelButton;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AuthenticationForm";
            ((System.ComponentModel.ISupportInitialize)(this._loginTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._passwordTextBox.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._marqueeProgressBar.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton _okButton;
        private DevExpress.XtraEditors.SimpleButton _cancelButton;
        private DevExpress.XtraEditors.TextEdit _loginTextBox;
        private DevExpress.XtraEditors.TextEdit _passwordTextBox;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label _errorLabel;
        private System.Windows.Forms.Panel panel2;
        private DevExpress.XtraEditors.MarqueeProgressBarControl _marqueeProgressBar;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
    }
}
