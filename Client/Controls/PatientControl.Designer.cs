namespace Client.Controls
{
    partial class PatientControl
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PatientControl));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            this._popupContainerEdit = new DevExpress.XtraEditors.PopupContainerEdit();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this._journal = new Journal();
            ((System.ComponentModel.ISupportInitialize)(this._popupContainerEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).BeginInit();
            this.popupContainerControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _popupContainerEdit
            // 
            this._popupContainerEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._popupContainerEdit.Location = new System.Drawing.Point(0, 0);
            this._popupContainerEdit.Margin = new System.Windows.Forms.Padding(0);
            this._popupContainerEdit.Name = "_popupContainerEdit";
            this._popupContainerEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.WhiteSmoke;
            this._popupContainerEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this._popupContainerEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("_popupContainerEdit.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, false)});
            this._popupContainerEdit.Properties.CloseOnLostFocus = false;
            this._popupContainerEdit.Properties.CloseOnOuterMouseClick = false;
            this._popupContainerEdit.Properties.PopupControl = this.popupContainerControl1;
            this._popupContainerEdit.Properties.PopupFormMinSize = new System.Drawing.Size(350, 200);
            this._popupContainerEdit.Size = new System.Drawing.Size(464, 20);
            this._popupContainerEdit.TabIndex = 0;
            this._popupContainerEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this._popupContainerEdit_ButtonClick);
            this._popupContainerEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._popupContainerEdit_KeyPress);
            this._popupContainerEdit.QueryDisplayText += new DevExpress.XtraEditors.Controls.QueryDisplayTextEventHandler(this.popupContainerEdit1_QueryDisplayText);
            this._popupContainerEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this._popupContainerEdit_KeyUp);
            this._popupContainerEdit.Popup += new System.EventHandler(this._popupContainerEdit_Popup);
            // 
            // popupContainerControl1
            // 
            this.popupContainerControl1.Controls.Add(this._journal);
            this.popupContainerControl1.Location = new System.Drawing.Point(0, 23);
            this.popupContainerControl1.Name = "popupContainerControl1";
            this.popupContainerControl1.Size = new System.Drawing.Size(528, 235);
            this.popupContainerControl1.TabIndex = 1;
            // 
            // _journal
            // 
            this._journal.CanAddJournalElement = false;
            this._journal.DeleteVisible = false;
            this._journal.Dock = System.Windows.Forms.DockStyle.Fill;
            this._journal.IsSearchPanelVisible = false;
            this._journal.JournalSearch = null;
            this._journal.Location = new System.Drawing.Point(0, 0);
            this._journal.Margin = new System.Windows.Forms.Padding(0);
            this._journal.MultiSelect = false;
            this._journal.Name = "_journal";
            this._journal.ShowBindingNavigator = true;
            this._journal.ShowGroupPanel = false;
            this._journal.Size = new System.Drawing.Size(528, 235);
            this._journal.TabIndex = 0;
            this._journal.JournalDoubleClick += new System.EventHandler(this.journal1_JournalDoubleClick);
            this._journal.KeyUp += new System.Windows.Forms.KeyEventHandler(this.journal1_KeyUp);
            // 
            // PatientControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.popupContainerControl1);
            this.Controls.Add(this._popupContainerEdit);
            this.Name = "PatientControl";
            this.Size = new System.Drawing.Size(464, 20);
            ((System.ComponentModel.ISupportInitialize)(this._popupContainerEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).EndInit();
            this.popupContainerControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PopupContainerEdit _popupContainerEdit;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private Journal _journal;
    }
}
