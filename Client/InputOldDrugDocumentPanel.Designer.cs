namespace Client
{
    partial class InputOldDrugDocumentPanel
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this._purchaseViewBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label5 = new System.Windows.Forms.Label();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.label6 = new System.Windows.Forms.Label();
            this._docDate = new Client.Controls.MaskDateEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.lookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.textEdit2 = new DevExpress.XtraEditors.TextEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.dateEdit1 = new Client.Controls.MaskDateEdit();
            this.budgetDivisionPanel1 = new Client.Controls.DocsParamenerPanel.BudgetDivisionPanel();
            this.label8 = new System.Windows.Forms.Label();
            this._purchaseLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._documentTableGridControl = new DevExpress.XtraGrid.GridControl();
            this._documentGridView = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this._numberColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._codeColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._drugNameColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._producerColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._effectiveDateColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._countColumn2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._priceColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._totalSummColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCertificateId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._organGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._drugLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this._produserLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this._effectiveDateEdit = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this._certificatePopupContainerEdit = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this._certificateJournal = new Client.Controls.Journal();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this._saveButton = new DevExpress.XtraEditors.SimpleButton();
            this._printButton = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.button1 = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // header
            // 
            this._invoiceDocumentBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Documents.InputOldDrugDocument);
            this.label5.Location = new System.Drawing.Point(3, 8);
            this.label5.Size = new System.Drawing.Size(80, 20);
            this.label5.Text = "Документ №";
            this.textEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._invoiceDocumentBindingSource, "DocNumber", true));
            this.textEdit1.Location = new System.Drawing.Point(85, 5);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Properties.ReadOnly = true;
            this.textEdit1.Size = new System.Drawing.Size(100, 20);
            this.label6.Location = new System.Drawing.Point(195, 8);
            this.label6.Size = new System.Drawing.Size(25, 20);
            this.label6.Text = "от";
            this._docDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._invoiceDocumentBindingSource, "DocDate", true));
            this._docDate.Location = new System.Drawing.Point(220, 5);
            this._docDate.Name = "_docDate";
            this._docDate.Properties.ReadOnly = true;
            this._docDate.Size = new System.Drawing.Size(100, 20);
            this.label4.Location = new System.Drawing.Point(3, 38);
            this.label4.Size = new System.Drawing.Size(80, 20);
            this.label4.Text = "Поставщик";
            this.lookUpEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._invoiceDocumentBindingSource, "ContractorId", true));
            this.lookUpEdit1.Location = new System.Drawing.Point(85, 35);
            this.lookUpEdit1.Name = "lookUpEdit1";
            this.lookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpEdit1.Properties.DataSource = this._contractorsBindingSource;
            this.lookUpEdit1.Properties.DisplayMember = "FullName";
            this.lookUpEdit1.Properties.ValueMember = "Id";
            this.lookUpEdit1.Properties.NullText = "";
            this.lookUpEdit1.Properties.ReadOnly = true;
            this.lookUpEdit1.Size = new System.Drawing.Size(235, 20);
            this.label2.Location = new System.Drawing.Point(330, 38);
            this.label2.Size = new System.Drawing.Size(95, 20);
            this.label2.Text = "Счет-фактура №";
            this.textEdit2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._invoiceDocumentBindingSource, "InputDocNum", true));
            this.textEdit2.Location = new System.Drawing.Point(425, 35);
            this.textEdit2.Name = "textEdit2";
            this.textEdit2.Properties.ReadOnly = true;
            this.textEdit2.Size = new System.Drawing.Size(100, 20);
            this.label7.Location = new System.Drawing.Point(530, 38);
            this.label7.Size = new System.Drawing.Size(25, 20);
            this.label7.Text = "от";
            this.dateEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._invoiceDocumentBindingSource, "InputDocDate", true));
            this.dateEdit1.Location = new System.Drawing.Point(555, 35);
            this.dateEdit1.Name = "dateEdit1";
            this.dateEdit1.Properties.ReadOnly = true;
            this.dateEdit1.Size = new System.Drawing.Size(100, 20);
            this.budgetDivisionPanel1.Location = new System.Drawing.Point(3, 62);
            this.budgetDivisionPanel1.Name = "budgetDivisionPanel1";
            this.budgetDivisionPanel1.BudgetSource = this._budgetBindingSource;
            this.budgetDivisionPanel1.WarehouseSource = this._warehouseDivisionsBindingSource;
            this.budgetDivisionPanel1.ReadOnlyBudget = true;
            this.budgetDivisionPanel1.ReadOnlyDivision = true;
            this.budgetDivisionPanel1.Size = new System.Drawing.Size(520, 62);
            this.label8.Location = new System.Drawing.Point(530, 68);
            this.label8.Size = new System.Drawing.Size(60, 20);
            this.label8.Text = "Закупка";
            this._purchaseLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._invoiceDocumentBindingSource, "OrderId", true));
            this._purchaseLookUpEdit.Location = new System.Drawing.Point(590, 65);
            this._purchaseLookUpEdit.Name = "_purchaseLookUpEdit";
            this._purchaseLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this._purchaseLookUpEdit.Properties.Buttons[1].Enabled = false;
            this._purchaseLookUpEdit.Properties.DataSource = this._purchaseViewBindingSource;
            this._purchaseLookUpEdit.Properties.DisplayMember = "DisplayValue";
            this._purchaseLookUpEdit.Properties.ValueMember = "Id";
            this._purchaseLookUpEdit.Properties.NullText = "";
            this._purchaseLookUpEdit.Properties.ReadOnly = true;
            this._purchaseLookUpEdit.Size = new System.Drawing.Size(200, 20);
            this._purchaseLookUpEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this._purchaseLookUpEdit_ButtonClick);
            // 
            // grid
            // 
            this._drugLookUpEdit.DataSource = this._drugsBindingSource;
            this._drugLookUpEdit.DisplayMember = "Name";
            this._drugLookUpEdit.ValueMember = "Id";
            this._drugLookUpEdit.NullText = "";
            this._produserLookUpEdit.DataSource = this._producersBindingSource;
            this._produserLookUpEdit.DisplayMember = "FullName";
            this._produserLookUpEdit.ValueMember = "Id";
            this._produserLookUpEdit.NullText = "";
            this._certificatePopupContainerEdit.PopupControl = this.popupContainerControl1;
            this._certificatePopupContainerEdit.QueryResultValue += new DevExpress.XtraEditors.Controls.QueryResultValueEventHandler(this._certificatePopupContainerEdit_QueryResultValue);
            this._certificatePopupContainerEdit.QueryDisplayText += new DevExpress.XtraEditors.Controls.QueryDisplayTextEventHandler(this._certificatePopupContainerEdit_QueryDisplayText);
            this._certificatePopupContainerEdit.Popup += new System.EventHandler(this._certificatePopupContainerEdit_Popup);
            this._numberColumn.Caption = "№";
            this._numberColumn.FieldName = "Number";
            this._numberColumn.Name = "_numberColumn";
            this._numberColumn.Tag = "readonly";
            this._numberColumn.OptionsColumn.ReadOnly = true;
            this._numberColumn.Width = 30;
            this._codeColumn.Caption = "Код";
            this._codeColumn.FieldName = "_codeColumn";
            this._codeColumn.Name = "_codeColumn";
            this._codeColumn.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this._codeColumn.Width = 60;
            this._drugNameColumn.Caption = "Наименование ЛС";
            this._drugNameColumn.ColumnEdit = this._drugLookUpEdit;
            this._drugNameColumn.FieldName = "DrugId";
            this._drugNameColumn.Name = "_drugNameColumn";
            this._drugNameColumn.Width = 220;
            this._producerColumn.Caption = "Производитель";
            this._producerColumn.ColumnEdit = this._produserLookUpEdit;
            this._producerColumn.FieldName = "DrugProducerId";
            this._producerColumn.Name = "_producerColumn";
            this._producerColumn.Width = 140;
            this.bandedGridColumn3.Caption = "Серия";
            this.bandedGridColumn3.FieldName = "Series";
            this.bandedGridColumn3.Name = "bandedGridColumn3";
            this.bandedGridColumn3.Width = 80;
            this._effectiveDateColumn.Caption = "Срок годности";
            this._effectiveDateColumn.ColumnEdit = this._effectiveDateEdit;
            this._effectiveDateColumn.FieldName = "ExpirationDate";
            this._effectiveDateColumn.Name = "_effectiveDateColumn";
            this._effectiveDateColumn.Width = 90;
            this._countColumn2.Caption = "Количество";
            this._countColumn2.FieldName = "_countColumn2";
            this._countColumn2.Name = "_countColumn2";
            this._countColumn2.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this._countColumn2.Width = 80;
            this._priceColumn.Caption = "Цена";
            this._priceColumn.FieldName = "DrugPrice";
            this._priceColumn.Name = "_priceColumn";
            this._priceColumn.Width = 70;
            this._totalSummColumn.Caption = "Сумма";
            this._totalSummColumn.FieldName = "_totalSummColumn";
            this._totalSummColumn.Name = "_totalSummColumn";
            this._totalSummColumn.Tag = "readonly";
            this._totalSummColumn.OptionsColumn.ReadOnly = true;
            this._totalSummColumn.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this._totalSummColumn.Width = 80;
            this.colCertificateId.Caption = "Сертификат";
            this.colCertificateId.ColumnEdit = this._certificatePopupContainerEdit;
            this.colCertificateId.FieldName = "CertificateId";
            this.colCertificateId.Name = "colCertificateId";
            this.colCertificateId.Width = 90;
            this._organGridColumn.Caption = "Орган сертификации";
            this._organGridColumn.FieldName = "_organGridColumn";
            this._organGridColumn.Name = "_organGridColumn";
            this._organGridColumn.Tag = "readonly";
            this._organGridColumn.OptionsColumn.ReadOnly = true;
            this._organGridColumn.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this._organGridColumn.Width = 120;
            this._documentGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this._numberColumn, this._codeColumn, this._drugNameColumn, this._producerColumn, this.bandedGridColumn3,
            this._effectiveDateColumn, this._countColumn2, this._priceColumn, this._totalSummColumn, this.colCertificateId, this._organGridColumn});
            this._documentGridView.Name = "_documentGridView";
            this._documentGridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this._documentGridView.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this._documentGridView_CustomUnboundColumnData);
            this._documentGridView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this._documentGridView_ValidateRow);
            this._documentGridView.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this._documentGridView_InitNewRow);
            this._documentGridView.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.advBandedGridView1_FocusedColumnChanged);
            this._documentTableGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this._documentTableGridControl.DataSource = this._documentDrugItemBindingSource;
            this._documentTableGridControl.Location = new System.Drawing.Point(0, 128);
            this._documentTableGridControl.MainView = this._documentGridView;
            this._documentTableGridControl.Name = "_documentTableGridControl";
            this._documentTableGridControl.Size = new System.Drawing.Size(900, 362);
            this._documentTableGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this._drugLookUpEdit, this._produserLookUpEdit, this._effectiveDateEdit, this._certificatePopupContainerEdit});
            // 
            // certificate popup
            // 
            this._certificateJournal.Dock = System.Windows.Forms.DockStyle.Fill;
            this._certificateJournal.Name = "_certificateJournal";
            this._certificateJournal.AddNewJournalElement += new System.EventHandler<System.EventArgs>(this._certificateJournal_AddNewJournalElement);
            this.simpleButton1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Text = "Просмотр сертификата";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            this.popupContainerControl1.Controls.Add(this._certificateJournal);
            this.popupContainerControl1.Controls.Add(this.simpleButton1);
            this.popupContainerControl1.Name = "popupContainerControl1";
            this.popupContainerControl1.Size = new System.Drawing.Size(500, 200);
            // 
            // buttons
            // 
                        this._saveButton.Enabled = false;
            this._saveButton.Location = new System.Drawing.Point(460, 3);
            this._saveButton.Name = "_saveButton";
            this._saveButton.Size = new System.Drawing.Size(100, 23);
            this._saveButton.Text = "Сохранить";
            this._saveButton.Click += new System.EventHandler(this.button2_Click);
                        this._printButton.Enabled = false;
            this._printButton.Location = new System.Drawing.Point(566, 3);
            this._printButton.Name = "_printButton";
            this._printButton.Size = new System.Drawing.Size(100, 23);
            this._printButton.Text = "Печать";
            this._printButton.Click += new System.EventHandler(this.button5_Click);
                        this.simpleButton2.Location = new System.Drawing.Point(672, 3);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(100, 23);
            this.simpleButton2.Text = "Удалить";
            this.simpleButton2.Click += new System.EventHandler(this._printButton_Click);
                        this.button1.Location = new System.Drawing.Point(797, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(100, 23);
            this.button1.Text = "Закрыть";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // InputOldDrugDocumentPanel
            // 
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textEdit1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this._docDate);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lookUpEdit1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textEdit2);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.dateEdit1);
            this.Controls.Add(this.budgetDivisionPanel1);
            this.Controls.Add(this.label8);
            this.Controls.Add(this._purchaseLookUpEdit);
            this.Controls.Add(this._documentTableGridControl);
            this.Controls.Add(this.popupContainerControl1);
            this.Controls.Add(this._saveButton);
            this.Controls.Add(this._printButton);
            this.Controls.Add(this.simpleButton2);
            this.Controls.Add(this.button1);
            this.Name = "InputOldDrugDocumentPanel";
            this.Size = new System.Drawing.Size(900, 490);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
