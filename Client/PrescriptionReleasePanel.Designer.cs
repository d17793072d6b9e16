namespace Client
{
    partial class PrescriptionReleasePanel
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._prescriptionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._benefitsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._drugMeasureBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._pharmacyDrugViewsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._phemployeePermissionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._employeePermissionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.drugNameDosagePackingViewBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._drugNameWithCountBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._drugsToReleaseBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._expirationDateBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._captionLabel = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this._docCreateDate = new DevExpress.XtraEditors.DateEdit();
            this._prescriptionSeriesLabel = new System.Windows.Forms.Label();
            this._prescriptionSeriesTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this._docNumber = new DevExpress.XtraEditors.TextEdit();
            this._handMadeNumberCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.label2 = new System.Windows.Forms.Label();
            this._expitationDateLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._addressHelpCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this._doctorLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._appointment = new System.Windows.Forms.TextBox();
            this._organizationCode = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.personControl1 = new Client.Controls.PatientControl();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this._cardNumberTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.label5 = new System.Windows.Forms.Label();
            this._benefit = new DevExpress.XtraEditors.LookUpEdit();
            this.label6 = new System.Windows.Forms.Label();
            this._diagnose = new System.Windows.Forms.TextBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this._writeOutDrugPopupContainerEdit = new DevExpress.XtraEditors.PopupContainerEdit();
            this._latinDrugNameTextBox = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this._drugDosagePackingLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.label16 = new System.Windows.Forms.Label();
            this._measureLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.label14 = new System.Windows.Forms.Label();
            this._writeOutCountTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.label22 = new System.Windows.Forms.Label();
            this._partCountTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.label9 = new System.Windows.Forms.Label();
            this._courseTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.label10 = new System.Windows.Forms.Label();
            this._applicationMethodTextBox = new System.Windows.Forms.TextBox();
            this.radioGroup1 = new DevExpress.XtraEditors.RadioGroup();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this._drugFilterButtonEdit = new DevExpress.XtraEditors.ButtonEdit();
            this._drugNamesOnlyCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this._drugTreeList = new DevExpress.XtraTreeList.TreeList();
            this._patientPrescriptionsJournal = new Client.Controls.Journal();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this._writeOutDrugNameWithCountLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._latinNameInPharmacyTextBox = new System.Windows.Forms.TextBox();
            this._dosagePackingInPharmacyTextBox = new System.Windows.Forms.TextBox();
            this._drugMesureInPharmacyLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.label37 = new System.Windows.Forms.Label();
            this._writeOutCountInPharmacyTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.label36 = new System.Windows.Forms.Label();
            this._partCountInPharmacyTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.label12 = new System.Windows.Forms.Label();
            this._releasedDrug = new DevExpress.XtraEditors.LookUpEdit();
            this._releasedLatinDrugNameTextBox = new System.Windows.Forms.TextBox();
            this._releasedDrugDoseTextBox = new System.Windows.Forms.TextBox();
            this._releaseMeasurelookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.label13 = new System.Windows.Forms.Label();
            this._releaseDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.label15 = new System.Windows.Forms.Label();
            this._releasedEmployeeLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.label17 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this._noGoodsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this._releaseDrugsGrid = new DevExpress.XtraGrid.GridControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this._quickPrintCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this._printButton = new DevExpress.XtraEditors.SimpleButton();
            this._deferCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this._releaseButton = new DevExpress.XtraEditors.SimpleButton();
            this._saveButton = new DevExpress.XtraEditors.SimpleButton();
            this._closeButton = new DevExpress.XtraEditors.SimpleButton();
            this.colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this._partCountRepositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this._seriesColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._nameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._invoiceDateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._priceColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._availableCountColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._availablePartCountgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._countGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._partCountGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._decemalPartCountGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._summColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.SuspendLayout();
            // 
            // _prescriptionBindingSource
            // 
            this._prescriptionBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Prescriptions.Prescription);
            // 
            // _benefitsBindingSource
            // 
            this._benefitsBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Benefit.BenefitView);
            // 
            // _drugMeasureBindingSource
            // 
            this._drugMeasureBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Drug.Directory.PackingName);
            // 
            // _pharmacyDrugViewsBindingSource
            // 
            this._pharmacyDrugViewsBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Drug.Directory.DrugNameWithCount);
            // 
            // _phemployeePermissionBindingSource
            // 
            this._phemployeePermissionBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Person.EmployeePermission);
            // 
            // _employeePermissionBindingSource
            // 
            this._employeePermissionBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Person.DoctorPermission);
            // 
            // drugNameDosagePackingViewBindingSource
            // 
            this.drugNameDosagePackingViewBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Documents.Purchase.DrugNameDosagePackingView);
            // 
            // _drugNameWithCountBindingSource
            // 
            this._drugNameWithCountBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Drug.Directory.DrugNameWithCount);
            // 
            // _expirationDateBindingSource
            // 
            this._expirationDateBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Directories.ExpirationDate);
            // 
            // _captionLabel
            // 
            this._captionLabel.Location = new System.Drawing.Point(8, 4);
            this._captionLabel.Name = "_captionLabel";
            this._captionLabel.Size = new System.Drawing.Size(600, 20);
            this._captionLabel.Text = "Льготный рецепт";
            this._captionLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(8, 26);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(600, 18);
            this.label23.Text = "";
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Location = new System.Drawing.Point(4, 48);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.Size = new System.Drawing.Size(770, 400);
            this.xtraTabControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.xtraTabControl1.SizeChanged += new System.EventHandler(this.xtraTabControl1_SizeChanged);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(762, 374);
            this.xtraTabPage1.Text = "Выписка";
            this.xtraTabPage1.SizeChanged += new System.EventHandler(this.xtraTabPage1_SizeChanged);
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Location = new System.Drawing.Point(0, 0);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new System.Drawing.Size(762, 374);
            this.xtraTabPage3.Text = "Рецепты пациента";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Location = new System.Drawing.Point(0, 0);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(762, 374);
            this.xtraTabPage2.Text = "Отпуск";
            // 
            // xtraTabPage4
            // 
            this.xtraTabPage4.Location = new System.Drawing.Point(0, 0);
            this.xtraTabPage4.Name = "xtraTabPage4";
            this.xtraTabPage4.Size = new System.Drawing.Size(762, 374);
            this.xtraTabPage4.Text = "Отпускаемые ЛС";
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(6, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(744, 70);
            this.groupBox1.Text = "Рецепт";
            this.groupBox1.SizeChanged += new System.EventHandler(this.groupBox1_SizeChanged);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(8, 20);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(70, 18);
            this.label8.Text = "Дата";
            // 
            // _docCreateDate
            // 
            this._docCreateDate.Location = new System.Drawing.Point(80, 18);
            this._docCreateDate.Name = "_docCreateDate";
            this._docCreateDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._docCreateDate.Size = new System.Drawing.Size(110, 20);
            // 
            // _prescriptionSeriesLabel
            // 
            this._prescriptionSeriesLabel.Location = new System.Drawing.Point(200, 20);
            this._prescriptionSeriesLabel.Name = "_prescriptionSeriesLabel";
            this._prescriptionSeriesLabel.Size = new System.Drawing.Size(50, 18);
            this._prescriptionSeriesLabel.Text = "Серия";
            // 
            // _prescriptionSeriesTextBox
            // 
            this._prescriptionSeriesTextBox.Location = new System.Drawing.Point(250, 18);
            this._prescriptionSeriesTextBox.Name = "_prescriptionSeriesTextBox";
            this._prescriptionSeriesTextBox.Size = new System.Drawing.Size(80, 20);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(340, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 18);
            this.label1.Text = "Номер";
            // 
            // _docNumber
            // 
            this._docNumber.Location = new System.Drawing.Point(390, 18);
            this._docNumber.Name = "_docNumber";
            this._docNumber.Size = new System.Drawing.Size(130, 20);
            this._docNumber.Properties.ReadOnly = true;
            this._docNumber.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.DocNumber_EditValueChanging);
            // 
            // _handMadeNumberCheckEdit
            // 
            this._handMadeNumberCheckEdit.Location = new System.Drawing.Point(530, 18);
            this._handMadeNumberCheckEdit.Name = "_handMadeNumberCheckEdit";
            this._handMadeNumberCheckEdit.Size = new System.Drawing.Size(150, 20);
            this._handMadeNumberCheckEdit.Properties.Caption = "Ручной ввод номера";
            this._handMadeNumberCheckEdit.Enabled = false;
            this._handMadeNumberCheckEdit.CheckedChanged += new System.EventHandler(this.CheckEdit2_CheckedChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 18);
            this.label2.Text = "Срок";
            // 
            // _expitationDateLookUpEdit
            // 
            this._expitationDateLookUpEdit.Location = new System.Drawing.Point(80, 42);
            this._expitationDateLookUpEdit.Name = "_expitationDateLookUpEdit";
            this._expitationDateLookUpEdit.Size = new System.Drawing.Size(250, 20);
            this._expitationDateLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this._expitationDateLookUpEdit.Properties.DataSource = this._expirationDateBindingSource;
            this._expitationDateLookUpEdit.Properties.DisplayMember = "Description";
            this._expitationDateLookUpEdit.Properties.ValueMember = "Id";
            this._expitationDateLookUpEdit.Properties.NullText = "";
            this._expitationDateLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Срок действия")});
            // 
            // _addressHelpCheckEdit
            // 
            this._addressHelpCheckEdit.Location = new System.Drawing.Point(390, 42);
            this._addressHelpCheckEdit.Name = "_addressHelpCheckEdit";
            this._addressHelpCheckEdit.Size = new System.Drawing.Size(200, 20);
            this._addressHelpCheckEdit.Properties.Caption = "Адресная помощь";
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(6, 76);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(744, 130);
            this.groupBox2.Text = "Врач и пациент";
            this.groupBox2.SizeChanged += new System.EventHandler(this.groupBox2_SizeChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 18);
            this.label3.Text = "Врач";
            // 
            // _doctorLookUpEdit
            // 
            this._doctorLookUpEdit.Location = new System.Drawing.Point(80, 18);
            this._doctorLookUpEdit.Name = "_doctorLookUpEdit";
            this._doctorLookUpEdit.Size = new System.Drawing.Size(300, 20);
            this._doctorLookUpEdit.EditValueChanged += new System.EventHandler(this.DoctorLookUpEdit_EditValueChanged);
            this._doctorLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this._doctorLookUpEdit.Properties.DataSource = this._employeePermissionBindingSource;
            this._doctorLookUpEdit.Properties.DisplayMember = "PersonFio";
            this._doctorLookUpEdit.Properties.ValueMember = "Id";
            this._doctorLookUpEdit.Properties.NullText = "";
            this._doctorLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {new DevExpress.XtraEditors.Controls.LookUpColumnInfo("PersonFio", "ФИО"), new DevExpress.XtraEditors.Controls.LookUpColumnInfo("JobName", "Должность")});
            // 
            // _appointment
            // 
            this._appointment.Location = new System.Drawing.Point(390, 18);
            this._appointment.Name = "_appointment";
            this._appointment.Size = new System.Drawing.Size(200, 20);
            this._appointment.ReadOnly = true;
            // 
            // _organizationCode
            // 
            this._organizationCode.Location = new System.Drawing.Point(600, 18);
            this._organizationCode.Name = "_organizationCode";
            this._organizationCode.Size = new System.Drawing.Size(130, 20);
            this._organizationCode.ReadOnly = true;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 46);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 18);
            this.label4.Text = "Пациент";
            // 
            // personControl1
            // 
            this.personControl1.Location = new System.Drawing.Point(80, 44);
            this.personControl1.Name = "personControl1";
            this.personControl1.Size = new System.Drawing.Size(480, 22);
            this.personControl1.ValueChanged += new System.EventHandler(this.PersonControl1_ValueChanged);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(566, 44);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(24, 22);
            this.simpleButton1.Text = "...";
            this.simpleButton1.Click += new System.EventHandler(this.SimpleButton1_Click);
            // 
            // _cardNumberTextEdit
            // 
            this._cardNumberTextEdit.Location = new System.Drawing.Point(600, 44);
            this._cardNumberTextEdit.Name = "_cardNumberTextEdit";
            this._cardNumberTextEdit.Size = new System.Drawing.Size(130, 20);
            this._cardNumberTextEdit.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this._cardNumberTextEdit_EditValueChanging);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(8, 72);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 18);
            this.label5.Text = "Льгота";
            // 
            // _benefit
            // 
            this._benefit.Location = new System.Drawing.Point(80, 70);
            this._benefit.Name = "_benefit";
            this._benefit.Size = new System.Drawing.Size(650, 20);
            this._benefit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo), new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "Изменить пациента") });
            this._benefit.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.Benefit_Properties_ButtonClick);
            this._benefit.EditValueChanged += new System.EventHandler(this.Benefit_EditValueChanged);
            this._benefit.Properties.DataSource = this._benefitsBindingSource;
            this._benefit.Properties.DisplayMember = "BenefitTextView";
            this._benefit.Properties.ValueMember = "Id";
            this._benefit.Properties.NullText = "";
            this._benefit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {new DevExpress.XtraEditors.Controls.LookUpColumnInfo("BenefitTextView", "Льгота"), new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DiseaseName", "Заболевание")});
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(8, 98);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(70, 18);
            this.label6.Text = "Диагноз";
            // 
            // _diagnose
            // 
            this._diagnose.Location = new System.Drawing.Point(80, 96);
            this._diagnose.Name = "_diagnose";
            this._diagnose.Size = new System.Drawing.Size(650, 20);
            this._diagnose.ReadOnly = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Location = new System.Drawing.Point(6, 208);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(744, 160);
            this.groupBox6.Text = "Назначение";
            this.groupBox6.SizeChanged += new System.EventHandler(this.groupBox6_SizeChanged);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(8, 20);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(70, 18);
            this.label7.Text = "ЛС";
            // 
            // _writeOutDrugPopupContainerEdit
            // 
            this._writeOutDrugPopupContainerEdit.Location = new System.Drawing.Point(80, 18);
            this._writeOutDrugPopupContainerEdit.Name = "_writeOutDrugPopupContainerEdit";
            this._writeOutDrugPopupContainerEdit.Size = new System.Drawing.Size(400, 20);
            this._writeOutDrugPopupContainerEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this._writeOutDrugPopupContainerEdit.Properties.PopupControl = this.popupContainerControl1;
            this._writeOutDrugPopupContainerEdit.QueryDisplayText += new DevExpress.XtraEditors.Controls.QueryDisplayTextEventHandler(this.PopupContainerEdit1_QueryDisplayText);
            this._writeOutDrugPopupContainerEdit.QueryResultValue += new DevExpress.XtraEditors.Controls.QueryResultValueEventHandler(this.PopupContainerEdit1_QueryResultValue);
            this._writeOutDrugPopupContainerEdit.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.PopupContainerEdit1_QueryPopUp);
            this._writeOutDrugPopupContainerEdit.Popup += new System.EventHandler(this.WriteOutDrugPopupContainerEdit_Popup);
            this._writeOutDrugPopupContainerEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.WriteOutDrugPopupContainerEdit_KeyPress);
            this._writeOutDrugPopupContainerEdit.EditValueChanged += new System.EventHandler(this.PopupContainerEdit1_EditValueChanged);
            // 
            // _latinDrugNameTextBox
            // 
            this._latinDrugNameTextBox.Location = new System.Drawing.Point(490, 18);
            this._latinDrugNameTextBox.Name = "_latinDrugNameTextBox";
            this._latinDrugNameTextBox.Size = new System.Drawing.Size(240, 20);
            this._latinDrugNameTextBox.ReadOnly = true;
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(8, 46);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(70, 18);
            this.label25.Text = "Дозировка";
            // 
            // _drugDosagePackingLookUpEdit
            // 
            this._drugDosagePackingLookUpEdit.Location = new System.Drawing.Point(80, 44);
            this._drugDosagePackingLookUpEdit.Name = "_drugDosagePackingLookUpEdit";
            this._drugDosagePackingLookUpEdit.Size = new System.Drawing.Size(250, 20);
            this._drugDosagePackingLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this._drugDosagePackingLookUpEdit.Properties.DataSource = this.drugNameDosagePackingViewBindingSource;
            this._drugDosagePackingLookUpEdit.Properties.DisplayMember = "DisplayName";
            this._drugDosagePackingLookUpEdit.Properties.ValueMember = "Id";
            this._drugDosagePackingLookUpEdit.Properties.NullText = "";
            this._drugDosagePackingLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DisplayName", "Дозировка, фасовка")});
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(340, 46);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(70, 18);
            this.label16.Text = "Ед. изм.";
            // 
            // _measureLookUpEdit
            // 
            this._measureLookUpEdit.Location = new System.Drawing.Point(410, 44);
            this._measureLookUpEdit.Name = "_measureLookUpEdit";
            this._measureLookUpEdit.Size = new System.Drawing.Size(150, 20);
            this._measureLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this._measureLookUpEdit.Properties.DataSource = this._drugMeasureBindingSource;
            this._measureLookUpEdit.Properties.DisplayMember = "Name";
            this._measureLookUpEdit.Properties.ValueMember = "Id";
            this._measureLookUpEdit.Properties.NullText = "";
            this._measureLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Упаковка")});
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(8, 72);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(70, 18);
            this.label14.Text = "Кол-во";
            // 
            // _writeOutCountTextEdit
            // 
            this._writeOutCountTextEdit.Location = new System.Drawing.Point(80, 70);
            this._writeOutCountTextEdit.Name = "_writeOutCountTextEdit";
            this._writeOutCountTextEdit.Size = new System.Drawing.Size(100, 20);
            this._writeOutCountTextEdit.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.WriteOutCountTextEdit_ParseEditValue);
            this._writeOutCountTextEdit.Enter += new System.EventHandler(this.WriteOutCountTextEdit_Enter);
            this._writeOutCountTextEdit.Click += new System.EventHandler(this.WriteOutCountTextEdit_Click);
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(190, 72);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(70, 18);
            this.label22.Text = "Дробная часть";
            // 
            // _partCountTextEdit
            // 
            this._partCountTextEdit.Location = new System.Drawing.Point(270, 70);
            this._partCountTextEdit.Name = "_partCountTextEdit";
            this._partCountTextEdit.Size = new System.Drawing.Size(100, 20);
            this._partCountTextEdit.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.TextEdit2_ParseEditValue);
            this._partCountTextEdit.Enter += new System.EventHandler(this._partCountTextEdit_Enter);
            this._partCountTextEdit.Click += new System.EventHandler(this.PartCountTextEdit_Click);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(380, 72);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(70, 18);
            this.label9.Text = "Курс, дней";
            // 
            // _courseTextEdit
            // 
            this._courseTextEdit.Location = new System.Drawing.Point(450, 70);
            this._courseTextEdit.Name = "_courseTextEdit";
            this._courseTextEdit.Size = new System.Drawing.Size(80, 20);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(8, 98);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(70, 18);
            this.label10.Text = "Способ прим.";
            // 
            // _applicationMethodTextBox
            // 
            this._applicationMethodTextBox.Location = new System.Drawing.Point(80, 96);
            this._applicationMethodTextBox.Name = "_applicationMethodTextBox";
            this._applicationMethodTextBox.Size = new System.Drawing.Size(650, 20);
            // 
            // radioGroup1
            // 
            this.radioGroup1.Location = new System.Drawing.Point(80, 122);
            this.radioGroup1.Name = "radioGroup1";
            this.radioGroup1.Size = new System.Drawing.Size(400, 26);
            this.radioGroup1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] { new DevExpress.XtraEditors.Controls.RadioGroupItem((byte)1, "Региональный бюджет"), new DevExpress.XtraEditors.Controls.RadioGroupItem((byte)2, "Федеральный бюджет") });
            this.radioGroup1.Enabled = false;
            // 
            // popupContainerControl1
            // 
            this.popupContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.popupContainerControl1.Name = "popupContainerControl1";
            this.popupContainerControl1.Size = new System.Drawing.Size(420, 300);
            // 
            // _drugFilterButtonEdit
            // 
            this._drugFilterButtonEdit.Location = new System.Drawing.Point(0, 0);
            this._drugFilterButtonEdit.Name = "_drugFilterButtonEdit";
            this._drugFilterButtonEdit.Size = new System.Drawing.Size(420, 20);
            this._drugFilterButtonEdit.Dock = System.Windows.Forms.DockStyle.Top;
            this._drugFilterButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "Следующий (F3 — только наименования)") });
            this._drugFilterButtonEdit.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.DrugFilterButtonEdit_Properties_ButtonClick);
            this._drugFilterButtonEdit.TextChanged += new System.EventHandler(this.DrugFilterButtonEdit_TextChanged);
            this._drugFilterButtonEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DrugFilterButtonEdit_KeyDown);
            // 
            // _drugNamesOnlyCheckEdit
            // 
            this._drugNamesOnlyCheckEdit.Location = new System.Drawing.Point(0, 0);
            this._drugNamesOnlyCheckEdit.Name = "_drugNamesOnlyCheckEdit";
            this._drugNamesOnlyCheckEdit.Size = new System.Drawing.Size(420, 20);
            this._drugNamesOnlyCheckEdit.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._drugNamesOnlyCheckEdit.Properties.Caption = "Только наименования";
            // 
            // _drugTreeList
            // 
            this._drugTreeList.Location = new System.Drawing.Point(0, 0);
            this._drugTreeList.Name = "_drugTreeList";
            this._drugTreeList.Size = new System.Drawing.Size(420, 260);
            this._drugTreeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this._drugTreeList.DataSource = this._pharmacyDrugViewsBindingSource;
            this._drugTreeList.KeyFieldName = "Id";
            this._drugTreeList.ParentFieldName = "MnnId";
            this._drugTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { this.colName });
            this._drugTreeList.DoubleClick += new System.EventHandler(this.TreeList1_DoubleClick);
            this._drugTreeList.KeyDown += new System.Windows.Forms.KeyEventHandler(this._drugTreeList_KeyDown);
            // 
            // _patientPrescriptionsJournal
            // 
            this._patientPrescriptionsJournal.Location = new System.Drawing.Point(0, 0);
            this._patientPrescriptionsJournal.Name = "_patientPrescriptionsJournal";
            this._patientPrescriptionsJournal.Size = new System.Drawing.Size(762, 374);
            this._patientPrescriptionsJournal.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // groupBox3
            // 
            this.groupBox3.Location = new System.Drawing.Point(6, 4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(744, 364);
            this.groupBox3.Text = "Отпуск";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(8, 20);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(90, 18);
            this.label11.Text = "Выписано";
            // 
            // _writeOutDrugNameWithCountLookUpEdit
            // 
            this._writeOutDrugNameWithCountLookUpEdit.Location = new System.Drawing.Point(100, 18);
            this._writeOutDrugNameWithCountLookUpEdit.Name = "_writeOutDrugNameWithCountLookUpEdit";
            this._writeOutDrugNameWithCountLookUpEdit.Size = new System.Drawing.Size(300, 20);
            this._writeOutDrugNameWithCountLookUpEdit.Properties.ReadOnly = true;
            this._writeOutDrugNameWithCountLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this._writeOutDrugNameWithCountLookUpEdit.Properties.DataSource = this._drugNameWithCountBindingSource;
            this._writeOutDrugNameWithCountLookUpEdit.Properties.DisplayMember = "Name";
            this._writeOutDrugNameWithCountLookUpEdit.Properties.ValueMember = "Id";
            this._writeOutDrugNameWithCountLookUpEdit.Properties.NullText = "";
            this._writeOutDrugNameWithCountLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "ЛС")});
            // 
            // _latinNameInPharmacyTextBox
            // 
            this._latinNameInPharmacyTextBox.Location = new System.Drawing.Point(410, 18);
            this._latinNameInPharmacyTextBox.Name = "_latinNameInPharmacyTextBox";
            this._latinNameInPharmacyTextBox.Size = new System.Drawing.Size(320, 20);
            this._latinNameInPharmacyTextBox.ReadOnly = true;
            // 
            // _dosagePackingInPharmacyTextBox
            // 
            this._dosagePackingInPharmacyTextBox.Location = new System.Drawing.Point(100, 44);
            this._dosagePackingInPharmacyTextBox.Name = "_dosagePackingInPharmacyTextBox";
            this._dosagePackingInPharmacyTextBox.Size = new System.Drawing.Size(200, 20);
            this._dosagePackingInPharmacyTextBox.ReadOnly = true;
            // 
            // _drugMesureInPharmacyLookUpEdit
            // 
            this._drugMesureInPharmacyLookUpEdit.Location = new System.Drawing.Point(310, 44);
            this._drugMesureInPharmacyLookUpEdit.Name = "_drugMesureInPharmacyLookUpEdit";
            this._drugMesureInPharmacyLookUpEdit.Size = new System.Drawing.Size(150, 20);
            this._drugMesureInPharmacyLookUpEdit.Properties.ReadOnly = true;
            this._drugMesureInPharmacyLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this._drugMesureInPharmacyLookUpEdit.Properties.DataSource = this._drugMeasureBindingSource;
            this._drugMesureInPharmacyLookUpEdit.Properties.DisplayMember = "Name";
            this._drugMesureInPharmacyLookUpEdit.Properties.ValueMember = "Id";
            this._drugMesureInPharmacyLookUpEdit.Properties.NullText = "";
            this._drugMesureInPharmacyLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Упаковка")});
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(8, 70);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(90, 18);
            this.label37.Text = "Кол-во";
            // 
            // _writeOutCountInPharmacyTextEdit
            // 
            this._writeOutCountInPharmacyTextEdit.Location = new System.Drawing.Point(100, 68);
            this._writeOutCountInPharmacyTextEdit.Name = "_writeOutCountInPharmacyTextEdit";
            this._writeOutCountInPharmacyTextEdit.Size = new System.Drawing.Size(100, 20);
            this._writeOutCountInPharmacyTextEdit.Properties.ReadOnly = true;
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(210, 70);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(90, 18);
            this.label36.Text = "Дробная часть";
            // 
            // _partCountInPharmacyTextEdit
            // 
            this._partCountInPharmacyTextEdit.Location = new System.Drawing.Point(300, 68);
            this._partCountInPharmacyTextEdit.Name = "_partCountInPharmacyTextEdit";
            this._partCountInPharmacyTextEdit.Size = new System.Drawing.Size(100, 20);
            this._partCountInPharmacyTextEdit.Properties.ReadOnly = true;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(8, 96);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(90, 18);
            this.label12.Text = "Отпускается";
            // 
            // _releasedDrug
            // 
            this._releasedDrug.Location = new System.Drawing.Point(100, 94);
            this._releasedDrug.Name = "_releasedDrug";
            this._releasedDrug.Size = new System.Drawing.Size(300, 20);
            this._releasedDrug.EditValueChanged += new System.EventHandler(this.ReleasedDrug_EditValueChanged);
            this._releasedDrug.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this._releasedDrug.Properties.DataSource = this._pharmacyDrugViewsBindingSource;
            this._releasedDrug.Properties.DisplayMember = "Name";
            this._releasedDrug.Properties.ValueMember = "Id";
            this._releasedDrug.Properties.NullText = "";
            this._releasedDrug.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "ЛС"), new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FederalCount", "Остаток (фед.)"), new DevExpress.XtraEditors.Controls.LookUpColumnInfo("RegionalCount", "Остаток (рег.)")});
            // 
            // _releasedLatinDrugNameTextBox
            // 
            this._releasedLatinDrugNameTextBox.Location = new System.Drawing.Point(410, 94);
            this._releasedLatinDrugNameTextBox.Name = "_releasedLatinDrugNameTextBox";
            this._releasedLatinDrugNameTextBox.Size = new System.Drawing.Size(320, 20);
            this._releasedLatinDrugNameTextBox.ReadOnly = true;
            // 
            // _releasedDrugDoseTextBox
            // 
            this._releasedDrugDoseTextBox.Location = new System.Drawing.Point(100, 120);
            this._releasedDrugDoseTextBox.Name = "_releasedDrugDoseTextBox";
            this._releasedDrugDoseTextBox.Size = new System.Drawing.Size(200, 20);
            this._releasedDrugDoseTextBox.ReadOnly = true;
            // 
            // _releaseMeasurelookUpEdit
            // 
            this._releaseMeasurelookUpEdit.Location = new System.Drawing.Point(310, 120);
            this._releaseMeasurelookUpEdit.Name = "_releaseMeasurelookUpEdit";
            this._releaseMeasurelookUpEdit.Size = new System.Drawing.Size(150, 20);
            this._releaseMeasurelookUpEdit.Properties.ReadOnly = true;
            this._releaseMeasurelookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this._releaseMeasurelookUpEdit.Properties.DataSource = this._drugMeasureBindingSource;
            this._releaseMeasurelookUpEdit.Properties.DisplayMember = "Name";
            this._releaseMeasurelookUpEdit.Properties.ValueMember = "Id";
            this._releaseMeasurelookUpEdit.Properties.NullText = "";
            this._releaseMeasurelookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Упаковка")});
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(8, 146);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(90, 18);
            this.label13.Text = "Дата отпуска";
            // 
            // _releaseDateEdit
            // 
            this._releaseDateEdit.Location = new System.Drawing.Point(100, 144);
            this._releaseDateEdit.Name = "_releaseDateEdit";
            this._releaseDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._releaseDateEdit.Size = new System.Drawing.Size(110, 20);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(220, 146);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(80, 18);
            this.label15.Text = "Провизор";
            // 
            // _releasedEmployeeLookUpEdit
            // 
            this._releasedEmployeeLookUpEdit.Location = new System.Drawing.Point(300, 144);
            this._releasedEmployeeLookUpEdit.Name = "_releasedEmployeeLookUpEdit";
            this._releasedEmployeeLookUpEdit.Size = new System.Drawing.Size(300, 20);
            this._releasedEmployeeLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this._releasedEmployeeLookUpEdit.Properties.DataSource = this._phemployeePermissionBindingSource;
            this._releasedEmployeeLookUpEdit.Properties.DisplayMember = "PersonFio";
            this._releasedEmployeeLookUpEdit.Properties.ValueMember = "Id";
            this._releasedEmployeeLookUpEdit.Properties.NullText = "";
            this._releasedEmployeeLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {new DevExpress.XtraEditors.Controls.LookUpColumnInfo("PersonFio", "ФИО"), new DevExpress.XtraEditors.Controls.LookUpColumnInfo("JobName", "Должность")});
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(8, 172);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(90, 18);
            this.label17.Text = "Способ прим.";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(100, 170);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(500, 20);
            // 
            // _noGoodsCheckEdit
            // 
            this._noGoodsCheckEdit.Location = new System.Drawing.Point(610, 170);
            this._noGoodsCheckEdit.Name = "_noGoodsCheckEdit";
            this._noGoodsCheckEdit.Size = new System.Drawing.Size(120, 20);
            this._noGoodsCheckEdit.Properties.Caption = "Нет в наличии";
            this._noGoodsCheckEdit.CheckedChanged += new System.EventHandler(this.CheckEdit3_CheckedChanged);
            // 
            // _releaseDrugsGrid
            // 
            this._releaseDrugsGrid.Location = new System.Drawing.Point(0, 0);
            this._releaseDrugsGrid.Name = "_releaseDrugsGrid";
            this._releaseDrugsGrid.Size = new System.Drawing.Size(762, 374);
            this._releaseDrugsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this._releaseDrugsGrid.DataSource = this._drugsToReleaseBindingSource;
            this._releaseDrugsGrid.MainView = this.gridView1;
            this._releaseDrugsGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this._partCountRepositoryItemTextEdit });
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(0, 452);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(778, 36);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.SizeChanged += new System.EventHandler(this.panel2_SizeChanged);
            // 
            // _quickPrintCheckEdit
            // 
            this._quickPrintCheckEdit.Location = new System.Drawing.Point(8, 8);
            this._quickPrintCheckEdit.Name = "_quickPrintCheckEdit";
            this._quickPrintCheckEdit.Size = new System.Drawing.Size(130, 20);
            this._quickPrintCheckEdit.Properties.Caption = "Быстрая печать";
            // 
            // _printButton
            // 
            this._printButton.Location = new System.Drawing.Point(140, 6);
            this._printButton.Name = "_printButton";
            this._printButton.Size = new System.Drawing.Size(100, 23);
            this._printButton.Text = "Печать";
            this._printButton.Click += new System.EventHandler(this.PrintButton_Click);
            // 
            // _deferCheckEdit
            // 
            this._deferCheckEdit.Location = new System.Drawing.Point(250, 8);
            this._deferCheckEdit.Name = "_deferCheckEdit";
            this._deferCheckEdit.Size = new System.Drawing.Size(110, 20);
            this._deferCheckEdit.Properties.Caption = "Отсрочить";
            // 
            // _releaseButton
            // 
            this._releaseButton.Location = new System.Drawing.Point(370, 6);
            this._releaseButton.Name = "_releaseButton";
            this._releaseButton.Size = new System.Drawing.Size(120, 23);
            this._releaseButton.Text = "Отпустить";
            this._releaseButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this._releaseButton.Click += new System.EventHandler(this._releaseButton_Click);
            // 
            // _saveButton
            // 
            this._saveButton.Location = new System.Drawing.Point(560, 6);
            this._saveButton.Name = "_saveButton";
            this._saveButton.Size = new System.Drawing.Size(100, 23);
            this._saveButton.Text = "Сохранить";
            this._saveButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this._saveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // _closeButton
            // 
            this._closeButton.Location = new System.Drawing.Point(668, 6);
            this._closeButton.Name = "_closeButton";
            this._closeButton.Size = new System.Drawing.Size(100, 23);
            this._closeButton.Text = "Закрыть";
            this._closeButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this._closeButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // colName
            // 
            this.colName.Caption = "Наименование";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {this._seriesColumn, this._nameColumn, this._invoiceDateColumn, this._priceColumn, this._availableCountColumn, this._availablePartCountgridColumn, this._countGridColumn, this._partCountGridColumn, this._decemalPartCountGridColumn, this._summColumn});
            this.gridView1.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.GridView1_CustomUnboundColumnData);
            this.gridView1.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.GridView1_ValidateRow);
            this._seriesColumn.Caption = "Серия";
            this._seriesColumn.FieldName = "Series";
            this._seriesColumn.Visible = true;
            this._seriesColumn.VisibleIndex = 0;
            this._seriesColumn.OptionsColumn.ReadOnly = true;
            this._nameColumn.Caption = "ЛС";
            this._nameColumn.FieldName = "Name";
            this._nameColumn.Visible = true;
            this._nameColumn.VisibleIndex = 1;
            this._nameColumn.OptionsColumn.ReadOnly = true;
            this._invoiceDateColumn.Caption = "Дата накладной";
            this._invoiceDateColumn.FieldName = "InvoiceDate";
            this._invoiceDateColumn.Visible = true;
            this._invoiceDateColumn.VisibleIndex = 2;
            this._invoiceDateColumn.OptionsColumn.ReadOnly = true;
            this._priceColumn.Caption = "Цена";
            this._priceColumn.FieldName = "Price";
            this._priceColumn.Visible = true;
            this._priceColumn.VisibleIndex = 3;
            this._priceColumn.OptionsColumn.ReadOnly = true;
            this._availableCountColumn.Caption = "Остаток";
            this._availableCountColumn.FieldName = "Count";
            this._availableCountColumn.Visible = true;
            this._availableCountColumn.VisibleIndex = 4;
            this._availableCountColumn.OptionsColumn.ReadOnly = true;
            this._availablePartCountgridColumn.Caption = "Остаток (части)";
            this._availablePartCountgridColumn.FieldName = "PartCount";
            this._availablePartCountgridColumn.Visible = true;
            this._availablePartCountgridColumn.VisibleIndex = 5;
            this._availablePartCountgridColumn.OptionsColumn.ReadOnly = true;
            this._availablePartCountgridColumn.Visible = false;
            this._countGridColumn.Caption = "Отпустить";
            this._countGridColumn.FieldName = "ReleaseCount";
            this._countGridColumn.Visible = true;
            this._countGridColumn.VisibleIndex = 6;
            this._partCountGridColumn.Caption = "Отпустить (части)";
            this._partCountGridColumn.FieldName = "ReleasePartCount";
            this._partCountGridColumn.Visible = true;
            this._partCountGridColumn.VisibleIndex = 7;
            this._partCountGridColumn.ColumnEdit = this._partCountRepositoryItemTextEdit;
            this._partCountGridColumn.Visible = false;
            this._decemalPartCountGridColumn.Caption = "Отпустить (дробн.)";
            this._decemalPartCountGridColumn.FieldName = "ReleaseDecimalCount";
            this._decemalPartCountGridColumn.Visible = true;
            this._decemalPartCountGridColumn.VisibleIndex = 8;
            this._decemalPartCountGridColumn.Visible = false;
            this._summColumn.Caption = "Сумма";
            this._summColumn.FieldName = "Summ1";
            this._summColumn.Visible = true;
            this._summColumn.VisibleIndex = 9;
            this._summColumn.OptionsColumn.ReadOnly = true;
            this._summColumn.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            // 
            // PrescriptionReleasePanel
            // 
            this.panel2.Controls.Add(this._closeButton);
            this.panel2.Controls.Add(this._saveButton);
            this.panel2.Controls.Add(this._releaseButton);
            this.panel2.Controls.Add(this._deferCheckEdit);
            this.panel2.Controls.Add(this._printButton);
            this.panel2.Controls.Add(this._quickPrintCheckEdit);
            this.xtraTabPage4.Controls.Add(this._releaseDrugsGrid);
            this.groupBox3.Controls.Add(this._noGoodsCheckEdit);
            this.groupBox3.Controls.Add(this.textBox1);
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Controls.Add(this._releasedEmployeeLookUpEdit);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this._releaseDateEdit);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this._releaseMeasurelookUpEdit);
            this.groupBox3.Controls.Add(this._releasedDrugDoseTextBox);
            this.groupBox3.Controls.Add(this._releasedLatinDrugNameTextBox);
            this.groupBox3.Controls.Add(this._releasedDrug);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this._partCountInPharmacyTextEdit);
            this.groupBox3.Controls.Add(this.label36);
            this.groupBox3.Controls.Add(this._writeOutCountInPharmacyTextEdit);
            this.groupBox3.Controls.Add(this.label37);
            this.groupBox3.Controls.Add(this._drugMesureInPharmacyLookUpEdit);
            this.groupBox3.Controls.Add(this._dosagePackingInPharmacyTextBox);
            this.groupBox3.Controls.Add(this._latinNameInPharmacyTextBox);
            this.groupBox3.Controls.Add(this._writeOutDrugNameWithCountLookUpEdit);
            this.groupBox3.Controls.Add(this.label11);
            this.xtraTabPage2.Controls.Add(this.groupBox3);
            this.xtraTabPage3.Controls.Add(this._patientPrescriptionsJournal);
            this.popupContainerControl1.Controls.Add(this._drugTreeList);
            this.popupContainerControl1.Controls.Add(this._drugNamesOnlyCheckEdit);
            this.popupContainerControl1.Controls.Add(this._drugFilterButtonEdit);
            this.groupBox6.Controls.Add(this.radioGroup1);
            this.groupBox6.Controls.Add(this._applicationMethodTextBox);
            this.groupBox6.Controls.Add(this.label10);
            this.groupBox6.Controls.Add(this._courseTextEdit);
            this.groupBox6.Controls.Add(this.label9);
            this.groupBox6.Controls.Add(this._partCountTextEdit);
            this.groupBox6.Controls.Add(this.label22);
            this.groupBox6.Controls.Add(this._writeOutCountTextEdit);
            this.groupBox6.Controls.Add(this.label14);
            this.groupBox6.Controls.Add(this._measureLookUpEdit);
            this.groupBox6.Controls.Add(this.label16);
            this.groupBox6.Controls.Add(this._drugDosagePackingLookUpEdit);
            this.groupBox6.Controls.Add(this.label25);
            this.groupBox6.Controls.Add(this._latinDrugNameTextBox);
            this.groupBox6.Controls.Add(this._writeOutDrugPopupContainerEdit);
            this.groupBox6.Controls.Add(this.label7);
            this.xtraTabPage1.Controls.Add(this.groupBox6);
            this.groupBox2.Controls.Add(this._diagnose);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this._benefit);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this._cardNumberTextEdit);
            this.groupBox2.Controls.Add(this.simpleButton1);
            this.groupBox2.Controls.Add(this.personControl1);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this._organizationCode);
            this.groupBox2.Controls.Add(this._appointment);
            this.groupBox2.Controls.Add(this._doctorLookUpEdit);
            this.groupBox2.Controls.Add(this.label3);
            this.xtraTabPage1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this._addressHelpCheckEdit);
            this.groupBox1.Controls.Add(this._expitationDateLookUpEdit);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this._handMadeNumberCheckEdit);
            this.groupBox1.Controls.Add(this._docNumber);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this._prescriptionSeriesTextBox);
            this.groupBox1.Controls.Add(this._prescriptionSeriesLabel);
            this.groupBox1.Controls.Add(this._docCreateDate);
            this.groupBox1.Controls.Add(this.label8);
            this.xtraTabPage1.Controls.Add(this.groupBox1);
            this.xtraTabControl1.TabPages.AddRange(new System.Windows.Forms.TabPage[] { this.xtraTabPage1, this.xtraTabPage3, this.xtraTabPage2, this.xtraTabPage4 });
            this.Controls.Add(this._captionLabel);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.popupContainerControl1);
            this.Controls.Add(this.panel2);
            // Привязки - после того, как элементы вошли в панель: так их находит контекст привязки панели.
            this._docCreateDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._prescriptionBindingSource, "WriteOutDate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._prescriptionSeriesTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._prescriptionBindingSource, "PrescriptionSeries", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._docNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._prescriptionBindingSource, "PrescriptionNumber", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._handMadeNumberCheckEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._prescriptionBindingSource, "ManualNumberInput", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._expitationDateLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._prescriptionBindingSource, "ExpirationDateId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._addressHelpCheckEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._prescriptionBindingSource, "AddressHelp", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._doctorLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._prescriptionBindingSource, "WriteOutDoctor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._benefit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._prescriptionBindingSource, "BenefitId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._writeOutDrugPopupContainerEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._prescriptionBindingSource, "WriteOutDrugId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._writeOutCountTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._prescriptionBindingSource, "WriteOutDrugCount", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._partCountTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._prescriptionBindingSource, "WriteOutPartCount", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._courseTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._prescriptionBindingSource, "CourseOfMedicalTreatment", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._applicationMethodTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._prescriptionBindingSource, "ApplicationMethod", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.radioGroup1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._prescriptionBindingSource, "FinanceSource", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._writeOutDrugNameWithCountLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._prescriptionBindingSource, "WriteOutDrugId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._writeOutCountInPharmacyTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._prescriptionBindingSource, "WriteOutDrugCount", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._partCountInPharmacyTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._prescriptionBindingSource, "WriteOutPartCount", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._releasedDrug.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._prescriptionBindingSource, "ReleaseDrugId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._releaseDateEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._prescriptionBindingSource, "ReleaseDate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._releasedEmployeeLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._prescriptionBindingSource, "ReleaseEmployee", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.textBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._prescriptionBindingSource, "ReleaseApplicationMethod", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._noGoodsCheckEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._prescriptionBindingSource, "NoGoods", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Name = "PrescriptionReleasePanel";
            this.Size = new System.Drawing.Size(778, 488);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.BindingSource _prescriptionBindingSource;
        private System.Windows.Forms.BindingSource _benefitsBindingSource;
        private System.Windows.Forms.BindingSource _drugMeasureBindingSource;
        private System.Windows.Forms.BindingSource _pharmacyDrugViewsBindingSource;
        private System.Windows.Forms.BindingSource _phemployeePermissionBindingSource;
        private System.Windows.Forms.BindingSource _employeePermissionBindingSource;
        private System.Windows.Forms.BindingSource drugNameDosagePackingViewBindingSource;
        private System.Windows.Forms.BindingSource _drugNameWithCountBindingSource;
        private System.Windows.Forms.BindingSource _drugsToReleaseBindingSource;
        private System.Windows.Forms.BindingSource _expirationDateBindingSource;
        private System.Windows.Forms.Label _captionLabel;
        private System.Windows.Forms.Label label23;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label8;
        private DevExpress.XtraEditors.DateEdit _docCreateDate;
        private System.Windows.Forms.Label _prescriptionSeriesLabel;
        private System.Windows.Forms.TextBox _prescriptionSeriesTextBox;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.TextEdit _docNumber;
        private DevExpress.XtraEditors.CheckEdit _handMadeNumberCheckEdit;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.LookUpEdit _expitationDateLookUpEdit;
        private DevExpress.XtraEditors.CheckEdit _addressHelpCheckEdit;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraEditors.LookUpEdit _doctorLookUpEdit;
        private System.Windows.Forms.TextBox _appointment;
        private System.Windows.Forms.TextBox _organizationCode;
        private System.Windows.Forms.Label label4;
        private Client.Controls.PatientControl personControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.TextEdit _cardNumberTextEdit;
        private System.Windows.Forms.Label label5;
        private DevExpress.XtraEditors.LookUpEdit _benefit;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox _diagnose;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label7;
        private DevExpress.XtraEditors.PopupContainerEdit _writeOutDrugPopupContainerEdit;
        private System.Windows.Forms.TextBox _latinDrugNameTextBox;
        private System.Windows.Forms.Label label25;
        private DevExpress.XtraEditors.LookUpEdit _drugDosagePackingLookUpEdit;
        private System.Windows.Forms.Label label16;
        private DevExpress.XtraEditors.LookUpEdit _measureLookUpEdit;
        private System.Windows.Forms.Label label14;
        private DevExpress.XtraEditors.TextEdit _writeOutCountTextEdit;
        private System.Windows.Forms.Label label22;
        private DevExpress.XtraEditors.TextEdit _partCountTextEdit;
        private System.Windows.Forms.Label label9;
        private DevExpress.XtraEditors.TextEdit _courseTextEdit;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox _applicationMethodTextBox;
        private DevExpress.XtraEditors.RadioGroup radioGroup1;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraEditors.ButtonEdit _drugFilterButtonEdit;
        private DevExpress.XtraEditors.CheckEdit _drugNamesOnlyCheckEdit;
        private DevExpress.XtraTreeList.TreeList _drugTreeList;
        private Client.Controls.Journal _patientPrescriptionsJournal;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label11;
        private DevExpress.XtraEditors.LookUpEdit _writeOutDrugNameWithCountLookUpEdit;
        private System.Windows.Forms.TextBox _latinNameInPharmacyTextBox;
        private System.Windows.Forms.TextBox _dosagePackingInPharmacyTextBox;
        private DevExpress.XtraEditors.LookUpEdit _drugMesureInPharmacyLookUpEdit;
        private System.Windows.Forms.Label label37;
        private DevExpress.XtraEditors.TextEdit _writeOutCountInPharmacyTextEdit;
        private System.Windows.Forms.Label label36;
        private DevExpress.XtraEditors.TextEdit _partCountInPharmacyTextEdit;
        private System.Windows.Forms.Label label12;
        private DevExpress.XtraEditors.LookUpEdit _releasedDrug;
        private System.Windows.Forms.TextBox _releasedLatinDrugNameTextBox;
        private System.Windows.Forms.TextBox _releasedDrugDoseTextBox;
        private DevExpress.XtraEditors.LookUpEdit _releaseMeasurelookUpEdit;
        private System.Windows.Forms.Label label13;
        private DevExpress.XtraEditors.DateEdit _releaseDateEdit;
        private System.Windows.Forms.Label label15;
        private DevExpress.XtraEditors.LookUpEdit _releasedEmployeeLookUpEdit;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox textBox1;
        private DevExpress.XtraEditors.CheckEdit _noGoodsCheckEdit;
        private DevExpress.XtraGrid.GridControl _releaseDrugsGrid;
        private System.Windows.Forms.Panel panel2;
        private DevExpress.XtraEditors.CheckEdit _quickPrintCheckEdit;
        private DevExpress.XtraEditors.SimpleButton _printButton;
        private DevExpress.XtraEditors.CheckEdit _deferCheckEdit;
        private DevExpress.XtraEditors.SimpleButton _releaseButton;
        private DevExpress.XtraEditors.SimpleButton _saveButton;
        private DevExpress.XtraEditors.SimpleButton _closeButton;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colName;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit _partCountRepositoryItemTextEdit;
        private DevExpress.XtraGrid.Columns.GridColumn _seriesColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _nameColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _invoiceDateColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _priceColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _availableCountColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _availablePartCountgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _countGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _partCountGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _decemalPartCountGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _summColumn;
    }
}
