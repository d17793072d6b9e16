namespace Client.Controls
{
    partial class PeriodReportParameters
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
            this._searchButton = new DevExpress.XtraEditors.SimpleButton();
            this._label = new System.Windows.Forms.Label();
            this._interval = new Client.Controls.IntervalDateTime();
            this.SuspendLayout();
            // 
            // _searchButton
            // 
            this._searchButton.Location = new System.Drawing.Point(382, 9);
            this._searchButton.Name = "_searchButton";
            this._searchButton.Size = new System.Drawing.Size(106, 23);
            this._searchButton.TabIndex = 2;
            this._searchButton.Text = "Построить отчет";
            this._searchButton.Click += new System.EventHandler(this._searchButton_Click);
            // 
            // _label
            // 
            this._label.AutoSize = true;
            this._label.Location = new System.Drawing.Point(7, 13);
            this._label.Name = "_label";
            this._label.Size = new System.Drawing.Size(45, 13);
            this._label.TabIndex = 0;
            this._label.Text = "Период";
            // 
            // _interval
            // 
            this._interval.FixedState = true;
            this._interval.IsInterval = true;
            this._interval.Location = new System.Drawing.Point(58, 6);
            this._interval.Name = "_interval";
            this._interval.Size = new System.Drawing.Size(293, 26);
            this._interval.TabIndex = 1;
            // 
            // PeriodReportParameters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._interval);
            this.Controls.Add(this._label);
            this.Controls.Add(this._searchButton);
            this.Name = "PeriodReportParameters";
            this.Size = new System.Drawing.Size(496, 36);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton _searchButton;
        private System.Windows.Forms.Label _label;
        private Client.Controls.IntervalDateTime _interval;
    }
}
