namespace Client
{
    partial class InvoiceSurplusPanel
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._invoiceDocumentBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._warehouseDivisionsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._drugsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._documentDrugItemBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._certificatesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._drugStateBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._producersBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._budgetBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label5 = new System.Windows.Forms.Label();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.label6 = new System.Windows.Forms.Label();
            this._docDate = new Client.Controls.MaskDateEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.budgetLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._inputDocGroupBox = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textEdit2 = new DevExpress.XtraEditors.TextEdit();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this._drugsTabPage = new DevExpress.XtraTab.XtraTabPage();
            this._certificateTabPage = new DevExpress.XtraTab.XtraTabPage();
            this._documentTableGridControl = new DevExpress.XtraGrid.GridControl();
            this._documentGridView = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this._numberColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._codeColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._drugNameColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._producerColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn4 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._warehouseColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._drugStateColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._countColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._priceColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._totalSummColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._drugLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.warehouseLookUp = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this._drugStateLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.advBandedGridView1 = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this.bandedGridColumn1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCertificate = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._organGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._certificatePopupContainerEdit = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this._certificateJournal = new Client.Controls.Journal();
            this._saveButton = new DevExpress.XtraEditors.SimpleButton();
            this._printButton = new DevExpress.XtraEditors.SimpleButton();
            this._deleteButton = new DevExpress.XtraEditors.SimpleButton();
            this.button1 = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // header
            // 
            this._invoiceDocumentBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Documents.InvoiceDocumentSurplus);
            this.label5.Location = new System.Drawing.Point(3, 8);
            this.label5.Size = new System.Drawing.Size(80, 20);
            this.label5.Text = "Акт излишков №";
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
            this._docDate.Size = new System.Drawing.Size(100, 20);
            this.label1.Location = new System.Drawing.Point(330, 8);
            this.label1.Size = new System.Drawing.Size(55, 20);
            this.label1.Text = "Бюджет";
            this.budgetLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._invoiceDocumentBindingSource, "Budget", true));
            this.budgetLookUpEdit.Location = new System.Drawing.Point(385, 5);
            this.budgetLookUpEdit.Name = "budgetLookUpEdit";
            this.budgetLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.budgetLookUpEdit.Properties.DataSource = this._budgetBindingSource;
            this.budgetLookUpEdit.Properties.DisplayMember = "Value";
            this.budgetLookUpEdit.Properties.ValueMember = "Id";
            this.budgetLookUpEdit.Properties.NullText = "";
            this.budgetLookUpEdit.Properties.ReadOnly = true;
            this.budgetLookUpEdit.Size = new System.Drawing.Size(150, 20);
            this.label2.Location = new System.Drawing.Point(6, 18);
            this.label2.Size = new System.Drawing.Size(105, 20);
            this.label2.Text = "Инвентаризация №";
            this.textEdit2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._invoiceDocumentBindingSource, "InputDocNum", true));
            this.textEdit2.Location = new System.Drawing.Point(115, 15);
            this.textEdit2.Name = "textEdit2";
            this.textEdit2.Properties.ReadOnly = true;
            this.textEdit2.Size = new System.Drawing.Size(100, 20);
            this._inputDocGroupBox.Controls.Add(this.label2);
            this._inputDocGroupBox.Controls.Add(this.textEdit2);
            this._inputDocGroupBox.Location = new System.Drawing.Point(3, 30);
            this._inputDocGroupBox.Name = "_inputDocGroupBox";
            this._inputDocGroupBox.Size = new System.Drawing.Size(230, 42);
            this._inputDocGroupBox.Text = "Основание";
            // 
            // drugs grid
            // 
            this._drugLookUpEdit.DataSource = this._drugsBindingSource;
            this._drugLookUpEdit.DisplayMember = "Name";
            this._drugLookUpEdit.ValueMember = "Id";
            this._drugLookUpEdit.NullText = "";
            this.warehouseLookUp.DataSource = this._warehouseDivisionsBindingSource;
            this.warehouseLookUp.DisplayMember = "Name";
            this.warehouseLookUp.ValueMember = "Id";
            this.warehouseLookUp.NullText = "";
            this._drugStateLookUpEdit.DataSource = this._drugStateBindingSource;
            this._drugStateLookUpEdit.DisplayMember = "Value";
            this._drugStateLookUpEdit.ValueMember = "Id";
            this._drugStateLookUpEdit.NullText = "";
            this._drugStateLookUpEdit.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this._drugStateLookUpEdit_EditValueChanging);
            this._numberColumn.Caption = "№";
            this._numberColumn.FieldName = "Number";
            this._numberColumn.Name = "_numberColumn";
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
            this._producerColumn.FieldName = "_producerColumn";
            this._producerColumn.Name = "_producerColumn";
            this._producerColumn.OptionsColumn.ReadOnly = true;
            this._producerColumn.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this._producerColumn.Width = 140;
            this.bandedGridColumn3.Caption = "Серия";
            this.bandedGridColumn3.FieldName = "Series";
            this.bandedGridColumn3.Name = "bandedGridColumn3";
            this.bandedGridColumn3.Width = 80;
            this.bandedGridColumn4.Caption = "Срок годности";
            this.bandedGridColumn4.FieldName = "ExpirationDate";
            this.bandedGridColumn4.Name = "bandedGridColumn4";
            this.bandedGridColumn4.Width = 90;
            this._warehouseColumn.Caption = "Отдел склада";
            this._warehouseColumn.ColumnEdit = this.warehouseLookUp;
            this._warehouseColumn.FieldName = "WarehouseDivisionId";
            this._warehouseColumn.Name = "_warehouseColumn";
            this._warehouseColumn.Width = 110;
            this._drugStateColumn.Caption = "Состояние";
            this._drugStateColumn.ColumnEdit = this._drugStateLookUpEdit;
            this._drugStateColumn.FieldName = "InvoicePositionState";
            this._drugStateColumn.Name = "_drugStateColumn";
            this._drugStateColumn.Width = 100;
            this._countColumn.Caption = "Количество";
            this._countColumn.FieldName = "Count";
            this._countColumn.Name = "_countColumn";
            this._countColumn.Width = 80;
            this._priceColumn.Caption = "Цена";
            this._priceColumn.FieldName = "_priceColumn";
            this._priceColumn.Name = "_priceColumn";
            this._priceColumn.OptionsColumn.ReadOnly = true;
            this._priceColumn.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this._priceColumn.Width = 70;
            this._totalSummColumn.Caption = "Сумма";
            this._totalSummColumn.FieldName = "SummTotal";
            this._totalSummColumn.Name = "_totalSummColumn";
            this._totalSummColumn.Width = 80;
            this._documentGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this._numberColumn, this._codeColumn, this._drugNameColumn, this._producerColumn, this.bandedGridColumn3, this.bandedGridColumn4,
            this._warehouseColumn, this._drugStateColumn, this._countColumn, this._priceColumn, this._totalSummColumn});
            this._documentGridView.Name = "_documentGridView";
            this._documentGridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this._documentGridView.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this._documentGridView_CustomUnboundColumnData);
            this._documentGridView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this._documentGridView_ValidateRow);
            this._documentGridView.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this._documentGridView_InitNewRow);
            this._documentGridView.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.advBandedGridView1_FocusedColumnChanged);
            this._documentTableGridControl.DataSource = this._documentDrugItemBindingSource;
            this._documentTableGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._documentTableGridControl.MainView = this._documentGridView;
            this._documentTableGridControl.Name = "_documentTableGridControl";
            this._documentTableGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this._drugLookUpEdit, this.warehouseLookUp, this._drugStateLookUpEdit});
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
            this.bandedGridColumn1.Caption = "Код";
            this.bandedGridColumn1.FieldName = "bandedGridColumn1";
            this.bandedGridColumn1.Name = "bandedGridColumn1";
            this.bandedGridColumn1.OptionsColumn.ReadOnly = true;
            this.bandedGridColumn1.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.bandedGridColumn1.Width = 60;
            this.colCertificate.Caption = "Сертификат";
            this.colCertificate.ColumnEdit = this._certificatePopupContainerEdit;
            this.colCertificate.FieldName = "CertificateId";
            this.colCertificate.Name = "colCertificate";
            this.colCertificate.Width = 100;
            this._organGridColumn.Caption = "Орган сертификации";
            this._organGridColumn.FieldName = "_organGridColumn";
            this._organGridColumn.Name = "_organGridColumn";
            this._organGridColumn.OptionsColumn.ReadOnly = true;
            this._organGridColumn.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this._organGridColumn.Width = 160;
            this.advBandedGridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.bandedGridColumn1, this.colCertificate, this._organGridColumn});
            this.advBandedGridView1.Name = "advBandedGridView1";
            this.advBandedGridView1.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.advBandedGridView1_CustomUnboundColumnData);
            this.gridControl1.DataSource = this._documentDrugItemBindingSource;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.MainView = this.advBandedGridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this._certificatePopupContainerEdit});
            this._certificateJournal.Dock = System.Windows.Forms.DockStyle.Fill;
            this._certificateJournal.Name = "_certificateJournal";
            this._certificateJournal.AddNewJournalElement += new System.EventHandler<System.EventArgs>(this._certificateJournal_AddNewJournalElement);
            this.popupContainerControl1.Controls.Add(this._certificateJournal);
            this.popupContainerControl1.Name = "popupContainerControl1";
            this.popupContainerControl1.Size = new System.Drawing.Size(500, 200);
            this._certificateTabPage.Controls.Add(this.gridControl1);
            this._certificateTabPage.Controls.Add(this.popupContainerControl1);
            this._certificateTabPage.Name = "_certificateTabPage";
            this._certificateTabPage.Text = "Сертификаты";
            this.xtraTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 78);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.Size = new System.Drawing.Size(900, 412);
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this._drugsTabPage, this._certificateTabPage});
            // 
            // buttons
            // 
                        this._saveButton.Location = new System.Drawing.Point(460, 45);
            this._saveButton.Name = "_saveButton";
            this._saveButton.Size = new System.Drawing.Size(100, 23);
            this._saveButton.Text = "Сохранить";
            this._saveButton.Click += new System.EventHandler(this.button2_Click);
                        this._printButton.Enabled = false;
            this._printButton.Location = new System.Drawing.Point(566, 45);
            this._printButton.Name = "_printButton";
            this._printButton.Size = new System.Drawing.Size(100, 23);
            this._printButton.Text = "Печать";
            this._printButton.Click += new System.EventHandler(this.button5_Click);
                        this._deleteButton.Location = new System.Drawing.Point(672, 45);
            this._deleteButton.Name = "_deleteButton";
            this._deleteButton.Size = new System.Drawing.Size(100, 23);
            this._deleteButton.Text = "Удалить";
            this._deleteButton.Click += new System.EventHandler(this._deleteButton_Click);
                        this.button1.Location = new System.Drawing.Point(797, 45);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(100, 23);
            this.button1.Text = "Закрыть";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // InvoiceSurplusPanel
            // 
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textEdit1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this._docDate);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.budgetLookUpEdit);
            this.Controls.Add(this._inputDocGroupBox);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this._saveButton);
            this.Controls.Add(this._printButton);
            this.Controls.Add(this._deleteButton);
            this.Controls.Add(this.button1);
            this.Name = "InvoiceSurplusPanel";
            this.Size = new System.Drawing.Size(900, 490);
            this.ResumeLayout(false);
        }
    }
}
