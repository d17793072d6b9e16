namespace Client
{
    partial class InvoicePanel
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._invoiceDocumentBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._contractorsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._warehouseDivisionsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._drugsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._documentDrugItemBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._certificatesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._drugStateBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._producersBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._purchaseTypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._budgetBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._protocolNumberPurchaseViewBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._lotPurchaseViewBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._purchaseViewBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._purchasePositionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._drugNameBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this._numberTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.label2 = new System.Windows.Forms.Label();
            this._docDate = new Client.Controls.MaskDateEdit();
            this.label3 = new System.Windows.Forms.Label();
            this._contractorLookUpEdit = new Client.Controls.ExtLookUpEdit();
            this.label4 = new System.Windows.Forms.Label();
            this._budgetLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.label5 = new System.Windows.Forms.Label();
            this._facturaTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.label6 = new System.Windows.Forms.Label();
            this._facturaDateEdit = new Client.Controls.MaskDateEdit();
            this.label7 = new System.Windows.Forms.Label();
            this._purchaseLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.label8 = new System.Windows.Forms.Label();
            this._startDateOfAcceptanceMaskDateEdit = new Client.Controls.MaskDateEdit();
            this._sevenNozologyCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this._saveButton = new DevExpress.XtraEditors.SimpleButton();
            this._printButton = new DevExpress.XtraEditors.SimpleButton();
            this._breakUpCurentPositionButton = new DevExpress.XtraEditors.SimpleButton();
            this.dropDownButton1 = new DevExpress.XtraEditors.DropDownButton();
            this._actionMenuBarManager = new DevExpress.XtraBars.BarManager(this.components);
            this._actionsPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.button1 = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this._drugsTabPage = new DevExpress.XtraTab.XtraTabPage();
            this._certificateTabPage = new DevExpress.XtraTab.XtraTabPage();
            this._documentTableGridControl = new DevExpress.XtraGrid.GridControl();
            this._documentGridView = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand6 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this._numberColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._codeColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._drugNameColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._producerColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._seriesColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._effectiveDateColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._drugStateColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._countColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._countColumn2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn21 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._priceColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._summColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._vatColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._totalSummColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._breakCountGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._analysisCountGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._otherWriteOffCountGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colSurplusCount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDeficitCount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this._drugProducersLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this._effectiveDateEdit = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this._drugStateLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this._invoicePositionWithCertificateGridControl = new DevExpress.XtraGrid.GridControl();
            this.advBandedGridView1 = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this.bandedGridColumn1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCertificate = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._organGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._certificateStartDate = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._certificateFinishDate = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._declarator = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._certificatePopupContainerEdit = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this._certificateJournal = new Client.Controls.Journal();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // header
            // 
            this._invoiceDocumentBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Documents.InvoiceDocumentCW);
            this.label1.Location = new System.Drawing.Point(3, 8);
            this.label1.Size = new System.Drawing.Size(80, 20);
            this.label1.Text = "Накладная №";
            this._numberTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._invoiceDocumentBindingSource, "DocNumber", true));
            this._numberTextEdit.Location = new System.Drawing.Point(85, 5);
            this._numberTextEdit.Name = "_numberTextEdit";
            this._numberTextEdit.Properties.ReadOnly = true;
            this._numberTextEdit.Size = new System.Drawing.Size(100, 20);
            this.label2.Location = new System.Drawing.Point(190, 8);
            this.label2.Size = new System.Drawing.Size(25, 20);
            this.label2.Text = "от";
            this._docDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._invoiceDocumentBindingSource, "DocDate", true));
            this._docDate.Location = new System.Drawing.Point(215, 5);
            this._docDate.Name = "_docDate";
            this._docDate.Properties.ReadOnly = true;
            this._docDate.Size = new System.Drawing.Size(100, 20);
            this.label3.Location = new System.Drawing.Point(3, 34);
            this.label3.Size = new System.Drawing.Size(80, 20);
            this.label3.Text = "Поставщик";
            this._contractorLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._invoiceDocumentBindingSource, "ContractorId", true));
            this._contractorLookUpEdit.Location = new System.Drawing.Point(85, 31);
            this._contractorLookUpEdit.Name = "_contractorLookUpEdit";
            this._contractorLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._contractorLookUpEdit.Properties.DataSource = this._contractorsBindingSource;
            this._contractorLookUpEdit.Properties.DisplayMember = "FullName";
            this._contractorLookUpEdit.Properties.ValueMember = "Id";
            this._contractorLookUpEdit.Properties.NullText = "";
            this._contractorLookUpEdit.Properties.ReadOnly = true;
            this._contractorLookUpEdit.Size = new System.Drawing.Size(230, 20);
            this.label4.Location = new System.Drawing.Point(325, 34);
            this.label4.Size = new System.Drawing.Size(55, 20);
            this.label4.Text = "Бюджет";
            this._budgetLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._invoiceDocumentBindingSource, "Budget", true));
            this._budgetLookUpEdit.Location = new System.Drawing.Point(380, 31);
            this._budgetLookUpEdit.Name = "_budgetLookUpEdit";
            this._budgetLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._budgetLookUpEdit.Properties.DataSource = this._budgetBindingSource;
            this._budgetLookUpEdit.Properties.DisplayMember = "Value";
            this._budgetLookUpEdit.Properties.ValueMember = "Id";
            this._budgetLookUpEdit.Properties.NullText = "";
            this._budgetLookUpEdit.Properties.ReadOnly = true;
            this._budgetLookUpEdit.Size = new System.Drawing.Size(150, 20);
            this._budgetLookUpEdit.EditValueChanged += new System.EventHandler(this._budgetLookUpEdit_EditValueChanged);
            this.label5.Location = new System.Drawing.Point(3, 60);
            this.label5.Size = new System.Drawing.Size(80, 20);
            this.label5.Text = "С/ф №";
            this._facturaTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._invoiceDocumentBindingSource, "InputDocNum", true));
            this._facturaTextEdit.Location = new System.Drawing.Point(85, 57);
            this._facturaTextEdit.Name = "_facturaTextEdit";
            this._facturaTextEdit.Properties.ReadOnly = true;
            this._facturaTextEdit.Size = new System.Drawing.Size(100, 20);
            this.label6.Location = new System.Drawing.Point(190, 60);
            this.label6.Size = new System.Drawing.Size(25, 20);
            this.label6.Text = "от";
            this._facturaDateEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._invoiceDocumentBindingSource, "InputDocDate", true));
            this._facturaDateEdit.Location = new System.Drawing.Point(215, 57);
            this._facturaDateEdit.Name = "_facturaDateEdit";
            this._facturaDateEdit.Properties.ReadOnly = true;
            this._facturaDateEdit.Size = new System.Drawing.Size(100, 20);
            this.label7.Location = new System.Drawing.Point(325, 60);
            this.label7.Size = new System.Drawing.Size(55, 20);
            this.label7.Text = "Закупка";
            this._purchaseLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._invoiceDocumentBindingSource, "OrderId", true));
            this._purchaseLookUpEdit.Location = new System.Drawing.Point(380, 57);
            this._purchaseLookUpEdit.Name = "_purchaseLookUpEdit";
            this._purchaseLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Up)});
            this._purchaseLookUpEdit.Properties.Buttons[1].Enabled = false;
            this._purchaseLookUpEdit.Properties.DataSource = this._purchaseViewBindingSource;
            this._purchaseLookUpEdit.Properties.DisplayMember = "DisplayValue";
            this._purchaseLookUpEdit.Properties.ValueMember = "Id";
            this._purchaseLookUpEdit.Properties.NullText = "";
            this._purchaseLookUpEdit.Properties.ReadOnly = true;
            this._purchaseLookUpEdit.Size = new System.Drawing.Size(200, 20);
            this._purchaseLookUpEdit.EditValueChanged += new System.EventHandler(this.lookUpEdit4_EditValueChanged);
            this._purchaseLookUpEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this._purchaseLookUpEdit_ButtonClick);
            this.label8.Location = new System.Drawing.Point(590, 34);
            this.label8.Size = new System.Drawing.Size(110, 20);
            this.label8.Text = "Начало приемки";
            this._startDateOfAcceptanceMaskDateEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._invoiceDocumentBindingSource, "StartDateOfAcceptance", true));
            this._startDateOfAcceptanceMaskDateEdit.Location = new System.Drawing.Point(700, 31);
            this._startDateOfAcceptanceMaskDateEdit.Name = "_startDateOfAcceptanceMaskDateEdit";
            this._startDateOfAcceptanceMaskDateEdit.Properties.ReadOnly = true;
            this._startDateOfAcceptanceMaskDateEdit.Size = new System.Drawing.Size(100, 20);
            this._sevenNozologyCheckEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._invoiceDocumentBindingSource, "SevenNosologies", true));
            this._sevenNozologyCheckEdit.Location = new System.Drawing.Point(590, 57);
            this._sevenNozologyCheckEdit.Name = "_sevenNozologyCheckEdit";
            this._sevenNozologyCheckEdit.Properties.Caption = "7 нозологий";
            this._sevenNozologyCheckEdit.Properties.ReadOnly = true;
            this._sevenNozologyCheckEdit.Size = new System.Drawing.Size(120, 20);
            // 
            // buttons
            // 
            this._saveButton.Enabled = false;
            this._saveButton.Location = new System.Drawing.Point(330, 3);
            this._saveButton.Name = "_saveButton";
            this._saveButton.Size = new System.Drawing.Size(90, 23);
            this._saveButton.Text = "Сохранить";
            this._saveButton.Click += new System.EventHandler(this.button2_Click);
            this._printButton.Enabled = false;
            this._printButton.Location = new System.Drawing.Point(425, 3);
            this._printButton.Name = "_printButton";
            this._printButton.Size = new System.Drawing.Size(90, 23);
            this._printButton.Text = "Печать";
            this._printButton.Click += new System.EventHandler(this.button5_Click);
            this._breakUpCurentPositionButton.Location = new System.Drawing.Point(520, 3);
            this._breakUpCurentPositionButton.Name = "_breakUpCurentPositionButton";
            this._breakUpCurentPositionButton.Size = new System.Drawing.Size(120, 23);
            this._breakUpCurentPositionButton.Text = "Разбить позицию";
            this._breakUpCurentPositionButton.Visible = false;
            this._breakUpCurentPositionButton.Click += new System.EventHandler(this._breakUpCurentPositionButton_Click);
            this.barButtonItem1.Caption = "Списать повреждение";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            this.barButtonItem2.Caption = "Списать на анализ";
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
            this.barButtonItem3.Caption = "Списать по другой причине";
            this.barButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem3_ItemClick);
            this._actionMenuBarManager.Form = this;
            this._actionMenuBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem1, this.barButtonItem2, this.barButtonItem3});
            this._actionsPopupMenu.Manager = this._actionMenuBarManager;
            this._actionsPopupMenu.AddItems(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem1, this.barButtonItem2, this.barButtonItem3});
            this._actionsPopupMenu.BeforePopup += new System.ComponentModel.CancelEventHandler(this._actionsPopupMenu_BeforePopup);
            this.dropDownButton1.DropDownControl = this._actionsPopupMenu;
            this.dropDownButton1.Enabled = false;
            this.dropDownButton1.Location = new System.Drawing.Point(645, 3);
            this.dropDownButton1.Name = "dropDownButton1";
            this.dropDownButton1.Size = new System.Drawing.Size(90, 23);
            this.dropDownButton1.Text = "Списание";
            this.dropDownButton1.Click += new System.EventHandler(this.dropDownButton1_Click);
            this.button1.Location = new System.Drawing.Point(797, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(90, 23);
            this.button1.Text = "Закрыть";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // drugs grid
            // 
            this.repositoryItemLookUpEdit1.DataSource = this._drugsBindingSource;
            this.repositoryItemLookUpEdit1.DisplayMember = "Name";
            this.repositoryItemLookUpEdit1.ValueMember = "Id";
            this.repositoryItemLookUpEdit1.NullText = "";
            this._drugProducersLookUpEdit.DataSource = this._producersBindingSource;
            this._drugProducersLookUpEdit.DisplayMember = "FullName";
            this._drugProducersLookUpEdit.ValueMember = "Id";
            this._drugProducersLookUpEdit.NullText = "";
            this._drugStateLookUpEdit.DataSource = this._drugStateBindingSource;
            this._drugStateLookUpEdit.DisplayMember = "Value";
            this._drugStateLookUpEdit.ValueMember = "Id";
            this._drugStateLookUpEdit.NullText = "";
            this._drugStateLookUpEdit.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this._drugStateLookUpEdit_EditValueChanging);
            this.Column(this._numberColumn, "№", "Number", 30, DevExpress.Data.UnboundColumnType.Bound);
            this._numberColumn.OptionsColumn.ReadOnly = true;
            this._numberColumn.Tag = "fixed";
            this.Column(this._codeColumn, "Код", "_codeColumn", 60, DevExpress.Data.UnboundColumnType.String);
            this.Column(this._drugNameColumn, "Наименование ЛС", "DrugId", 200, DevExpress.Data.UnboundColumnType.Bound);
            this._drugNameColumn.ColumnEdit = this.repositoryItemLookUpEdit1;
            this.Column(this._producerColumn, "Производитель", "DrugProducerId", 130, DevExpress.Data.UnboundColumnType.Bound);
            this._producerColumn.ColumnEdit = this._drugProducersLookUpEdit;
            this.Column(this._seriesColumn, "Серия", "Series", 70, DevExpress.Data.UnboundColumnType.Bound);
            this.Column(this._effectiveDateColumn, "Срок годности", "ExpirationDate", 85, DevExpress.Data.UnboundColumnType.Bound);
            this._effectiveDateColumn.ColumnEdit = this._effectiveDateEdit;
            this.Column(this._drugStateColumn, "Состояние", "InvoicePositionState", 100, DevExpress.Data.UnboundColumnType.Bound);
            this._drugStateColumn.ColumnEdit = this._drugStateLookUpEdit;
            this.Column(this._countColumn, "Кол-во по документу", "_countColumn", 80, DevExpress.Data.UnboundColumnType.Decimal);
            this.Column(this._countColumn2, "Принято", "Count", 70, DevExpress.Data.UnboundColumnType.Bound);
            this._countColumn2.OptionsColumn.ReadOnly = true;
            this._countColumn2.Tag = "fixed";
            this.Column(this.bandedGridColumn21, "Введено на склад", "InputCount", 80, DevExpress.Data.UnboundColumnType.Bound);
            this.bandedGridColumn21.OptionsColumn.ReadOnly = true;
            this.bandedGridColumn21.Tag = "fixed";
            this.Column(this._priceColumn, "Цена", "_priceColumn", 70, DevExpress.Data.UnboundColumnType.Decimal);
            this.Column(this._summColumn, "Сумма без НДС", "_summColumn", 80, DevExpress.Data.UnboundColumnType.Decimal);
            this._summColumn.OptionsColumn.ReadOnly = true;
            this._summColumn.Tag = "fixed";
            this.Column(this._vatColumn, "НДС, %", "Vat", 50, DevExpress.Data.UnboundColumnType.Bound);
            this.Column(this._totalSummColumn, "Сумма", "SummTotal", 80, DevExpress.Data.UnboundColumnType.Bound);
            this.Column(this._breakCountGridColumn, "Повреждение", "_breakCountGridColumn", 70, DevExpress.Data.UnboundColumnType.Decimal);
            this.Column(this._analysisCountGridColumn, "На анализ", "_analysisCountGridColumn", 70, DevExpress.Data.UnboundColumnType.Decimal);
            this.Column(this._otherWriteOffCountGridColumn, "Другое", "_otherWriteOffCountGridColumn", 70, DevExpress.Data.UnboundColumnType.Decimal);
            this.Column(this.colSurplusCount, "Излишек", "colSurplusCount", 70, DevExpress.Data.UnboundColumnType.Decimal);
            this.Column(this.colDeficitCount, "Недостача", "colDeficitCount", 70, DevExpress.Data.UnboundColumnType.Decimal);
            this.gridBand1.Caption = "Позиция";
            this.gridBand1.Name = "gridBand1";
            this.gridBand6.Caption = "Списание";
            this.gridBand6.Name = "gridBand6";
            this.gridBand6.Columns.Add(this._breakCountGridColumn);
            this.gridBand6.Columns.Add(this._analysisCountGridColumn);
            this.gridBand6.Columns.Add(this._otherWriteOffCountGridColumn);
            this._documentGridView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] { this.gridBand1, this.gridBand6 });
            this._documentGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this._numberColumn, this._codeColumn, this._drugNameColumn, this._producerColumn, this._seriesColumn, this._effectiveDateColumn, this._drugStateColumn,
            this._countColumn, this._countColumn2, this.bandedGridColumn21, this._priceColumn, this._summColumn, this._vatColumn, this._totalSummColumn,
            this._breakCountGridColumn, this._analysisCountGridColumn, this._otherWriteOffCountGridColumn, this.colSurplusCount, this.colDeficitCount});
            this._documentGridView.Name = "_documentGridView";
            this._documentGridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this._documentGridView.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this._documentGridView_CustomUnboundColumnData);
            this._documentGridView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this._documentGridView_ValidateRow);
            this._documentGridView.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this._documentGridView_InitNewRow);
            this._documentGridView.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.advBandedGridView1_FocusedColumnChanged);
            this._documentGridView.CustomRowCellEditForEditing += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this._documentGridView_CustomRowCellEditForEditing);
            this._documentGridView.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this._documentGridView_CellValueChanging);
            this._documentGridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this._documentGridView_CellValueChanged);
            this._documentGridView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this._documentGridView_CustomDrawCell);
            this._documentTableGridControl.DataSource = this._documentDrugItemBindingSource;
            this._documentTableGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._documentTableGridControl.MainView = this._documentGridView;
            this._documentTableGridControl.Name = "_documentTableGridControl";
            this._documentTableGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit1, this._drugProducersLookUpEdit, this._effectiveDateEdit, this._drugStateLookUpEdit});
            this._drugsTabPage.Controls.Add(this._documentTableGridControl);
            this._drugsTabPage.Name = "_drugsTabPage";
            this._drugsTabPage.Text = "Позиции";
            // 
            // certificates grid
            // 
            this._certificatePopupContainerEdit.PopupControl = this.popupContainerControl1;
            this._certificatePopupContainerEdit.QueryResultValue += new DevExpress.XtraEditors.Controls.QueryResultValueEventHandler(this._certificatePopupContainerEdit_QueryResultValue);
            this._certificatePopupContainerEdit.QueryDisplayText += new DevExpress.XtraEditors.Controls.QueryDisplayTextEventHandler(this._certificatePopupContainerEdit_QueryDisplayText);
            this._certificatePopupContainerEdit.Popup += new System.EventHandler(this._certificatePopupContainerEdit_Popup);
            this.Column(this.bandedGridColumn1, "Код", "bandedGridColumn1", 60, DevExpress.Data.UnboundColumnType.String);
            this.Column(this.colCertificate, "Сертификат", "CertificateId", 100, DevExpress.Data.UnboundColumnType.Bound);
            this.colCertificate.ColumnEdit = this._certificatePopupContainerEdit;
            this.Column(this._organGridColumn, "Орган сертификации", "_organGridColumn", 150, DevExpress.Data.UnboundColumnType.String);
            this.Column(this._certificateStartDate, "Действует с", "_certificateStartDate", 85, DevExpress.Data.UnboundColumnType.DateTime);
            this.Column(this._certificateFinishDate, "Действует по", "_certificateFinishDate", 85, DevExpress.Data.UnboundColumnType.DateTime);
            this.Column(this._declarator, "Заявитель", "_declarator", 150, DevExpress.Data.UnboundColumnType.String);
            this.advBandedGridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.bandedGridColumn1, this.colCertificate, this._organGridColumn, this._certificateStartDate, this._certificateFinishDate, this._declarator});
            this.advBandedGridView1.Name = "advBandedGridView1";
            this.advBandedGridView1.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.advBandedGridView1_CustomUnboundColumnData);
            this._invoicePositionWithCertificateGridControl.DataSource = this._documentDrugItemBindingSource;
            this._invoicePositionWithCertificateGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._invoicePositionWithCertificateGridControl.Enabled = false;
            this._invoicePositionWithCertificateGridControl.MainView = this.advBandedGridView1;
            this._invoicePositionWithCertificateGridControl.Name = "_invoicePositionWithCertificateGridControl";
            this._invoicePositionWithCertificateGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this._certificatePopupContainerEdit});
            this._certificateJournal.Dock = System.Windows.Forms.DockStyle.Fill;
            this._certificateJournal.Name = "_certificateJournal";
            this._certificateJournal.AddNewJournalElement += new System.EventHandler<System.EventArgs>(this._certificateJournal_AddNewJournalElement);
            this._certificateJournal.JournalDoubleClick += new System.EventHandler(this._certificateJournal_JournalDoubleClick);
            this.simpleButton1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Text = "Просмотр сертификата";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            this.popupContainerControl1.Controls.Add(this._certificateJournal);
            this.popupContainerControl1.Controls.Add(this.simpleButton1);
            this.popupContainerControl1.Name = "popupContainerControl1";
            this.popupContainerControl1.Size = new System.Drawing.Size(500, 200);
            this._certificateTabPage.Controls.Add(this._invoicePositionWithCertificateGridControl);
            this._certificateTabPage.Controls.Add(this.popupContainerControl1);
            this._certificateTabPage.Name = "_certificateTabPage";
            this._certificateTabPage.Text = "Сертификаты";
            this.xtraTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 84);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.Size = new System.Drawing.Size(900, 406);
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this._drugsTabPage, this._certificateTabPage});
            // 
            // InvoicePanel
            // 
            this.Controls.Add(this.label1);
            this.Controls.Add(this._numberTextEdit);
            this.Controls.Add(this.label2);
            this.Controls.Add(this._docDate);
            this.Controls.Add(this._saveButton);
            this.Controls.Add(this._printButton);
            this.Controls.Add(this._breakUpCurentPositionButton);
            this.Controls.Add(this.dropDownButton1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this._contractorLookUpEdit);
            this.Controls.Add(this.label4);
            this.Controls.Add(this._budgetLookUpEdit);
            this.Controls.Add(this.label8);
            this.Controls.Add(this._startDateOfAcceptanceMaskDateEdit);
            this.Controls.Add(this.label5);
            this.Controls.Add(this._facturaTextEdit);
            this.Controls.Add(this.label6);
            this.Controls.Add(this._facturaDateEdit);
            this.Controls.Add(this.label7);
            this.Controls.Add(this._purchaseLookUpEdit);
            this.Controls.Add(this._sevenNozologyCheckEdit);
            this.Controls.Add(this.xtraTabControl1);
            this.Name = "InvoicePanel";
            this.Size = new System.Drawing.Size(900, 490);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Настраивает колонку таблицы: заголовок, поле, ширину; свободная колонка (тип не Bound)
        /// получает значения из CustomUnboundColumnData
        /// </summary>
        private void Column(DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn column, string caption, string fieldName, int width, DevExpress.Data.UnboundColumnType unboundType)
        {
            column.Caption = caption;
            column.FieldName = fieldName;
            column.Name = fieldName;
            column.Width = width;
            column.UnboundType = unboundType;
        }

        #endregion
    }
}
