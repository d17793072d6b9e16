namespace Client
{
    partial class OrganizationPanel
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
            System.Windows.Forms.Label label14 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label15 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label16 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label17 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label18 = new System.Windows.Forms.Label();
            this._organizationBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._organizationTypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._legalAddressBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._postalAddressBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._fullNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._codeTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._organizationTypeLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._innTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._kppTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._ogrnTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._phoneTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._commentTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._legalIndexTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._legalRegionTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._legalDistrictTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._legalCityTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._legalPopulationAggregateTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._legalStreetTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._legalHouseTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._legalBuildingTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._legalFlatTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._postalIndexTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._postalRegionTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._postalDistrictTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._postalCityTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._postalPopulationAggregateTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._postalStreetTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._postalHouseTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._postalBuildingTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._postalFlatTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._saveButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this._organizationBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._organizationTypeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._legalAddressBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._postalAddressBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // _organizationBindingSource
            // 
            this._organizationBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Organizations.Organization);
            this._organizationBindingSource.DataSourceChanged += new System.EventHandler(this._organizationBindingSource_DataSourceChanged);
            // 
            // _organizationTypeBindingSource
            // 
            this._organizationTypeBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.ConstRefs.GuidRef);
            // 
            // _legalAddressBindingSource
            // 
            this._legalAddressBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Organizations.Address);
            // 
            // _postalAddressBindingSource
            // 
            this._postalAddressBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Organizations.Address);
            // 
            // label0
            // 
            label0.Location = new System.Drawing.Point(10, 13);
            label0.Size = new System.Drawing.Size(110, 15);
            label0.Text = "Наименование:";
            // 
            // _fullNameTextEdit
            // 
            this._fullNameTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._organizationBindingSource, "FullName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._fullNameTextEdit.Location = new System.Drawing.Point(126, 10);
            this._fullNameTextEdit.Name = "_fullNameTextEdit";
            this._fullNameTextEdit.Size = new System.Drawing.Size(400, 20);
            this._fullNameTextEdit.TabIndex = 0;
            // 
            // label1
            // 
            label1.Location = new System.Drawing.Point(10, 39);
            label1.Size = new System.Drawing.Size(110, 15);
            label1.Text = "Код:";
            // 
            // _codeTextEdit
            // 
            this._codeTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._organizationBindingSource, "Code", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._codeTextEdit.Location = new System.Drawing.Point(126, 36);
            this._codeTextEdit.Name = "_codeTextEdit";
            this._codeTextEdit.Size = new System.Drawing.Size(100, 20);
            this._codeTextEdit.TabIndex = 1;
            // 
            // label2
            // 
            label2.Location = new System.Drawing.Point(10, 65);
            label2.Size = new System.Drawing.Size(110, 15);
            label2.Text = "Вид организации:";
            // 
            // _organizationTypeLookUpEdit
            // 
            this._organizationTypeLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._organizationBindingSource, "OrganizationType", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._organizationTypeLookUpEdit.Location = new System.Drawing.Point(126, 62);
            this._organizationTypeLookUpEdit.Name = "_organizationTypeLookUpEdit";
            this._organizationTypeLookUpEdit.Size = new System.Drawing.Size(250, 20);
            this._organizationTypeLookUpEdit.TabIndex = 2;
            this._organizationTypeLookUpEdit.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Вид"));
            this._organizationTypeLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._organizationTypeLookUpEdit.Properties.DataSource = this._organizationTypeBindingSource;
            this._organizationTypeLookUpEdit.Properties.DisplayMember = "Value";
            this._organizationTypeLookUpEdit.Properties.ValueMember = "Id";
            this._organizationTypeLookUpEdit.Properties.NullText = "";
            this._organizationTypeLookUpEdit.Properties.ShowHeader = false;
            // 
            // label3
            // 
            label3.Location = new System.Drawing.Point(10, 91);
            label3.Size = new System.Drawing.Size(110, 15);
            label3.Text = "ИНН:";
            // 
            // _innTextEdit
            // 
            this._innTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._organizationBindingSource, "Inn", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._innTextEdit.Location = new System.Drawing.Point(126, 88);
            this._innTextEdit.Name = "_innTextEdit";
            this._innTextEdit.Size = new System.Drawing.Size(200, 20);
            this._innTextEdit.TabIndex = 3;
            // 
            // label4
            // 
            label4.Location = new System.Drawing.Point(10, 117);
            label4.Size = new System.Drawing.Size(110, 15);
            label4.Text = "КПП:";
            // 
            // _kppTextEdit
            // 
            this._kppTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._organizationBindingSource, "Kpp", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._kppTextEdit.Location = new System.Drawing.Point(126, 114);
            this._kppTextEdit.Name = "_kppTextEdit";
            this._kppTextEdit.Size = new System.Drawing.Size(200, 20);
            this._kppTextEdit.TabIndex = 4;
            // 
            // label5
            // 
            label5.Location = new System.Drawing.Point(10, 143);
            label5.Size = new System.Drawing.Size(110, 15);
            label5.Text = "ОГРН:";
            // 
            // _ogrnTextEdit
            // 
            this._ogrnTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._organizationBindingSource, "Ogrn", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._ogrnTextEdit.Location = new System.Drawing.Point(126, 140);
            this._ogrnTextEdit.Name = "_ogrnTextEdit";
            this._ogrnTextEdit.Size = new System.Drawing.Size(200, 20);
            this._ogrnTextEdit.TabIndex = 5;
            // 
            // label6
            // 
            label6.Location = new System.Drawing.Point(10, 169);
            label6.Size = new System.Drawing.Size(110, 15);
            label6.Text = "Телефон:";
            // 
            // _phoneTextEdit
            // 
            this._phoneTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._organizationBindingSource, "Phone", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._phoneTextEdit.Location = new System.Drawing.Point(126, 166);
            this._phoneTextEdit.Name = "_phoneTextEdit";
            this._phoneTextEdit.Size = new System.Drawing.Size(200, 20);
            this._phoneTextEdit.TabIndex = 6;
            // 
            // label7
            // 
            label7.Location = new System.Drawing.Point(10, 195);
            label7.Size = new System.Drawing.Size(110, 15);
            label7.Text = "Комментарий:";
            // 
            // _commentTextEdit
            // 
            this._commentTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._organizationBindingSource, "Comment", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._commentTextEdit.Location = new System.Drawing.Point(126, 192);
            this._commentTextEdit.Name = "_commentTextEdit";
            this._commentTextEdit.Size = new System.Drawing.Size(400, 20);
            this._commentTextEdit.TabIndex = 7;
            // 
            // label8
            // 
            label8.Location = new System.Drawing.Point(146, 221);
            label8.Size = new System.Drawing.Size(186, 15);
            label8.Text = "Юридический адрес";
            // 
            // label9
            // 
            label9.Location = new System.Drawing.Point(338, 221);
            label9.Size = new System.Drawing.Size(188, 15);
            label9.Text = "Почтовый адрес";
            // 
            // label10
            // 
            label10.Location = new System.Drawing.Point(10, 247);
            label10.Size = new System.Drawing.Size(130, 15);
            label10.Text = "Индекс:";
            // 
            // _legalIndexTextEdit
            // 
            this._legalIndexTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._legalAddressBindingSource, "Index", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._legalIndexTextEdit.Location = new System.Drawing.Point(146, 244);
            this._legalIndexTextEdit.Name = "_legalIndexTextEdit";
            this._legalIndexTextEdit.Size = new System.Drawing.Size(186, 20);
            this._legalIndexTextEdit.TabIndex = 8;
            // 
            // _postalIndexTextEdit
            // 
            this._postalIndexTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._postalAddressBindingSource, "Index", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._postalIndexTextEdit.Location = new System.Drawing.Point(338, 244);
            this._postalIndexTextEdit.Name = "_postalIndexTextEdit";
            this._postalIndexTextEdit.Size = new System.Drawing.Size(188, 20);
            this._postalIndexTextEdit.TabIndex = 17;
            // 
            // label11
            // 
            label11.Location = new System.Drawing.Point(10, 273);
            label11.Size = new System.Drawing.Size(130, 15);
            label11.Text = "Область:";
            // 
            // _legalRegionTextEdit
            // 
            this._legalRegionTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._legalAddressBindingSource, "Region", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._legalRegionTextEdit.Location = new System.Drawing.Point(146, 270);
            this._legalRegionTextEdit.Name = "_legalRegionTextEdit";
            this._legalRegionTextEdit.Size = new System.Drawing.Size(186, 20);
            this._legalRegionTextEdit.TabIndex = 9;
            // 
            // _postalRegionTextEdit
            // 
            this._postalRegionTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._postalAddressBindingSource, "Region", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._postalRegionTextEdit.Location = new System.Drawing.Point(338, 270);
            this._postalRegionTextEdit.Name = "_postalRegionTextEdit";
            this._postalRegionTextEdit.Size = new System.Drawing.Size(188, 20);
            this._postalRegionTextEdit.TabIndex = 18;
            // 
            // label12
            // 
            label12.Location = new System.Drawing.Point(10, 299);
            label12.Size = new System.Drawing.Size(130, 15);
            label12.Text = "Район:";
            // 
            // _legalDistrictTextEdit
            // 
            this._legalDistrictTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._legalAddressBindingSource, "District", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._legalDistrictTextEdit.Location = new System.Drawing.Point(146, 296);
            this._legalDistrictTextEdit.Name = "_legalDistrictTextEdit";
            this._legalDistrictTextEdit.Size = new System.Drawing.Size(186, 20);
            this._legalDistrictTextEdit.TabIndex = 10;
            // 
            // _postalDistrictTextEdit
            // 
            this._postalDistrictTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._postalAddressBindingSource, "District", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._postalDistrictTextEdit.Location = new System.Drawing.Point(338, 296);
            this._postalDistrictTextEdit.Name = "_postalDistrictTextEdit";
            this._postalDistrictTextEdit.Size = new System.Drawing.Size(188, 20);
            this._postalDistrictTextEdit.TabIndex = 19;
            // 
            // label13
            // 
            label13.Location = new System.Drawing.Point(10, 325);
            label13.Size = new System.Drawing.Size(130, 15);
            label13.Text = "Город:";
            // 
            // _legalCityTextEdit
            // 
            this._legalCityTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._legalAddressBindingSource, "City", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._legalCityTextEdit.Location = new System.Drawing.Point(146, 322);
            this._legalCityTextEdit.Name = "_legalCityTextEdit";
            this._legalCityTextEdit.Size = new System.Drawing.Size(186, 20);
            this._legalCityTextEdit.TabIndex = 11;
            // 
            // _postalCityTextEdit
            // 
            this._postalCityTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._postalAddressBindingSource, "City", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._postalCityTextEdit.Location = new System.Drawing.Point(338, 322);
            this._postalCityTextEdit.Name = "_postalCityTextEdit";
            this._postalCityTextEdit.Size = new System.Drawing.Size(188, 20);
            this._postalCityTextEdit.TabIndex = 20;
            // 
            // label14
            // 
            label14.Location = new System.Drawing.Point(10, 351);
            label14.Size = new System.Drawing.Size(130, 15);
            label14.Text = "Населенный пункт:";
            // 
            // _legalPopulationAggregateTextEdit
            // 
            this._legalPopulationAggregateTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._legalAddressBindingSource, "PopulationAggregate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._legalPopulationAggregateTextEdit.Location = new System.Drawing.Point(146, 348);
            this._legalPopulationAggregateTextEdit.Name = "_legalPopulationAggregateTextEdit";
            this._legalPopulationAggregateTextEdit.Size = new System.Drawing.Size(186, 20);
            this._legalPopulationAggregateTextEdit.TabIndex = 12;
            // 
            // _postalPopulationAggregateTextEdit
            // 
            this._postalPopulationAggregateTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._postalAddressBindingSource, "PopulationAggregate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._postalPopulationAggregateTextEdit.Location = new System.Drawing.Point(338, 348);
            this._postalPopulationAggregateTextEdit.Name = "_postalPopulationAggregateTextEdit";
            this._postalPopulationAggregateTextEdit.Size = new System.Drawing.Size(188, 20);
            this._postalPopulationAggregateTextEdit.TabIndex = 21;
            // 
            // label15
            // 
            label15.Location = new System.Drawing.Point(10, 377);
            label15.Size = new System.Drawing.Size(130, 15);
            label15.Text = "Улица:";
            // 
            // _legalStreetTextEdit
            // 
            this._legalStreetTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._legalAddressBindingSource, "Street", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._legalStreetTextEdit.Location = new System.Drawing.Point(146, 374);
            this._legalStreetTextEdit.Name = "_legalStreetTextEdit";
            this._legalStreetTextEdit.Size = new System.Drawing.Size(186, 20);
            this._legalStreetTextEdit.TabIndex = 13;
            // 
            // _postalStreetTextEdit
            // 
            this._postalStreetTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._postalAddressBindingSource, "Street", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._postalStreetTextEdit.Location = new System.Drawing.Point(338, 374);
            this._postalStreetTextEdit.Name = "_postalStreetTextEdit";
            this._postalStreetTextEdit.Size = new System.Drawing.Size(188, 20);
            this._postalStreetTextEdit.TabIndex = 22;
            // 
            // label16
            // 
            label16.Location = new System.Drawing.Point(10, 403);
            label16.Size = new System.Drawing.Size(130, 15);
            label16.Text = "Дом:";
            // 
            // _legalHouseTextEdit
            // 
            this._legalHouseTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._legalAddressBindingSource, "House", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._legalHouseTextEdit.Location = new System.Drawing.Point(146, 400);
            this._legalHouseTextEdit.Name = "_legalHouseTextEdit";
            this._legalHouseTextEdit.Size = new System.Drawing.Size(186, 20);
            this._legalHouseTextEdit.TabIndex = 14;
            // 
            // _postalHouseTextEdit
            // 
            this._postalHouseTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._postalAddressBindingSource, "House", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._postalHouseTextEdit.Location = new System.Drawing.Point(338, 400);
            this._postalHouseTextEdit.Name = "_postalHouseTextEdit";
            this._postalHouseTextEdit.Size = new System.Drawing.Size(188, 20);
            this._postalHouseTextEdit.TabIndex = 23;
            // 
            // label17
            // 
            label17.Location = new System.Drawing.Point(10, 429);
            label17.Size = new System.Drawing.Size(130, 15);
            label17.Text = "Корпус:";
            // 
            // _legalBuildingTextEdit
            // 
            this._legalBuildingTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._legalAddressBindingSource, "Building", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._legalBuildingTextEdit.Location = new System.Drawing.Point(146, 426);
            this._legalBuildingTextEdit.Name = "_legalBuildingTextEdit";
            this._legalBuildingTextEdit.Size = new System.Drawing.Size(186, 20);
            this._legalBuildingTextEdit.TabIndex = 15;
            // 
            // _postalBuildingTextEdit
            // 
            this._postalBuildingTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._postalAddressBindingSource, "Building", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._postalBuildingTextEdit.Location = new System.Drawing.Point(338, 426);
            this._postalBuildingTextEdit.Name = "_postalBuildingTextEdit";
            this._postalBuildingTextEdit.Size = new System.Drawing.Size(188, 20);
            this._postalBuildingTextEdit.TabIndex = 24;
            // 
            // label18
            // 
            label18.Location = new System.Drawing.Point(10, 455);
            label18.Size = new System.Drawing.Size(130, 15);
            label18.Text = "Квартира:";
            // 
            // _legalFlatTextEdit
            // 
            this._legalFlatTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._legalAddressBindingSource, "Flat", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._legalFlatTextEdit.Location = new System.Drawing.Point(146, 452);
            this._legalFlatTextEdit.Name = "_legalFlatTextEdit";
            this._legalFlatTextEdit.Size = new System.Drawing.Size(186, 20);
            this._legalFlatTextEdit.TabIndex = 16;
            // 
            // _postalFlatTextEdit
            // 
            this._postalFlatTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._postalAddressBindingSource, "Flat", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._postalFlatTextEdit.Location = new System.Drawing.Point(338, 452);
            this._postalFlatTextEdit.Name = "_postalFlatTextEdit";
            this._postalFlatTextEdit.Size = new System.Drawing.Size(188, 20);
            this._postalFlatTextEdit.TabIndex = 25;
            // 
            // _saveButton
            // 
            this._saveButton.Location = new System.Drawing.Point(438, 478);
            this._saveButton.Name = "_saveButton";
            this._saveButton.Size = new System.Drawing.Size(88, 23);
            this._saveButton.TabIndex = 26;
            this._saveButton.Text = "Сохранить";
            this._saveButton.Click += new System.EventHandler(this._saveButton_Click);
            // 
            // OrganizationPanel
            // 
            this.Controls.Add(label0);
            this.Controls.Add(this._fullNameTextEdit);
            this.Controls.Add(label1);
            this.Controls.Add(this._codeTextEdit);
            this.Controls.Add(label2);
            this.Controls.Add(this._organizationTypeLookUpEdit);
            this.Controls.Add(label3);
            this.Controls.Add(this._innTextEdit);
            this.Controls.Add(label4);
            this.Controls.Add(this._kppTextEdit);
            this.Controls.Add(label5);
            this.Controls.Add(this._ogrnTextEdit);
            this.Controls.Add(label6);
            this.Controls.Add(this._phoneTextEdit);
            this.Controls.Add(label7);
            this.Controls.Add(this._commentTextEdit);
            this.Controls.Add(label8);
            this.Controls.Add(label9);
            this.Controls.Add(label10);
            this.Controls.Add(this._legalIndexTextEdit);
            this.Controls.Add(this._postalIndexTextEdit);
            this.Controls.Add(label11);
            this.Controls.Add(this._legalRegionTextEdit);
            this.Controls.Add(this._postalRegionTextEdit);
            this.Controls.Add(label12);
            this.Controls.Add(this._legalDistrictTextEdit);
            this.Controls.Add(this._postalDistrictTextEdit);
            this.Controls.Add(label13);
            this.Controls.Add(this._legalCityTextEdit);
            this.Controls.Add(this._postalCityTextEdit);
            this.Controls.Add(label14);
            this.Controls.Add(this._legalPopulationAggregateTextEdit);
            this.Controls.Add(this._postalPopulationAggregateTextEdit);
            this.Controls.Add(label15);
            this.Controls.Add(this._legalStreetTextEdit);
            this.Controls.Add(this._postalStreetTextEdit);
            this.Controls.Add(label16);
            this.Controls.Add(this._legalHouseTextEdit);
            this.Controls.Add(this._postalHouseTextEdit);
            this.Controls.Add(label17);
            this.Controls.Add(this._legalBuildingTextEdit);
            this.Controls.Add(this._postalBuildingTextEdit);
            this.Controls.Add(label18);
            this.Controls.Add(this._legalFlatTextEdit);
            this.Controls.Add(this._postalFlatTextEdit);
            this.Controls.Add(this._saveButton);
            this.Name = "OrganizationPanel";
            this.Size = new System.Drawing.Size(540, 511);
            ((System.ComponentModel.ISupportInitialize)(this._organizationBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._organizationTypeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._legalAddressBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._postalAddressBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.BindingSource _organizationBindingSource;
        private System.Windows.Forms.BindingSource _organizationTypeBindingSource;
        private System.Windows.Forms.BindingSource _legalAddressBindingSource;
        private System.Windows.Forms.BindingSource _postalAddressBindingSource;
        private DevExpress.XtraEditors.TextEdit _fullNameTextEdit;
        private DevExpress.XtraEditors.TextEdit _codeTextEdit;
        private DevExpress.XtraEditors.LookUpEdit _organizationTypeLookUpEdit;
        private DevExpress.XtraEditors.TextEdit _innTextEdit;
        private DevExpress.XtraEditors.TextEdit _kppTextEdit;
        private DevExpress.XtraEditors.TextEdit _ogrnTextEdit;
        private DevExpress.XtraEditors.TextEdit _phoneTextEdit;
        private DevExpress.XtraEditors.TextEdit _commentTextEdit;
        private DevExpress.XtraEditors.TextEdit _legalIndexTextEdit;
        private DevExpress.XtraEditors.TextEdit _legalRegionTextEdit;
        private DevExpress.XtraEditors.TextEdit _legalDistrictTextEdit;
        private DevExpress.XtraEditors.TextEdit _legalCityTextEdit;
        private DevExpress.XtraEditors.TextEdit _legalPopulationAggregateTextEdit;
        private DevExpress.XtraEditors.TextEdit _legalStreetTextEdit;
        private DevExpress.XtraEditors.TextEdit _legalHouseTextEdit;
        private DevExpress.XtraEditors.TextEdit _legalBuildingTextEdit;
        private DevExpress.XtraEditors.TextEdit _legalFlatTextEdit;
        private DevExpress.XtraEditors.TextEdit _postalIndexTextEdit;
        private DevExpress.XtraEditors.TextEdit _postalRegionTextEdit;
        private DevExpress.XtraEditors.TextEdit _postalDistrictTextEdit;
        private DevExpress.XtraEditors.TextEdit _postalCityTextEdit;
        private DevExpress.XtraEditors.TextEdit _postalPopulationAggregateTextEdit;
        private DevExpress.XtraEditors.TextEdit _postalStreetTextEdit;
        private DevExpress.XtraEditors.TextEdit _postalHouseTextEdit;
        private DevExpress.XtraEditors.TextEdit _postalBuildingTextEdit;
        private DevExpress.XtraEditors.TextEdit _postalFlatTextEdit;
        private DevExpress.XtraEditors.SimpleButton _saveButton;
    }
}
