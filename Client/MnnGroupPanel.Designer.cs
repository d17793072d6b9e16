namespace Client
{
    partial class MnnGroupPanel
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
            System.Windows.Forms.Label label0 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label3 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label4 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label5 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label6 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label7 = new System.Windows.Forms.Label();
            this._drugGroupBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._drugNameBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._dosageFormBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._byteRefBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._packingNameBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._mnnLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._dosageFormLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._dosageTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._packingTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._packingNameLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._nameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._composeButton = new DevExpress.XtraEditors.SimpleButton();
            this._budgetLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._essentialCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this._saveButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this._drugGroupBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._drugNameBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dosageFormBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._byteRefBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._packingNameBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // _drugGroupBindingSource
            // 
            this._drugGroupBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Orders.DrugGroup);
            // 
            // _drugNameBindingSource
            // 
            this._drugNameBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Drug.Directory.DrugName);
            // 
            // _dosageFormBindingSource
            // 
            this._dosageFormBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Drug.Directory.DosageForm);
            // 
            // _byteRefBindingSource
            // 
            this._byteRefBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.ConstRefs.ByteRef);
            // 
            // _packingNameBindingSource
            // 
            this._packingNameBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Drug.Directory.PackingName);
            // 
            // label0
            // 
            label0.Location = new System.Drawing.Point(10, 13);
            label0.Size = new System.Drawing.Size(150, 15);
            label0.Text = "МНН:";
            // 
            // label1
            // 
            label1.Location = new System.Drawing.Point(10, 39);
            label1.Size = new System.Drawing.Size(150, 15);
            label1.Text = "Лекарственная форма:";
            // 
            // label2
            // 
            label2.Location = new System.Drawing.Point(10, 65);
            label2.Size = new System.Drawing.Size(150, 15);
            label2.Text = "Дозировка:";
            // 
            // label3
            // 
            label3.Location = new System.Drawing.Point(10, 91);
            label3.Size = new System.Drawing.Size(150, 15);
            label3.Text = "Фасовка:";
            // 
            // label4
            // 
            label4.Location = new System.Drawing.Point(10, 117);
            label4.Size = new System.Drawing.Size(150, 15);
            label4.Text = "Наименование упаковки:";
            // 
            // label5
            // 
            label5.Location = new System.Drawing.Point(10, 143);
            label5.Size = new System.Drawing.Size(150, 15);
            label5.Text = "Наименование группы:";
            // 
            // label6
            // 
            label6.Location = new System.Drawing.Point(10, 169);
            label6.Size = new System.Drawing.Size(150, 15);
            label6.Text = "Список:";
            // 
            // label7
            // 
            label7.Location = new System.Drawing.Point(10, 195);
            label7.Size = new System.Drawing.Size(150, 15);
            label7.Text = "ЖНВЛС:";
            // 
            // _mnnLookUpEdit
            // 
            this._mnnLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._drugGroupBindingSource, "MnnId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._mnnLookUpEdit.Location = new System.Drawing.Point(166, 10);
            this._mnnLookUpEdit.Name = "_mnnLookUpEdit";
            this._mnnLookUpEdit.Size = new System.Drawing.Size(300, 20);
            this._mnnLookUpEdit.TabIndex = 0;
            this._mnnLookUpEdit.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Наименование"));
            this._mnnLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._mnnLookUpEdit.Properties.DataSource = this._drugNameBindingSource;
            this._mnnLookUpEdit.Properties.DisplayMember = "Name";
            this._mnnLookUpEdit.Properties.ValueMember = "Id";
            this._mnnLookUpEdit.Properties.NullText = "";
            this._mnnLookUpEdit.Properties.ShowHeader = false;
            // 
            // _dosageFormLookUpEdit
            // 
            this._dosageFormLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._drugGroupBindingSource, "DosageFormID", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._dosageFormLookUpEdit.Location = new System.Drawing.Point(166, 36);
            this._dosageFormLookUpEdit.Name = "_dosageFormLookUpEdit";
            this._dosageFormLookUpEdit.Size = new System.Drawing.Size(300, 20);
            this._dosageFormLookUpEdit.TabIndex = 1;
            this._dosageFormLookUpEdit.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Наименование"));
            this._dosageFormLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._dosageFormLookUpEdit.Properties.DataSource = this._dosageFormBindingSource;
            this._dosageFormLookUpEdit.Properties.DisplayMember = "Name";
            this._dosageFormLookUpEdit.Properties.ValueMember = "Id";
            this._dosageFormLookUpEdit.Properties.NullText = "";
            this._dosageFormLookUpEdit.Properties.ShowHeader = false;
            // 
            // _dosageTextEdit
            // 
            this._dosageTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._drugGroupBindingSource, "Dosage", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._dosageTextEdit.Location = new System.Drawing.Point(166, 62);
            this._dosageTextEdit.Name = "_dosageTextEdit";
            this._dosageTextEdit.Size = new System.Drawing.Size(150, 20);
            this._dosageTextEdit.TabIndex = 2;
            // 
            // _packingTextEdit
            // 
            this._packingTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._drugGroupBindingSource, "Packing", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._packingTextEdit.Location = new System.Drawing.Point(166, 88);
            this._packingTextEdit.Name = "_packingTextEdit";
            this._packingTextEdit.Size = new System.Drawing.Size(80, 20);
            this._packingTextEdit.TabIndex = 3;
            // 
            // _packingNameLookUpEdit
            // 
            this._packingNameLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._drugGroupBindingSource, "MeasureUnitId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._packingNameLookUpEdit.Location = new System.Drawing.Point(166, 114);
            this._packingNameLookUpEdit.Name = "_packingNameLookUpEdit";
            this._packingNameLookUpEdit.Size = new System.Drawing.Size(200, 20);
            this._packingNameLookUpEdit.TabIndex = 4;
            this._packingNameLookUpEdit.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Наименование"));
            this._packingNameLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._packingNameLookUpEdit.Properties.DataSource = this._packingNameBindingSource;
            this._packingNameLookUpEdit.Properties.DisplayMember = "Name";
            this._packingNameLookUpEdit.Properties.ValueMember = "Id";
            this._packingNameLookUpEdit.Properties.NullText = "";
            this._packingNameLookUpEdit.Properties.ShowHeader = false;
            // 
            // _nameTextEdit
            // 
            this._nameTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._drugGroupBindingSource, "Name", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._nameTextEdit.Location = new System.Drawing.Point(166, 140);
            this._nameTextEdit.Name = "_nameTextEdit";
            this._nameTextEdit.Size = new System.Drawing.Size(300, 20);
            this._nameTextEdit.TabIndex = 5;
            // 
            // _composeButton
            // 
            this._composeButton.Location = new System.Drawing.Point(472, 139);
            this._composeButton.Name = "_composeButton";
            this._composeButton.Size = new System.Drawing.Size(80, 22);
            this._composeButton.TabIndex = 6;
            this._composeButton.Text = "Составить";
            this._composeButton.Click += new System.EventHandler(this._composeButton_Click);
            // 
            // _budgetLookUpEdit
            // 
            this._budgetLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._drugGroupBindingSource, "ByteBudget", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._budgetLookUpEdit.Location = new System.Drawing.Point(166, 166);
            this._budgetLookUpEdit.Name = "_budgetLookUpEdit";
            this._budgetLookUpEdit.Size = new System.Drawing.Size(200, 20);
            this._budgetLookUpEdit.TabIndex = 7;
            this._budgetLookUpEdit.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Наименование"));
            this._budgetLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._budgetLookUpEdit.Properties.DataSource = this._byteRefBindingSource;
            this._budgetLookUpEdit.Properties.DisplayMember = "Value";
            this._budgetLookUpEdit.Properties.ValueMember = "Id";
            this._budgetLookUpEdit.Properties.NullText = "";
            this._budgetLookUpEdit.Properties.ShowHeader = false;
            // 
            // _essentialCheckEdit
            // 
            this._essentialCheckEdit.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._drugGroupBindingSource, "IsEssential", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._essentialCheckEdit.Location = new System.Drawing.Point(166, 192);
            this._essentialCheckEdit.Name = "_essentialCheckEdit";
            this._essentialCheckEdit.Size = new System.Drawing.Size(20, 20);
            this._essentialCheckEdit.TabIndex = 8;
            // 
            // _saveButton
            // 
            this._saveButton.Location = new System.Drawing.Point(472, 218);
            this._saveButton.Name = "_saveButton";
            this._saveButton.Size = new System.Drawing.Size(80, 22);
            this._saveButton.TabIndex = 9;
            this._saveButton.Text = "Сохранить";
            this._saveButton.Click += new System.EventHandler(this._saveButton_Click);
            // 
            // MnnGroupPanel
            // 
            this.Controls.Add(label0);
            this.Controls.Add(this._mnnLookUpEdit);
            this.Controls.Add(label1);
            this.Controls.Add(this._dosageFormLookUpEdit);
            this.Controls.Add(label2);
            this.Controls.Add(this._dosageTextEdit);
            this.Controls.Add(label3);
            this.Controls.Add(this._packingTextEdit);
            this.Controls.Add(label4);
            this.Controls.Add(this._packingNameLookUpEdit);
            this.Controls.Add(label5);
            this.Controls.Add(this._nameTextEdit);
            this.Controls.Add(this._composeButton);
            this.Controls.Add(label6);
            this.Controls.Add(this._budgetLookUpEdit);
            this.Controls.Add(label7);
            this.Controls.Add(this._essentialCheckEdit);
            this.Controls.Add(this._saveButton);
            this.Name = "MnnGroupPanel";
            this.Size = new System.Drawing.Size(560, 248);
            ((System.ComponentModel.ISupportInitialize)(this._drugGroupBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._drugNameBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dosageFormBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._byteRefBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._packingNameBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.BindingSource _drugGroupBindingSource;
        private System.Windows.Forms.BindingSource _drugNameBindingSource;
        private System.Windows.Forms.BindingSource _dosageFormBindingSource;
        private System.Windows.Forms.BindingSource _byteRefBindingSource;
        private System.Windows.Forms.BindingSource _packingNameBindingSource;
        private DevExpress.XtraEditors.LookUpEdit _mnnLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit _dosageFormLookUpEdit;
        private DevExpress.XtraEditors.TextEdit _dosageTextEdit;
        private DevExpress.XtraEditors.TextEdit _packingTextEdit;
        private DevExpress.XtraEditors.LookUpEdit _packingNameLookUpEdit;
        private DevExpress.XtraEditors.TextEdit _nameTextEdit;
        private DevExpress.XtraEditors.SimpleButton _composeButton;
        private DevExpress.XtraEditors.LookUpEdit _budgetLookUpEdit;
        private DevExpress.XtraEditors.CheckEdit _essentialCheckEdit;
        private DevExpress.XtraEditors.SimpleButton _saveButton;
    }
}
