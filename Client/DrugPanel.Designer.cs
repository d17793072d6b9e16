namespace Client
{
    partial class DrugPanel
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
            System.Windows.Forms.Label label8 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label9 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label10 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label11 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label12 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label13 = new System.Windows.Forms.Label();
            this._drugBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._drugNameBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._packingNameBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._pharmacologicalGroupBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._dosageFormBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._measureUnitBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._countryBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._organizationViewBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._byteRefBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._pharmGroup665BindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._drugNameLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._dosageFormLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._dosageTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._packingTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._packingNameLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._partCountTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._nameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._composeButton = new DevExpress.XtraEditors.SimpleButton();
            this._codeTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._pharmacologicalGroupLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._pharmGroup665LookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._producerLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._countryLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._typeLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._essentialCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this._saveButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this._drugBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._drugNameBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._packingNameBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pharmacologicalGroupBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dosageFormBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._measureUnitBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._countryBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._organizationViewBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._byteRefBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pharmGroup665BindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // _drugBindingSource
            // 
            this._drugBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Drug.Directory.DrugDirectory);
            // 
            // _drugNameBindingSource
            // 
            this._drugNameBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Drug.Directory.DrugName);
            // 
            // _packingNameBindingSource
            // 
            this._packingNameBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Drug.Directory.PackingName);
            // 
            // _pharmacologicalGroupBindingSource
            // 
            this._pharmacologicalGroupBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Drug.Directory.PharmacologicalGroup);
            // 
            // _dosageFormBindingSource
            // 
            this._dosageFormBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Drug.Directory.DosageForm);
            // 
            // _measureUnitBindingSource
            // 
            this._measureUnitBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Drug.Directory.MeasureUnit);
            // 
            // _countryBindingSource
            // 
            this._countryBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Drug.Directory.Country);
            // 
            // _organizationViewBindingSource
            // 
            this._organizationViewBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Organizations.OrganizationView);
            // 
            // _byteRefBindingSource
            // 
            this._byteRefBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.ConstRefs.ByteRef);
            // 
            // _pharmGroup665BindingSource
            // 
            this._pharmGroup665BindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Drug.Directory.PharmacologicalGroup665);
            // 
            // label0
            // 
            label0.Location = new System.Drawing.Point(10, 13);
            label0.Size = new System.Drawing.Size(150, 15);
            label0.Text = "Торговое наименование:";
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
            label5.Text = "Количество частей:";
            // 
            // label6
            // 
            label6.Location = new System.Drawing.Point(10, 169);
            label6.Size = new System.Drawing.Size(150, 15);
            label6.Text = "Наименование ЛС:";
            // 
            // label7
            // 
            label7.Location = new System.Drawing.Point(10, 195);
            label7.Size = new System.Drawing.Size(150, 15);
            label7.Text = "Код:";
            // 
            // label8
            // 
            label8.Location = new System.Drawing.Point(10, 221);
            label8.Size = new System.Drawing.Size(150, 15);
            label8.Text = "Фармакологическая группа:";
            // 
            // label9
            // 
            label9.Location = new System.Drawing.Point(10, 247);
            label9.Size = new System.Drawing.Size(150, 15);
            label9.Text = "Группа по МНН ВЗН:";
            // 
            // label10
            // 
            label10.Location = new System.Drawing.Point(10, 273);
            label10.Size = new System.Drawing.Size(150, 15);
            label10.Text = "Производитель:";
            // 
            // label11
            // 
            label11.Location = new System.Drawing.Point(10, 299);
            label11.Size = new System.Drawing.Size(150, 15);
            label11.Text = "Страна:";
            // 
            // label12
            // 
            label12.Location = new System.Drawing.Point(10, 325);
            label12.Size = new System.Drawing.Size(150, 15);
            label12.Text = "Список:";
            // 
            // label13
            // 
            label13.Location = new System.Drawing.Point(10, 351);
            label13.Size = new System.Drawing.Size(150, 15);
            label13.Text = "ЖНВЛС:";
            // 
            // _drugNameLookUpEdit
            // 
            this._drugNameLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._drugBindingSource, "NameId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._drugNameLookUpEdit.Location = new System.Drawing.Point(166, 10);
            this._drugNameLookUpEdit.Name = "_drugNameLookUpEdit";
            this._drugNameLookUpEdit.Size = new System.Drawing.Size(300, 20);
            this._drugNameLookUpEdit.TabIndex = 0;
            this._drugNameLookUpEdit.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Наименование"));
            this._drugNameLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._drugNameLookUpEdit.Properties.DataSource = this._drugNameBindingSource;
            this._drugNameLookUpEdit.Properties.DisplayMember = "Name";
            this._drugNameLookUpEdit.Properties.ValueMember = "Id";
            this._drugNameLookUpEdit.Properties.NullText = "";
            this._drugNameLookUpEdit.Properties.ShowHeader = false;
            // 
            // _dosageFormLookUpEdit
            // 
            this._dosageFormLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._drugBindingSource, "DosageFormID", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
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
            this._dosageTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._drugBindingSource, "Dosage", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._dosageTextEdit.Location = new System.Drawing.Point(166, 62);
            this._dosageTextEdit.Name = "_dosageTextEdit";
            this._dosageTextEdit.Size = new System.Drawing.Size(150, 20);
            this._dosageTextEdit.TabIndex = 2;
            // 
            // _packingTextEdit
            // 
            this._packingTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._drugBindingSource, "Packing", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._packingTextEdit.Location = new System.Drawing.Point(166, 88);
            this._packingTextEdit.Name = "_packingTextEdit";
            this._packingTextEdit.Size = new System.Drawing.Size(80, 20);
            this._packingTextEdit.TabIndex = 3;
            // 
            // _packingNameLookUpEdit
            // 
            this._packingNameLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._drugBindingSource, "PackingNameId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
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
            // _partCountTextEdit
            // 
            this._partCountTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._drugBindingSource, "PartCount", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._partCountTextEdit.Location = new System.Drawing.Point(166, 140);
            this._partCountTextEdit.Name = "_partCountTextEdit";
            this._partCountTextEdit.Size = new System.Drawing.Size(80, 20);
            this._partCountTextEdit.TabIndex = 5;
            // 
            // _nameTextEdit
            // 
            this._nameTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._drugBindingSource, "Name", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._nameTextEdit.Location = new System.Drawing.Point(166, 166);
            this._nameTextEdit.Name = "_nameTextEdit";
            this._nameTextEdit.Size = new System.Drawing.Size(300, 20);
            this._nameTextEdit.TabIndex = 6;
            // 
            // _composeButton
            // 
            this._composeButton.Location = new System.Drawing.Point(472, 165);
            this._composeButton.Name = "_composeButton";
            this._composeButton.Size = new System.Drawing.Size(80, 22);
            this._composeButton.TabIndex = 7;
            this._composeButton.Text = "Составить";
            this._composeButton.Click += new System.EventHandler(this._composeButton_Click);
            // 
            // _codeTextEdit
            // 
            this._codeTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._drugBindingSource, "Code", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._codeTextEdit.Location = new System.Drawing.Point(166, 192);
            this._codeTextEdit.Name = "_codeTextEdit";
            this._codeTextEdit.Size = new System.Drawing.Size(100, 20);
            this._codeTextEdit.TabIndex = 8;
            // 
            // _pharmacologicalGroupLookUpEdit
            // 
            this._pharmacologicalGroupLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._drugBindingSource, "PharmacologicalGroupId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._pharmacologicalGroupLookUpEdit.Location = new System.Drawing.Point(166, 218);
            this._pharmacologicalGroupLookUpEdit.Name = "_pharmacologicalGroupLookUpEdit";
            this._pharmacologicalGroupLookUpEdit.Size = new System.Drawing.Size(300, 20);
            this._pharmacologicalGroupLookUpEdit.TabIndex = 9;
            this._pharmacologicalGroupLookUpEdit.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Наименование"));
            this._pharmacologicalGroupLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._pharmacologicalGroupLookUpEdit.Properties.DataSource = this._pharmacologicalGroupBindingSource;
            this._pharmacologicalGroupLookUpEdit.Properties.DisplayMember = "Name";
            this._pharmacologicalGroupLookUpEdit.Properties.ValueMember = "Id";
            this._pharmacologicalGroupLookUpEdit.Properties.NullText = "";
            this._pharmacologicalGroupLookUpEdit.Properties.ShowHeader = false;
            // 
            // _pharmGroup665LookUpEdit
            // 
            this._pharmGroup665LookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._drugBindingSource, "PharmGroup665Id", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._pharmGroup665LookUpEdit.Location = new System.Drawing.Point(166, 244);
            this._pharmGroup665LookUpEdit.Name = "_pharmGroup665LookUpEdit";
            this._pharmGroup665LookUpEdit.Size = new System.Drawing.Size(300, 20);
            this._pharmGroup665LookUpEdit.TabIndex = 10;
            this._pharmGroup665LookUpEdit.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Наименование"));
            this._pharmGroup665LookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._pharmGroup665LookUpEdit.Properties.DataSource = this._pharmGroup665BindingSource;
            this._pharmGroup665LookUpEdit.Properties.DisplayMember = "Name";
            this._pharmGroup665LookUpEdit.Properties.ValueMember = "Id";
            this._pharmGroup665LookUpEdit.Properties.NullText = "";
            this._pharmGroup665LookUpEdit.Properties.ShowHeader = false;
            // 
            // _producerLookUpEdit
            // 
            this._producerLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._drugBindingSource, "ProducerId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._producerLookUpEdit.Location = new System.Drawing.Point(166, 270);
            this._producerLookUpEdit.Name = "_producerLookUpEdit";
            this._producerLookUpEdit.Size = new System.Drawing.Size(300, 20);
            this._producerLookUpEdit.TabIndex = 11;
            this._producerLookUpEdit.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FullName", "Наименование"));
            this._producerLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._producerLookUpEdit.Properties.DataSource = this._organizationViewBindingSource;
            this._producerLookUpEdit.Properties.DisplayMember = "FullName";
            this._producerLookUpEdit.Properties.ValueMember = "Id";
            this._producerLookUpEdit.Properties.NullText = "";
            this._producerLookUpEdit.Properties.ShowHeader = false;
            // 
            // _countryLookUpEdit
            // 
            this._countryLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._drugBindingSource, "CountryId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._countryLookUpEdit.Location = new System.Drawing.Point(166, 296);
            this._countryLookUpEdit.Name = "_countryLookUpEdit";
            this._countryLookUpEdit.Size = new System.Drawing.Size(200, 20);
            this._countryLookUpEdit.TabIndex = 12;
            this._countryLookUpEdit.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Наименование"));
            this._countryLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._countryLookUpEdit.Properties.DataSource = this._countryBindingSource;
            this._countryLookUpEdit.Properties.DisplayMember = "Name";
            this._countryLookUpEdit.Properties.ValueMember = "Id";
            this._countryLookUpEdit.Properties.NullText = "";
            this._countryLookUpEdit.Properties.ShowHeader = false;
            // 
            // _typeLookUpEdit
            // 
            this._typeLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._drugBindingSource, "Type", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._typeLookUpEdit.Location = new System.Drawing.Point(166, 322);
            this._typeLookUpEdit.Name = "_typeLookUpEdit";
            this._typeLookUpEdit.Size = new System.Drawing.Size(200, 20);
            this._typeLookUpEdit.TabIndex = 13;
            this._typeLookUpEdit.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Наименование"));
            this._typeLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._typeLookUpEdit.Properties.DataSource = this._byteRefBindingSource;
            this._typeLookUpEdit.Properties.DisplayMember = "Value";
            this._typeLookUpEdit.Properties.ValueMember = "Id";
            this._typeLookUpEdit.Properties.NullText = "";
            this._typeLookUpEdit.Properties.ShowHeader = false;
            // 
            // _essentialCheckEdit
            // 
            this._essentialCheckEdit.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._drugBindingSource, "IsEssential", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._essentialCheckEdit.Location = new System.Drawing.Point(166, 348);
            this._essentialCheckEdit.Name = "_essentialCheckEdit";
            this._essentialCheckEdit.Size = new System.Drawing.Size(20, 20);
            this._essentialCheckEdit.TabIndex = 14;
            // 
            // _saveButton
            // 
            this._saveButton.Location = new System.Drawing.Point(472, 374);
            this._saveButton.Name = "_saveButton";
            this._saveButton.Size = new System.Drawing.Size(80, 22);
            this._saveButton.TabIndex = 15;
            this._saveButton.Text = "Сохранить";
            this._saveButton.Click += new System.EventHandler(this._saveButton_Click);
            // 
            // DrugPanel
            // 
            this.Controls.Add(label0);
            this.Controls.Add(this._drugNameLookUpEdit);
            this.Controls.Add(label1);
            this.Controls.Add(this._dosageFormLookUpEdit);
            this.Controls.Add(label2);
            this.Controls.Add(this._dosageTextEdit);
            this.Controls.Add(label3);
            this.Controls.Add(this._packingTextEdit);
            this.Controls.Add(label4);
            this.Controls.Add(this._packingNameLookUpEdit);
            this.Controls.Add(label5);
            this.Controls.Add(this._partCountTextEdit);
            this.Controls.Add(label6);
            this.Controls.Add(this._nameTextEdit);
            this.Controls.Add(this._composeButton);
            this.Controls.Add(label7);
            this.Controls.Add(this._codeTextEdit);
            this.Controls.Add(label8);
            this.Controls.Add(this._pharmacologicalGroupLookUpEdit);
            this.Controls.Add(label9);
            this.Controls.Add(this._pharmGroup665LookUpEdit);
            this.Controls.Add(label10);
            this.Controls.Add(this._producerLookUpEdit);
            this.Controls.Add(label11);
            this.Controls.Add(this._countryLookUpEdit);
            this.Controls.Add(label12);
            this.Controls.Add(this._typeLookUpEdit);
            this.Controls.Add(label13);
            this.Controls.Add(this._essentialCheckEdit);
            this.Controls.Add(this._saveButton);
            this.Name = "DrugPanel";
            this.Size = new System.Drawing.Size(560, 404);
            ((System.ComponentModel.ISupportInitialize)(this._drugBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._drugNameBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._packingNameBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pharmacologicalGroupBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dosageFormBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._measureUnitBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._countryBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._organizationViewBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._byteRefBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pharmGroup665BindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.BindingSource _drugBindingSource;
        private System.Windows.Forms.BindingSource _drugNameBindingSource;
        private System.Windows.Forms.BindingSource _packingNameBindingSource;
        private System.Windows.Forms.BindingSource _pharmacologicalGroupBindingSource;
        private System.Windows.Forms.BindingSource _dosageFormBindingSource;
        private System.Windows.Forms.BindingSource _measureUnitBindingSource;
        private System.Windows.Forms.BindingSource _countryBindingSource;
        private System.Windows.Forms.BindingSource _organizationViewBindingSource;
        private System.Windows.Forms.BindingSource _byteRefBindingSource;
        private System.Windows.Forms.BindingSource _pharmGroup665BindingSource;
        private DevExpress.XtraEditors.LookUpEdit _drugNameLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit _dosageFormLookUpEdit;
        private DevExpress.XtraEditors.TextEdit _dosageTextEdit;
        private DevExpress.XtraEditors.TextEdit _packingTextEdit;
        private DevExpress.XtraEditors.LookUpEdit _packingNameLookUpEdit;
        private DevExpress.XtraEditors.TextEdit _partCountTextEdit;
        private DevExpress.XtraEditors.TextEdit _nameTextEdit;
        private DevExpress.XtraEditors.SimpleButton _composeButton;
        private DevExpress.XtraEditors.TextEdit _codeTextEdit;
        private DevExpress.XtraEditors.LookUpEdit _pharmacologicalGroupLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit _pharmGroup665LookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit _producerLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit _countryLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit _typeLookUpEdit;
        private DevExpress.XtraEditors.CheckEdit _essentialCheckEdit;
        private DevExpress.XtraEditors.SimpleButton _saveButton;
    }
}
