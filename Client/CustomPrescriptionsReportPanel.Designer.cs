using System.ComponentModel;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Client
{
    partial class CustomPrescriptionsReportPanel
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }

            base.Dispose( disposing );
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode level1 = new GridLevelNode();
            this._detailGridView = new GridView();
            this.colPrescritionsCount1 = new GridColumn();
            this.colDrugCount1 = new GridColumn();
            this.colDrugSumPrice1 = new GridColumn();
            this.colHCUName1 = new GridColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.colPharmasyName1 = new GridColumn();
            this.colWriteOutFio1 = new GridColumn();
            this.colEmployeeNo1 = new GridColumn();
            this.colPatientFio1 = new GridColumn();
            this.colSnils1 = new GridColumn();
            this.colInsurancePolicyNumber1 = new GridColumn();
            this.colBenefitCategoryCode1 = new GridColumn();
            this.colBenefitCategory1 = new GridColumn();
            this.colDiseaseCode1 = new GridColumn();
            this.colDiseaseName1 = new GridColumn();
            this.colBirthDate1 = new GridColumn();
            this.colPrescriptionNumber1 = new GridColumn();
            this.colPrescriptionSeries1 = new GridColumn();
            this.colReleaseDate1 = new GridColumn();
            this.colWriteOutDate1 = new GridColumn();
            this.colState1 = new GridColumn();
            this.colDrugName1 = new GridColumn();
            this.colContractor1 = new GridColumn();
            this.colDrugProducer1 = new GridColumn();
            this.colTRN1 = new GridColumn();
            this.colMNN1 = new GridColumn();
            this.colExpirationDate1 = new GridColumn();
            this.colCourse1 = new GridColumn();
            this._gridControl = new DevExpress.XtraGrid.GridControl();
            this._prescriptionsBindingSource = new System.Windows.Forms.BindingSource( this.components );
            this._masterGridView = new GridView();
            this.colNum = new GridColumn();
            this.colGroupText = new GridColumn();
            this.colPrescritionsCount = new GridColumn();
            this.colDrugCount = new GridColumn();
            this.colDrugSumPrice = new GridColumn();
            this.colHCUName = new GridColumn();
            this.colPharmasyName = new GridColumn();
            this.colWriteOutFio = new GridColumn();
            this.colEmployeeNo = new GridColumn();
            this.colPatientFio = new GridColumn();
            this.colSnils = new GridColumn();
            this.colInsurancePolicyNumber = new GridColumn();
            this.colBenefitCategoryCode = new GridColumn();
            this.colBenefitCategory = new GridColumn();
            this.colDiseaseCode = new GridColumn();
            this.colDiseaseName = new GridColumn();
            this.colBirthDate = new GridColumn();
            this.colPrescriptionNumber = new GridColumn();
            this.colPrescriptionSeries = new GridColumn();
            this.colReleaseDate = new GridColumn();
            this.colWriteOutDate = new GridColumn();
            this.colState = new GridColumn();
            this.colDrugName = new GridColumn();
            this.colContractor = new GridColumn();
            this.colDrugProducer = new GridColumn();
            this.colTRN = new GridColumn();
            this.colMNN = new GridColumn();
            this.colExpirationDate = new GridColumn();
            this.colCourse = new GridColumn();
            this.colAddressHelp = new GridColumn();
            this._printSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this._applySimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this._expandButton = new DevExpress.XtraEditors.SimpleButton();
            this._collapseButton = new DevExpress.XtraEditors.SimpleButton();
            this.colAddressHelp1 = new GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this._detailGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._prescriptionsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._masterGridView)).BeginInit();
            this._tableLayoutPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _detailGridView
            // 
            this._detailGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPrescritionsCount1,
            this.colDrugCount1,
            this.colDrugSumPrice1,
            this.colHCUName1,
            this.colPharmasyName1,
            this.colWriteOutFio1,
            this.colEmployeeNo1,
            this.colPatientFio1,
            this.colSnils1,
            this.colInsurancePolicyNumber1,
            this.colBenefitCategoryCode1,
            this.colBenefitCategory1,
            this.colDiseaseCode1,
            this.colDiseaseName1,
            this.colBirthDate1,
            this.colPrescriptionNumber1,
            this.colPrescriptionSeries1,
            this.colReleaseDate1,
            this.colWriteOutDate1,
            this.colState1,
            this.colDrugName1,
            this.colContractor1,
            this.colDrugProducer1,
            this.colTRN1,
            this.colMNN1,
            this.colExpirationDate1,
            this.colCourse1,
            this.colAddressHelp1});
            this._detailGridView.GridControl = this._gridControl;
            this._detailGridView.Name = "_detailGridView";
            this._detailGridView.OptionsBehavior.Editable = false;
            this._detailGridView.OptionsView.RowAutoHeight = true;
            this._detailGridView.OptionsView.ShowDetailButtons = false;
            this._detailGridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this._detailGridView.OptionsView.ShowGroupPanel = false;
            // 
            // colPrescritionsCount1
            // 
            this.colPrescritionsCount1.Caption = "Кол-во рецептов";
            this.colPrescritionsCount1.FieldName = "PrescritionsCount";
            this.colPrescritionsCount1.Name = "colPrescritionsCount1";
            this.colPrescritionsCount1.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colPrescritionsCount1.Visible = true;
            this.colPrescritionsCount1.VisibleIndex = 0;
            // 
            // colDrugCount1
            // 
            this.colDrugCount1.Caption = "Кол-во ЛС";
            this.colDrugCount1.DisplayFormat.FormatString = "{0:n2}";
            this.colDrugCount1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDrugCount1.FieldName = "DrugCount";
            this.colDrugCount1.Name = "colDrugCount1";
            this.colDrugCount1.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colDrugCount1.Visible = true;
            this.colDrugCount1.VisibleIndex = 1;
            // 
            // colDrugSumPrice1
            // 
            this.colDrugSumPrice1.Caption = "Сумма";
            this.colDrugSumPrice1.DisplayFormat.FormatString = "{0:c2}";
            this.colDrugSumPrice1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDrugSumPrice1.FieldName = "DrugSumPrice";
            this.colDrugSumPrice1.Name = "colDrugSumPrice1";
            this.colDrugSumPrice1.SummaryItem.DisplayFormat = "{0:c2}";
            this.colDrugSumPrice1.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colDrugSumPrice1.Visible = true;
            this.colDrugSumPrice1.VisibleIndex = 2;
            // 
            // colHCUName1
            // 
            this.colHCUName1.Caption = "ЛПУ";
            this.colHCUName1.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colHCUName1.FieldName = "HCUName";
            this.colHCUName1.Name = "colHCUName1";
            this.colHCUName1.Visible = true;
            this.colHCUName1.VisibleIndex = 3;
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // colPharmasyName1
            // 
            this.colPharmasyName1.Caption = "Аптека";
            this.colPharmasyName1.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colPharmasyName1.FieldName = "PharmasyName";
            this.colPharmasyName1.Name = "colPharmasyName1";
            this.colPharmasyName1.Visible = true;
            this.colPharmasyName1.VisibleIndex = 4;
            // 
            // colWriteOutFio1
            // 
            this.colWriteOutFio1.Caption = "Врач";
            this.colWriteOutFio1.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colWriteOutFio1.FieldName = "WriteOutFio";
            this.colWriteOutFio1.Name = "colWriteOutFio1";
            this.colWriteOutFio1.Visible = true;
            this.colWriteOutFio1.VisibleIndex = 5;
            // 
            // colEmployeeNo1
            // 
            this.colEmployeeNo1.Caption = "Табельный номер";
            this.colEmployeeNo1.FieldName = "EmployeeNo";
            this.colEmployeeNo1.Name = "colEmployeeNo1";
            // 
            // colPatientFio1
            // 
            this.colPatientFio1.Caption = "Пациент";
            this.colPatientFio1.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colPatientFio1.FieldName = "PatientFio";
            this.colPatientFio1.Name = "colPatientFio1";
            this.colPatientFio1.Visible = true;
            this.colPatientFio1.VisibleIndex = 6;
            // 
            // colSnils1
            // 
            this.colSnils1.Caption = "СНИЛС";
            this.colSnils1.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colSnils1.FieldName = "Snils";
            this.colSnils1.Name = "colSnils1";
            this.colSnils1.Visible = true;
            this.colSnils1.VisibleIndex = 7;
            // 
            // colInsurancePolicyNumber1
            // 
            this.colInsurancePolicyNumber1.Caption = "Полис";
            this.colInsurancePolicyNumber1.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colInsurancePolicyNumber1.FieldName = "InsurancePolicyNumber";
            this.colInsurancePolicyNumber1.Name = "colInsurancePolicyNumber1";
            this.colInsurancePolicyNumber1.Visible = true;
            this.colInsurancePolicyNumber1.VisibleIndex = 8;
            // 
            // colBenefitCategoryCode1
            // 
            this.colBenefitCategoryCode1.Caption = "Код категории";
            this.colBenefitCategoryCode1.FieldName = "BenefitCategoryCode";
            this.colBenefitCategoryCode1.Name = "colBenefitCategoryCode1";
            // 
            // colBenefitCategory1
            // 
            this.colBenefitCategory1.Caption = "Льготная категория";
            this.colBenefitCategory1.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colBenefitCategory1.FieldName = "BenefitCategory";
            this.colBenefitCategory1.Name = "colBenefitCategory1";
            this.colBenefitCategory1.Visible = true;
            this.colBenefitCategory1.VisibleIndex = 9;
            // 
            // colDiseaseCode1
            // 
            this.colDiseaseCode1.Caption = "Код МКБ";
            this.colDiseaseCode1.FieldName = "DiseaseCode";
            this.colDiseaseCode1.Name = "colDiseaseCode1";
            // 
            // colDiseaseName1
            // 
            this.colDiseaseName1.Caption = "МКБ";
            this.colDiseaseName1.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colDiseaseName1.FieldName = "DiseaseName";
            this.colDiseaseName1.Name = "colDiseaseName1";
            this.colDiseaseName1.Visible = true;
            this.colDiseaseName1.VisibleIndex = 10;
            // 
            // colBirthDate1
            // 
            this.colBirthDate1.Caption = "Дата рождения";
            this.colBirthDate1.FieldName = "BirthDate";
            this.colBirthDate1.Name = "colBirthDate1";
            this.colBirthDate1.Visible = true;
            this.colBirthDate1.VisibleIndex = 11;
            // 
            // colPrescriptionNumber1
            // 
            this.colPrescriptionNumber1.Caption = "Рецепт";
            this.colPrescriptionNumber1.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colPrescriptionNumber1.FieldName = "Prescription";
            this.colPrescriptionNumber1.Name = "colPrescriptionNumber1";
            this.colPrescriptionNumber1.Visible = true;
            this.colPrescriptionNumber1.VisibleIndex = 12;
            // 
            // colPrescriptionSeries1
            // 
            this.colPrescriptionSeries1.Caption = "Серия рецепта";
            this.colPrescriptionSeries1.FieldName = "PrescriptionSeries";
            this.colPrescriptionSeries1.Name = "colPrescriptionSeries1";
            this.colPrescriptionSeries1.Visible = true;
            this.colPrescriptionSeries1.VisibleIndex = 13;
            // 
            // colReleaseDate1
            // 
            this.colReleaseDate1.Caption = "Дата отпуска";
            this.colReleaseDate1.FieldName = "ReleaseDate";
            this.colReleaseDate1.Name = "colReleaseDate1";
            this.colReleaseDate1.Visible = true;
            this.colReleaseDate1.VisibleIndex = 14;
            // 
            // colWriteOutDate1
            // 
            this.colWriteOutDate1.Caption = "Дата выписки";
            this.colWriteOutDate1.FieldName = "WriteOutDate";
            this.colWriteOutDate1.Name = "colWriteOutDate1";
            this.colWriteOutDate1.Visible = true;
            this.colWriteOutDate1.VisibleIndex = 15;
            // 
            // colState1
            // 
            this.colState1.Caption = "Статус";
            this.colState1.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colState1.FieldName = "State";
            this.colState1.Name = "colState1";
            this.colState1.Visible = true;
            this.colState1.VisibleIndex = 16;
            // 
            // colDrugName1
            // 
            this.colDrugName1.Caption = "ЛС";
            this.colDrugName1.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colDrugName1.FieldName = "DrugName";
            this.colDrugName1.Name = "colDrugName1";
            this.colDrugName1.Visible = true;
            this.colDrugName1.VisibleIndex = 17;
            // 
            // colContractor1
            // 
            this.colContractor1.Caption = "Поставщик";
            this.colContractor1.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colContractor1.FieldName = "Contractor";
            this.colContractor1.Name = "colContractor1";
            this.colContractor1.Visible = true;
            this.colContractor1.VisibleIndex = 18;
            // 
            // colDrugProducer1
            // 
            this.colDrugProducer1.Caption = "Производитель";
            this.colDrugProducer1.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colDrugProducer1.FieldName = "DrugProducer";
            this.colDrugProducer1.Name = "colDrugProducer1";
            this.colDrugProducer1.Visible = true;
            this.colDrugProducer1.VisibleIndex = 19;
            // 
            // colTRN1
            // 
            this.colTRN1.Caption = "ТРН";
            this.colTRN1.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colTRN1.FieldName = "TRN";
            this.colTRN1.Name = "colTRN1";
            this.colTRN1.Visible = true;
            this.colTRN1.VisibleIndex = 20;
            // 
            // colMNN1
            // 
            this.colMNN1.Caption = "МНН";
            this.colMNN1.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colMNN1.FieldName = "MNN";
            this.colMNN1.Name = "colMNN1";
            this.colMNN1.Visible = true;
            this.colMNN1.VisibleIndex = 21;
            // 
            // colExpirationDate1
            // 
            this.colExpirationDate1.Caption = "Срок действия";
            this.colExpirationDate1.FieldName = "ExpirationDate";
            this.colExpirationDate1.Name = "colExpirationDate1";
            // 
            // colCourse1
            // 
            this.colCourse1.Caption = "Курс лечения";
            this.colCourse1.FieldName = "Course";
            this.colCourse1.Name = "colCourse1";
            this.colCourse1.Visible = true;
            this.colCourse1.VisibleIndex = 22;
            // 
            // _gridControl
            // 
            this._gridControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._gridControl.DataSource = this._prescriptionsBindingSource;
            this._gridControl.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding( 4 );
            level1.LevelTemplate = this._detailGridView;
            level1.RelationName = "Child";
            this._gridControl.LevelTree.Nodes.AddRange( new DevExpress.XtraGrid.GridLevelNode[] {
            level1} );
            this._gridControl.Location = new System.Drawing.Point( 4, 4 );
            this._gridControl.MainView = this._masterGridView;
            this._gridControl.Margin = new System.Windows.Forms.Padding( 4 );
            this._gridControl.Name = "_gridControl";
            this._gridControl.RepositoryItems.AddRange( new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit1} );
            this._gridControl.Size = new System.Drawing.Size( 1087, 366 );
            this._gridControl.TabIndex = 30;
            this._gridControl.ViewCollection.AddRange( new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._masterGridView,
            this._detailGridView} );
            // 
            // _prescriptionsBindingSource
            // 
            this._prescriptionsBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.Prescriptions.PrescriptionsCustomReport);
            // 
            // _masterGridView
            // 
            this._masterGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colNum,
            this.colGroupText,
            this.colPrescritionsCount,
            this.colDrugCount,
            this.colDrugSumPrice,
            this.colHCUName,
            this.colPharmasyName,
            this.colWriteOutFio,
            this.colEmployeeNo,
            this.colPatientFio,
            this.colSnils,
            this.colInsurancePolicyNumber,
            this.colBenefitCategoryCode,
            this.colBenefitCategory,
            this.colDiseaseCode,
            this.colDiseaseName,
            this.colBirthDate,
            this.colPrescriptionNumber,
            this.colPrescriptionSeries,
            this.colReleaseDate,
            this.colWriteOutDate,
            this.colState,
            this.colDrugName,
            this.colContractor,
            this.colDrugProducer,
            this.colTRN,
            this.colMNN,
            this.colExpirationDate,
            this.colCourse,
            this.colAddressHelp});
            this._masterGridView.GridControl = this._gridControl;
            this._masterGridView.GroupFooterShowMode = GroupFooterShowMode.VisibleAlways;
            this._masterGridView.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem( DevExpress.Data.SummaryItemType.Sum, "PrescritionsCount", this.colPrescritionsCount, "{0:n2}" ),
            new DevExpress.XtraGrid.GridGroupSummaryItem( DevExpress.Data.SummaryItemType.Sum, "DrugCount", this.colDrugCount, "{0:n2}" ),
            new DevExpress.XtraGrid.GridGroupSummaryItem( DevExpress.Data.SummaryItemType.Sum, "DrugSumPrice", this.colDrugSumPrice, "{0:c2}" )} );
            this._masterGridView.Name = "_masterGridView";
            this._masterGridView.OptionsBehavior.Editable = false;
            this._masterGridView.OptionsDetail.ShowDetailTabs = false;
            this._masterGridView.OptionsPrint.PrintDetails = true;
            this._masterGridView.OptionsView.RowAutoHeight = true;
            this._masterGridView.OptionsView.ShowFooter = true;
            this._masterGridView.OptionsView.ShowGroupPanel = false;
            this._masterGridView.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler( this.MasterGridView_CustomUnboundColumnData );
            // 
            // colNum
            // 
            this.colNum.Caption = "№";
            this.colNum.FieldName = "colNum";
            this.colNum.Name = "colNum";
            this.colNum.OptionsColumn.FixedWidth = true;
            this.colNum.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.colNum.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
            this.colNum.Visible = true;
            this.colNum.VisibleIndex = 0;
            this.colNum.Width = 40;
            // 
            // colGroupText
            // 
            this.colGroupText.Caption = "Группа";
            this.colGroupText.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colGroupText.FieldName = "GroupText";
            this.colGroupText.Name = "colGroupText";
            this.colGroupText.Visible = true;
            this.colGroupText.VisibleIndex = 1;
            this.colGroupText.Width = 754;
            // 
            // colPrescritionsCount
            // 
            this.colPrescritionsCount.Caption = "Кол-во рецептов";
            this.colPrescritionsCount.FieldName = "PrescritionsCount";
            this.colPrescritionsCount.Name = "colPrescritionsCount";
            this.colPrescritionsCount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            // 
            // colDrugCount
            // 
            this.colDrugCount.Caption = "Кол-во ЛС";
            this.colDrugCount.DisplayFormat.FormatString = "{0:n2}";
            this.colDrugCount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDrugCount.FieldName = "DrugCount";
            this.colDrugCount.Name = "colDrugCount";
            this.colDrugCount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            // 
            // colDrugSumPrice
            // 
            this.colDrugSumPrice.Caption = "Сумма";
            this.colDrugSumPrice.DisplayFormat.FormatString = "{0:n2}";
            this.colDrugSumPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDrugSumPrice.FieldName = "DrugSumPrice";
            this.colDrugSumPrice.Name = "colDrugSumPrice";
            this.colDrugSumPrice.SummaryItem.DisplayFormat = "{0:c2}";
            this.colDrugSumPrice.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            // 
            // colHCUName
            // 
            this.colHCUName.Caption = "ЛПУ";
            this.colHCUName.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colHCUName.FieldName = "HCUName";
            this.colHCUName.Name = "colHCUName";
            // 
            // colPharmasyName
            // 
            this.colPharmasyName.Caption = "Аптека";
            this.colPharmasyName.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colPharmasyName.FieldName = "PharmasyName";
            this.colPharmasyName.Name = "colPharmasyName";
            // 
            // colWriteOutFio
            // 
            this.colWriteOutFio.Caption = "Врач";
            this.colWriteOutFio.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colWriteOutFio.FieldName = "WriteOutFio";
            this.colWriteOutFio.Name = "colWriteOutFio";
            // 
            // colEmployeeNo
            // 
            this.colEmployeeNo.Caption = "Табельный номер";
            this.colEmployeeNo.FieldName = "EmployeeNo";
            this.colEmployeeNo.Name = "colEmployeeNo";
            // 
            // colPatientFio
            // 
            this.colPatientFio.Caption = "Пациент";
            this.colPatientFio.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colPatientFio.FieldName = "PatientFio";
            this.colPatientFio.Name = "colPatientFio";
            // 
            // colSnils
            // 
            this.colSnils.Caption = "СНИЛС";
            this.colSnils.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colSnils.FieldName = "Snils";
            this.colSnils.Name = "colSnils";
            // 
            // colInsurancePolicyNumber
            // 
            this.colInsurancePolicyNumber.Caption = "Полис";
            this.colInsurancePolicyNumber.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colInsurancePolicyNumber.FieldName = "InsurancePolicyNumber";
            this.colInsurancePolicyNumber.Name = "colInsurancePolicyNumber";
            // 
            // colBenefitCategoryCode
            // 
            this.colBenefitCategoryCode.Caption = "Код категории";
            this.colBenefitCategoryCode.FieldName = "BenefitCategoryCode";
            this.colBenefitCategoryCode.Name = "colBenefitCategoryCode";
            // 
            // colBenefitCategory
            // 
            this.colBenefitCategory.Caption = "Льготная категория";
            this.colBenefitCategory.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colBenefitCategory.FieldName = "BenefitCategory";
            this.colBenefitCategory.Name = "colBenefitCategory";
            // 
            // colDiseaseCode
            // 
            this.colDiseaseCode.Caption = "Код МКБ";
            this.colDiseaseCode.FieldName = "DiseaseCode";
            this.colDiseaseCode.Name = "colDiseaseCode";
            // 
            // colDiseaseName
            // 
            this.colDiseaseName.Caption = "МКБ";
            this.colDiseaseName.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colDiseaseName.FieldName = "DiseaseName";
            this.colDiseaseName.Name = "colDiseaseName";
            // 
            // colBirthDate
            // 
            this.colBirthDate.Caption = "Дата рождения";
            this.colBirthDate.FieldName = "BirthDate";
            this.colBirthDate.Name = "colBirthDate";
            // 
            // colPrescriptionNumber
            // 
            this.colPrescriptionNumber.Caption = "Рецепт";
            this.colPrescriptionNumber.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colPrescriptionNumber.FieldName = "Prescription";
            this.colPrescriptionNumber.Name = "colPrescriptionNumber";
            // 
            // colPrescriptionSeries
            // 
            this.colPrescriptionSeries.Caption = "Серия рецепта";
            this.colPrescriptionSeries.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colPrescriptionSeries.FieldName = "PrescriptionSeries";
            this.colPrescriptionSeries.Name = "colPrescriptionSeries";
            // 
            // colReleaseDate
            // 
            this.colReleaseDate.Caption = "Дата отпуска";
            this.colReleaseDate.DisplayFormat.FormatString = "d";
            this.colReleaseDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colReleaseDate.FieldName = "ReleaseDate";
            this.colReleaseDate.Name = "colReleaseDate";
            // 
            // colWriteOutDate
            // 
            this.colWriteOutDate.Caption = "Дата выписки";
            this.colWriteOutDate.DisplayFormat.FormatString = "d";
            this.colWriteOutDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colWriteOutDate.FieldName = "WriteOutDate";
            this.colWriteOutDate.Name = "colWriteOutDate";
            // 
            // colState
            // 
            this.colState.Caption = "Статус";
            this.colState.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colState.FieldName = "State";
            this.colState.Name = "colState";
            // 
            // colDrugName
            // 
            this.colDrugName.Caption = "ЛС";
            this.colDrugName.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colDrugName.FieldName = "DrugName";
            this.colDrugName.Name = "colDrugName";
            // 
            // colContractor
            // 
            this.colContractor.Caption = "Поставщик";
            this.colContractor.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colContractor.FieldName = "Contractor";
            this.colContractor.Name = "colContractor";
            // 
            // colDrugProducer
            // 
            this.colDrugProducer.Caption = "Производитель";
            this.colDrugProducer.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colDrugProducer.FieldName = "DrugProducer";
            this.colDrugProducer.Name = "colDrugProducer";
            // 
            // colTRN
            // 
            this.colTRN.Caption = "TRN";
            this.colTRN.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colTRN.FieldName = "TRN";
            this.colTRN.Name = "colTRN";
            // 
            // colMNN
            // 
            this.colMNN.Caption = "MNN";
            this.colMNN.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colMNN.FieldName = "MNN";
            this.colMNN.Name = "colMNN";
            // 
            // colExpirationDate
            // 
            this.colExpirationDate.Caption = "Срок действия";
            this.colExpirationDate.FieldName = "ExpirationDate";
            this.colExpirationDate.Name = "colExpirationDate";
            // 
            // colCourse
            // 
            this.colCourse.Caption = "Курс лечения";
            this.colCourse.FieldName = "Course";
            this.colCourse.Name = "colCourse";
            this.colCourse.Visible = true;
            this.colCourse.VisibleIndex = 2;
            // 
            // colAddressHelp
            // 
            this.colAddressHelp.Caption = "Адресная помощь";
            this.colAddressHelp.FieldName = "AddressHelp";
            this.colAddressHelp.Name = "colAddressHelp";
            // 
            // _printSimpleButton
            // 
            this._printSimpleButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this._printSimpleButton.Location = new System.Drawing.Point( 983, 3 );
            this._printSimpleButton.LookAndFeel.SkinName = "Blue";
            this._printSimpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._printSimpleButton.Margin = new System.Windows.Forms.Padding( 4 );
            this._printSimpleButton.Name = "_printSimpleButton";
            this._printSimpleButton.Size = new System.Drawing.Size( 100, 28 );
            this._printSimpleButton.TabIndex = 27;
            this._printSimpleButton.Text = "Печать";
            this._printSimpleButton.Click += new System.EventHandler( this._printSimpleButton_Click );
            // 
            // _applySimpleButton
            // 
            this._applySimpleButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this._applySimpleButton.Location = new System.Drawing.Point( 0, 3 );
            this._applySimpleButton.LookAndFeel.SkinName = "Blue";
            this._applySimpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._applySimpleButton.Margin = new System.Windows.Forms.Padding( 4 );
            this._applySimpleButton.Name = "_applySimpleButton";
            this._applySimpleButton.Size = new System.Drawing.Size( 133, 28 );
            this._applySimpleButton.TabIndex = 28;
            this._applySimpleButton.Text = "Сформировать";
            this._applySimpleButton.Click += new System.EventHandler( this.ApplySimpleButton_Click );
            // 
            // _tableLayoutPanel
            // 
            this._tableLayoutPanel.ColumnCount = 1;
            this._tableLayoutPanel.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this._tableLayoutPanel.Controls.Add( this._gridControl, 0, 1 );
            this._tableLayoutPanel.Controls.Add( this.panel1, 0, 2 );
            this._tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tableLayoutPanel.Location = new System.Drawing.Point( 0, 0 );
            this._tableLayoutPanel.Margin = new System.Windows.Forms.Padding( 4 );
            this._tableLayoutPanel.Name = "_tableLayoutPanel";
            this._tableLayoutPanel.RowCount = 3;
            this._tableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle() );
            this._tableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this._tableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 43F ) );
            this._tableLayoutPanel.Size = new System.Drawing.Size( 1095, 417 );
            this._tableLayoutPanel.TabIndex = 31;
            // 
            // panel1
            // 
            this.panel1.Controls.Add( this._printSimpleButton );
            this.panel1.Controls.Add( this._expandButton );
            this.panel1.Controls.Add( this._collapseButton );
            this.panel1.Controls.Add( this._applySimpleButton );
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point( 4, 378 );
            this.panel1.Margin = new System.Windows.Forms.Padding( 4 );
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size( 1087, 35 );
            this.panel1.TabIndex = 31;
            // 
            // _expandButton
            // 
            this._expandButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this._expandButton.Location = new System.Drawing.Point( 283, 3 );
            this._expandButton.LookAndFeel.SkinName = "Blue";
            this._expandButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._expandButton.Margin = new System.Windows.Forms.Padding( 4 );
            this._expandButton.Name = "_expandButton";
            this._expandButton.Size = new System.Drawing.Size( 133, 28 );
            this._expandButton.TabIndex = 28;
            this._expandButton.Text = "Развернуть все";
            this._expandButton.Click += new System.EventHandler( this.ExpandButton_Click );
            // 
            // _collapseButton
            // 
            this._collapseButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this._collapseButton.Location = new System.Drawing.Point( 141, 3 );
            this._collapseButton.LookAndFeel.SkinName = "Blue";
            this._collapseButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._collapseButton.Margin = new System.Windows.Forms.Padding( 4 );
            this._collapseButton.Name = "_collapseButton";
            this._collapseButton.Size = new System.Drawing.Size( 133, 28 );
            this._collapseButton.TabIndex = 28;
            this._collapseButton.Text = "Свернуть все";
            this._collapseButton.Click += new System.EventHandler( this.CollapseButton_Click );
            // 
            // colAddressHelp1
            // 
            this.colAddressHelp1.Caption = "Адресная помощь";
            this.colAddressHelp1.FieldName = "AddressHelp";
            this.colAddressHelp1.Name = "colAddressHelp1";
            this.colAddressHelp1.Visible = true;
            this.colAddressHelp1.VisibleIndex = 23;
            // 
            // CustomPrescriptionsReportPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 8F, 16F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this._tableLayoutPanel );
            this.Margin = new System.Windows.Forms.Padding( 4 );
            this.Name = "CustomPrescriptionsReportPanel";
            this.Size = new System.Drawing.Size( 1095, 417 );
            ((System.ComponentModel.ISupportInitialize)(this._detailGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._prescriptionsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._masterGridView)).EndInit();
            this._tableLayoutPanel.ResumeLayout( false );
            this.panel1.ResumeLayout( false );
            this.ResumeLayout( false );

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton _printSimpleButton;
        private DevExpress.XtraEditors.SimpleButton _applySimpleButton;
        private DevExpress.XtraGrid.GridControl _gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView _masterGridView;
        private DevExpress.XtraGrid.Views.Grid.GridView _detailGridView;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.BindingSource _prescriptionsBindingSource;
        private DevExpress.XtraEditors.SimpleButton _collapseButton;
        private DevExpress.XtraEditors.SimpleButton _expandButton;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupText;
        private DevExpress.XtraGrid.Columns.GridColumn colPrescritionsCount;
        private DevExpress.XtraGrid.Columns.GridColumn colDrugCount;
        private DevExpress.XtraGrid.Columns.GridColumn colDrugSumPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colHCUName;
        private DevExpress.XtraGrid.Columns.GridColumn colPharmasyName;
        private DevExpress.XtraGrid.Columns.GridColumn colWriteOutFio;
        private DevExpress.XtraGrid.Columns.GridColumn colPatientFio;
        private DevExpress.XtraGrid.Columns.GridColumn colSnils;
        private DevExpress.XtraGrid.Columns.GridColumn colInsurancePolicyNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colBenefitCategory;
        private DevExpress.XtraGrid.Columns.GridColumn colDiseaseName;
        private DevExpress.XtraGrid.Columns.GridColumn colBirthDate;
        private DevExpress.XtraGrid.Columns.GridColumn colPrescriptionNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colPrescriptionSeries;
        private DevExpress.XtraGrid.Columns.GridColumn colReleaseDate;
        private DevExpress.XtraGrid.Columns.GridColumn colWriteOutDate;
        private DevExpress.XtraGrid.Columns.GridColumn colState;
        private DevExpress.XtraGrid.Columns.GridColumn colDrugName;
        private DevExpress.XtraGrid.Columns.GridColumn colContractor;
        private DevExpress.XtraGrid.Columns.GridColumn colDrugProducer;
        private DevExpress.XtraGrid.Columns.GridColumn colTRN;
        private DevExpress.XtraGrid.Columns.GridColumn colMNN;
        private DevExpress.XtraGrid.Columns.GridColumn colPrescritionsCount1;
        private DevExpress.XtraGrid.Columns.GridColumn colDrugCount1;
        private DevExpress.XtraGrid.Columns.GridColumn colDrugSumPrice1;
        private DevExpress.XtraGrid.Columns.GridColumn colHCUName1;
        private DevExpress.XtraGrid.Columns.GridColumn colPharmasyName1;
        private DevExpress.XtraGrid.Columns.GridColumn colWriteOutFio1;
        private DevExpress.XtraGrid.Columns.GridColumn colPatientFio1;
        private DevExpress.XtraGrid.Columns.GridColumn colSnils1;
        private DevExpress.XtraGrid.Columns.GridColumn colInsurancePolicyNumber1;
        private DevExpress.XtraGrid.Columns.GridColumn colBenefitCategory1;
        private DevExpress.XtraGrid.Columns.GridColumn colDiseaseName1;
        private DevExpress.XtraGrid.Columns.GridColumn colBirthDate1;
        private DevExpress.XtraGrid.Columns.GridColumn colPrescriptionNumber1;
        private DevExpress.XtraGrid.Columns.GridColumn colPrescriptionSeries1;
        private DevExpress.XtraGrid.Columns.GridColumn colReleaseDate1;
        private DevExpress.XtraGrid.Columns.GridColumn colWriteOutDate1;
        private DevExpress.XtraGrid.Columns.GridColumn colState1;
        private DevExpress.XtraGrid.Columns.GridColumn colDrugName1;
        private DevExpress.XtraGrid.Columns.GridColumn colContractor1;
        private DevExpress.XtraGrid.Columns.GridColumn colDrugProducer1;
        private DevExpress.XtraGrid.Columns.GridColumn colTRN1;
        private DevExpress.XtraGrid.Columns.GridColumn colMNN1;
        private DevExpress.XtraGrid.Columns.GridColumn colNum;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colDiseaseCode;
        private DevExpress.XtraGrid.Columns.GridColumn colEmployeeNo;
        private DevExpress.XtraGrid.Columns.GridColumn colBenefitCategoryCode;
        private DevExpress.XtraGrid.Columns.GridColumn colBenefitCategoryCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colEmployeeNo1;
        private DevExpress.XtraGrid.Columns.GridColumn colDiseaseCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colExpirationDate;
        private DevExpress.XtraGrid.Columns.GridColumn colExpirationDate1;
        private DevExpress.XtraGrid.Columns.GridColumn colCourse1;
        private DevExpress.XtraGrid.Columns.GridColumn colCourse;
        private DevExpress.XtraGrid.Columns.GridColumn colAddressHelp;
        private DevExpress.XtraGrid.Columns.GridColumn colAddressHelp1;
    }
}
