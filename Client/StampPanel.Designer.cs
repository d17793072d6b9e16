namespace Client
{
    partial class StampPanel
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
            this._applyButton = new DevExpress.XtraEditors.SimpleButton();
            this._closeButton = new DevExpress.XtraEditors.SimpleButton();
            this._autoCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this._stampMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this._autoCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._stampMemoEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _applyButton
            // 
            this._applyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._applyButton.Location = new System.Drawing.Point(237, 111);
            this._applyButton.LookAndFeel.SkinName = "Blue";
            this._applyButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._applyButton.Name = "_applyButton";
            this._applyButton.Size = new System.Drawing.Size(89, 23);
            this._applyButton.TabIndex = 6;
            this._applyButton.Text = "Применить";
            this._applyButton.Click += new System.EventHandler(this.ApplyButton_Click);
            // 
            // _closeButton
            // 
            this._closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._closeButton.Location = new System.Drawing.Point(332, 111);
            this._closeButton.LookAndFeel.SkinName = "Blue";
            this._closeButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._closeButton.Name = "_closeButton";
            this._closeButton.Size = new System.Drawing.Size(89, 23);
            this._closeButton.TabIndex = 5;
            this._closeButton.Text = "Закрыть";
            this._closeButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // _autoCheckEdit
            // 
            this._autoCheckEdit.EditValue = true;
            this._autoCheckEdit.Location = new System.Drawing.Point(3, 7);
            this._autoCheckEdit.Name = "_autoCheckEdit";
            this._autoCheckEdit.Properties.Caption = "Формировать автоматически";
            this._autoCheckEdit.Size = new System.Drawing.Size(182, 19);
            this._autoCheckEdit.TabIndex = 15;
            this._autoCheckEdit.CheckedChanged += new System.EventHandler(this.AutoCheckEdit_CheckedChanged);
            // 
            // _stampMemoEdit
            // 
            this._stampMemoEdit.Enabled = false;
            this._stampMemoEdit.Location = new System.Drawing.Point(5, 38);
            this._stampMemoEdit.Name = "_stampMemoEdit";
            this._stampMemoEdit.Size = new System.Drawing.Size(416, 67);
            this._stampMemoEdit.TabIndex = 16;
            this._stampMemoEdit.EditValueChanged += new System.EventHandler(this.StampMemoEdit_EditValueChanged);
            // 
            // StampPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._stampMemoEdit);
            this.Controls.Add(this._autoCheckEdit);
            this.Controls.Add(this._applyButton);
            this.Controls.Add(this._closeButton);
            this.Name = "StampPanel";
            this.Size = new System.Drawing.Size(424, 137);
            ((System.ComponentModel.ISupportInitialize)(this._autoCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._stampMemoEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton _applyButton;
        private DevExpress.XtraEditors.SimpleButton _closeButton;
        private DevExpress.XtraEditors.CheckEdit _autoCheckEdit;
        private DevExpress.XtraEditors.MemoEdit _stampMemoEdit;
    }
}
