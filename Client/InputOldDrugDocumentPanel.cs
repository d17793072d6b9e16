/*
 * Provides a Windows Forms panel for entering a drug receipt document. It has header editors bound
 * to the document binding source and a banded grid of drug item rows. Callers fill the exposed
 * binding sources and subscribe to events such as Saving, Closing, Print, AddCertificate,
 * AddPurchase and BudgetChanged. The panel raises these events from button clicks and editor
 * events and stores nothing itself. The grid's unbound columns are computed in one handler that
 * searches the lists behind the drug lookup and certificate binding sources, so those sources must
 * hold List<DrugView> and List<CertificateView> before rows are shown. The constructor decides
 * which fields are editable from the current user's action codes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.Drug.Directory;

namespace Client
{
    public partial class InputOldDrugDocumentPanel : UserControl, IInputOldDrugDocumentView, IView
    {
        /// <summary>
        /// Backing delegates for the public events; each public event's add/remove accessors
        /// forward to one of these, and the click handlers invoke them only when a subscriber
        /// exists.
        /// </summary>
        private event EventHandler _printEvent;    
        private event EventHandler _saveEvent;    
        private event EventHandler _exitEvent;    
        /// <summary>
        /// Set in the focused-column handler to the header appearance of the newly focused column.
        /// </summary>
        private DevExpress.Utils.AppearanceObject _oldColumnStyle;
        /// <summary>
        /// Created with the panel and added to Controls in the constructor, docked to fill the
        /// whole panel; ShowProgress toggles it.
        /// </summary>
        private Controls.ProgressPanel _progresPanel = new Controls.ProgressPanel();

        /// <summary>
        /// Grid columns, repository editors and binding sources used below; several binding sources
        /// are exposed through read-only properties so the caller can supply their data.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource _invoiceDocumentBindingSource;
        private Controls.MaskDateEdit _docDate;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.BindingSource _contractorsBindingSource;
        private System.Windows.Forms.BindingSource _warehouseDivisionsBindingSource;
        private DevExpress.XtraGrid.GridControl _documentTableGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView _documentGridView;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _codeColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _drugNameColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _countColumn2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _priceColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _summColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _vatColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _totalSummColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _producerColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private System.Windows.Forms.BindingSource _drugsBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _drugLookUpEdit;
        private System.Windows.Forms.BindingSource _documentDrugItemBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit _countItemTextEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit _totalSummItemTextEdit;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn13;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn12;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn11;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn8;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn7;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn6;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn4;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView advBandedGridView2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn15;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn16;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn17;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn18;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn19;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private System.Windows.Forms.BindingSource _certificatesBindingSource;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit _certificatePopupContainerEdit;
        private Controls.Journal _certificateJournal;
        private System.Windows.Forms.BindingSource _drugStateBindingSource;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _numberColumn;
        private System.Windows.Forms.BindingSource _producersBindingSource;
        private System.Windows.Forms.BindingSource _purchaseTypeBindingSource;
        private DevExpress.XtraEditors.SimpleButton _saveButton;
        private DevExpress.XtraEditors.SimpleButton button1;
        private System.Windows.Forms.BindingSource _budgetBindingSource;
        private DevExpress.XtraEditors.SimpleButton _printButton;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _effectiveDateColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit _effectiveDateEdit;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand6;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit1;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private Controls.MaskDateEdit dateEdit1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label7;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCertificateId;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAnalysisNumber;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAnalysisDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _organGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _produserLookUpEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit _countTextEdit;
        public DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPartCount;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit partCountTextEdit;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _releaseDateColumn;
        private System.Windows.Forms.BindingSource _purchaseViewBindingSource;
        private DevExpress.XtraEditors.LookUpEdit _purchaseLookUpEdit;
        private System.Windows.Forms.Label label8;
        private Controls.DocsParamenerPanel.BudgetDivisionPanel budgetDivisionPanel1;
            
        public InputOldDrugDocumentPanel()
        {
            InitializeComponent();

            // The budget handler is attached before the bindings, then the budget and division
            // lookups are two-way bound to the document's Budget and WarehouseDivisionId
            // properties with formatting enabled.
            budgetDivisionPanel1.BudgetLookUp.EditValueChanged += _budgetLookUpEdit_EditValueChanged;
            budgetDivisionPanel1.BudgetLookUp.DataBindings.Add(new Binding("EditValue", _invoiceDocumentBindingSource, "Budget", true));
            budgetDivisionPanel1.DivisionLookUp.DataBindings.Add(new Binding("EditValue", _invoiceDocumentBindingSource, "WarehouseDivisionId", true));

            Controls.Add(_progresPanel);
            _progresPanel.Dock = DockStyle.Fill;
            // Sizes the drug lookup's dropdown columns to their content.
            _drugLookUpEdit.BestFit();

            // Users holding InputOldDrugs get editable grid columns, an enabled save button and
            // editable header fields. Columns whose Tag is set are skipped in both branches, so a
            // Tag marks a column whose read-only state this code never changes.
            if (User.Instance.Actions.Contains(ActionCode.InputOldDrugs))
            {
                foreach (GridColumn col in _documentGridView.Columns)
                {
                    if (col.Tag == null)
                    {
                        col.OptionsColumn.ReadOnly = false;
                    }
                }
                _saveButton.Enabled = true;
                _docDate.Properties.ReadOnly = false;
                lookUpEdit1.Properties.ReadOnly = false;
                dateEdit1.Properties.ReadOnly = false;
                textEdit2.Properties.ReadOnly = false;
                budgetDivisionPanel1.BudgetLookUp.Properties.ReadOnly = false;
                budgetDivisionPanel1.DivisionLookUp.Properties.ReadOnly = false;
                _purchaseLookUpEdit.Properties.ReadOnly = false;
                // Buttons[1] is the purchase editor button that raises AddPurchase in the
                // ButtonClick handler, so it is enabled together with the editor.
                _purchaseLookUpEdit.Properties.Buttons[1].Enabled = true;
            }
            else
            {
                // Without the action only the untagged grid columns are locked; the save button
                // and header editors keep the state they were given by InitializeComponent.
                foreach (GridColumn col in _documentGridView.Columns)
                {
                    if (col.Tag == null)
                    {
                        col.OptionsColumn.ReadOnly = true;
                    }
                }
            }

            // Without EditCertificate the certificate journal cannot add elements; with it the
            // journal shows its binding navigator and the popup is resized to 645 by 230.
            if (!User.Instance.Actions.Contains(ActionCode.EditCertificate))
            {
                _certificateJournal.CanAddJournalElement = false;
            }
            else
            {
                _certificateJournal.ShowBindingNavigator = true;
                popupContainerControl1.Size = new System.Drawing.Size(645, 230);
            }
        }

        /// <summary>
        /// Toggles the header editors together; unlike the constructor it also covers textEdit1 and
        /// does not touch the division lookup, dateEdit1 or textEdit2.
        /// </summary>
        public void CanEditShapka(bool can)
        {
            _docDate.Properties.ReadOnly = !can;
            textEdit1.Properties.ReadOnly = !can;
            lookUpEdit1.Properties.ReadOnly = !can;
            _purchaseLookUpEdit.Properties.ReadOnly = !can;
            _purchaseLookUpEdit.Properties.Buttons[1].Enabled = can;
            budgetDivisionPanel1.BudgetLookUp.Properties.ReadOnly = !can;
        }

        public event EventHandler Saving
        {
            add { _saveEvent += value; }
            remove { _saveEvent -= value; }
        }

        public event EventHandler Closing
        {
            add { _exitEvent += value; }
            remove { _exitEvent -= value; }
        }

        public BindingSource BindingData
        {
            get { return _invoiceDocumentBindingSource; }
        }

        public BindingSource PurchaseTypeBindingSource
        {
            get { return _purchaseTypeBindingSource; }
        }

        /// <summary>
        /// Both handlers raise their event with a null EventArgs, so subscribers must not read
        /// members of e.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (_exitEvent != null)
                _exitEvent(this, null);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (_saveEvent != null)
                _saveEvent(this, null);
        }

        /// <summary>
        /// Write-only; layout is suspended so the visibility and z-order changes are applied in one
        /// layout pass, and BringToFront keeps the docked panel above the grid.
        /// </summary>
        public bool ShowProgress
        {
            set
            {
                SuspendLayout();
                _progresPanel.Visible = value;
                _progresPanel.BringToFront();
                ResumeLayout(true);
            }
        }

        /// <summary>
        /// Passes the button's own EventArgs through, unlike the other click handlers.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            if (_printEvent != null)
            {
                _printEvent(this, e);
            }
        }

        public event EventHandler Print
        {
            add { _printEvent += value; }
            remove { _printEvent -= value; }
        }

        public BindingSource ContractorsBindingSource
        {
            get { return _contractorsBindingSource; }
        }

        public BindingSource WarehouseDivisionsBindingSource
        {
            get { return _warehouseDivisionsBindingSource; }
        }


        public BindingSource DrugsBindingSource
        {
            get { return _drugsBindingSource; }
        }


        public BindingSource DocumentDrugItemBindingSource
        {
            get { return _documentDrugItemBindingSource; }
        }

        public BindingSource CertificatesBindingSource
        {
            get { return _certificatesBindingSource; }
        }

        public BindingSource DrugStateBindingSource
        {
            get { return _drugStateBindingSource; }
        }

        public BindingSource ProducersBindingSource
        {
            get { return _producersBindingSource; }
        }

        public BindingSource BudgetBindingSource
        {
            get { return _budgetBindingSource; }
        }

        public Controls.Journal CertificateJournal
        {
            get
            {
                return _certificateJournal;
            }
        }
        
        public BindingSource PurchaseViewBindingSource
        {
            get { return _purchaseViewBindingSource; }
        }

        /// <summary>
        /// Bolds the header of the newly focused column and sets it black, and resets the
        /// previously focused header to a regular font; new Font objects are built because a font's
        /// style cannot be changed in place. The final Update repaints the grid control at once.
        /// </summary>
        private void advBandedGridView1_FocusedColumnChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs e)
        {
            if (e.FocusedColumn != null)
            {
                _oldColumnStyle = e.FocusedColumn.AppearanceHeader;
                if (e.PrevFocusedColumn != null)
                {
                    e.PrevFocusedColumn.AppearanceHeader.ForeColor = _oldColumnStyle.ForeColor;
                    e.PrevFocusedColumn.AppearanceHeader.Font = new Font(e.PrevFocusedColumn.AppearanceHeader.Font, FontStyle.Regular);
                }
                e.FocusedColumn.AppearanceHeader.ForeColor = Color.Black;
                e.FocusedColumn.AppearanceHeader.Font = new Font(e.FocusedColumn.AppearanceHeader.Font, FontStyle.Bold);
                ((GridControl)(((DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView)sender).GridControl)).Update();
            }
        }

        
        /// <summary>
        /// Supplies and stores values for the grid's unbound columns. Each branch tests the column
        /// and whether the grid is reading (IsGetData) or writing (IsSetData), so several
        /// independent conversions share this one handler.
        /// </summary>
        void _documentGridView_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            // Count is read straight from the row's InvoiceCWDrugItem.
            if (e.Column == _countColumn2 && e.IsGetData)
            {
                var item = (InvoiceCWDrugItem)_documentGridView.GetRow(e.RowHandle);
                e.Value = item.Count;
            }

            if (e.Column == _countColumn2 && e.IsSetData)
            {
                var item = (InvoiceCWDrugItem)_documentGridView.GetRow(e.RowHandle);
                // The drug list is taken from the data source behind the drug lookup's
                // BindingSource; the cast throws if it is not a List<DrugView>.
                var drugs = (List<DrugView>)((BindingSource)_drugLookUpEdit.DataSource).DataSource;

                // partCount stays 0 when the row has no drug, the drug is not in the list, or the
                // drug's PartCount is null.
                int partCount = 0;
                foreach (var drug in drugs)
                {
                    if (item.DrugId != null && drug.Id == item.DrugId.Value)
                    {
                        if (drug.PartCount == null)
                            break;
                        partCount = drug.PartCount.Value;
                        break;
                    }
                }

                // The entered count is cut down to a whole number of parts. With no parts, 2.7
                // becomes 2. With partCount 4, 2.3 gives 9.2 parts, floored to 9, so the count
                // becomes 9 / 4 = 2.25. A value already on a part boundary, such as 2.25, is left
                // unchanged.
                decimal newSumm = (decimal)e.Value;

                if (partCount == 0)
                {
                    newSumm = Math.Floor(newSumm);
                }
                else if (partCount != 0 && ((newSumm * partCount) - Math.Floor(newSumm * partCount) > 0))
                {
                    newSumm = Math.Floor(newSumm * partCount) / partCount;
                }

                item.Count = newSumm;
            }

            // The total is computed only when both price and count are present, as price times
            // count; for example 12.50 * 2.25 = 28.125.
            if (e.Column == _totalSummColumn && e.IsGetData)
            {
                if (_documentGridView.GetRowCellValue(e.RowHandle, _priceColumn) != null
                && _documentGridView.GetRowCellValue(e.RowHandle, _countColumn2) != null)
                {
                    e.Value = (decimal)_documentGridView.GetRowCellValue(e.RowHandle, _priceColumn)
                    * (decimal)_documentGridView.GetRowCellValue(e.RowHandle, _countColumn2);

                    ((InvoiceCWDrugItem)_documentGridView.GetRow(e.RowHandle)).SummTotal = (decimal)e.Value;
                }
            }
        
            // Typing a drug code selects the drug: the first DrugView whose Code equals the
            // entered text has its Id written into the drug name column. An unknown code changes
            // nothing.
            if (e.Column == _codeColumn && e.IsSetData && e.Value != null)
            {
                List<DrugView> list = (List<DrugView>)((BindingSource)_drugLookUpEdit.DataSource).DataSource;
                foreach (var item in list)
                {
                    if (item.Code == e.Value.ToString())
                    {
                        _documentGridView.SetRowCellValue(e.RowHandle, _drugNameColumn, item.Id);
                        break;
                    }
                }
            }
            // The code cell is shown by the reverse lookup, from the drug Id in the name column to
            // that drug's Code; it stays empty when no drug is chosen or the Id is not in the
            // list.
            if (e.Column == _codeColumn && e.IsGetData)
            {
                if (_documentGridView.GetRowCellValue(e.RowHandle, _drugNameColumn) != null)
                {
                    List<DrugView> list = (List<DrugView>)((BindingSource)_drugLookUpEdit.DataSource).DataSource;
                    foreach (var item in list)
                    {
                        if (item.Id == (int)_documentGridView.GetRowCellValue(e.RowHandle, _drugNameColumn))
                        {
                            e.Value = item.Code;
                            break;
                        }
                    }
                }
            }

            // This column is matched by its Name string rather than the field reference. It shows
            // the registering organization of the row's certificate when the certificate list is a
            // List<CertificateView> and contains that Id.
            if (e.Column.Name == "_organGridColumn" && e.IsGetData)
            {
                if (_documentGridView.GetRowCellValue(e.RowHandle, colCertificateId) != null)
                {
                    List<CertificateView> list = _certificatesBindingSource.DataSource as List<CertificateView>;
                    
                    if (list != null)
                        foreach (var item in list)
                        {
                            if (item.Id == (int)_documentGridView.GetRowCellValue(e.RowHandle, colCertificateId))
                            {
                                e.Value = item.RegisterOrganizationName;
                                break;
                            }
                        }
                }
            }
        }

        private event EventHandler _invoiceChangedEvent;

        /// <summary>
        /// Raised from ValidateRow each time a grid row is validated, with null EventArgs.
        /// </summary>
        public event EventHandler ValueChanged
        {
            add { _invoiceChangedEvent += value; }
            remove { _invoiceChangedEvent -= value; }
        }       
        
        /// <summary>
        /// Only notifies listeners; it never sets e.Valid, so row validation itself always succeeds
        /// here.
        /// </summary>
        private void _documentGridView_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            if (_invoiceChangedEvent != null)
            {
                _invoiceChangedEvent(this, null);
            }
        }
      
        
        /// <summary>
        /// Reset to false each time the certificate popup opens; QueryResultValue replaces the cell
        /// value with the journal's selection only while it is true.
        /// </summary>
        private bool _isSelectCertificate;
      
        /// <summary>
        /// When the flag is false the editor keeps its existing value. When it is true the selected
        /// object is cast to CertificateView and its Id becomes the cell value.
        /// </summary>
        private void _certificatePopupContainerEdit_QueryResultValue(object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e)    
        {
            if (_isSelectCertificate)
                e.Value = ((CertificateView)_certificateJournal.GetSelected()).Id;
        }

        /// <summary>
        /// Shows the certificate's Number instead of its Id by a linear search of the certificate
        /// list. When no certificate matches, the display text is left as the editor produced it.
        /// </summary>
        private void _certificatePopupContainerEdit_QueryDisplayText(object sender, DevExpress.XtraEditors.Controls.QueryDisplayTextEventArgs e)
        {
            if (e.EditValue != null)
            {
                List<CertificateView> certificateViews = (List<CertificateView>)_certificatesBindingSource.DataSource;
                foreach (CertificateView view in certificateViews)
                {
                    if (view.Id == (int)e.EditValue)
                    {
                        e.DisplayText = view.Number;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Pre-selects in the journal the certificate already stored in the focused row, or clears
        /// the selection when the row has none. An Id not found in the list leaves the journal's
        /// selection as it was.
        /// </summary>
        private void _certificatePopupContainerEdit_Popup(object sender, EventArgs e)
        {                                                        
            _isSelectCertificate = false;
            if (_documentGridView.GetFocusedRowCellValue(colCertificateId) != null)
            {
                int id = (int)_documentGridView.GetFocusedRowCellValue(colCertificateId);
                List<CertificateView> certificateViews = (List<CertificateView>)_certificatesBindingSource.DataSource;
                foreach (CertificateView view in certificateViews)
                {
                    if (view.Id == id)
                    {
                        _certificateJournal.SetSelected(view);
                        break;
                    }
                }
            }
            else
            {
                _certificateJournal.SetSelected(null);
            }
        }

        private event EventHandler _addCertificateEvent;    

        public event EventHandler AddCertificate
        {
            add { _addCertificateEvent += value; }
            remove { _addCertificateEvent -= value; }
        }

        /// <summary>
        /// Forwards the journal's add-element request as AddCertificate with the panel as sender.
        /// </summary>
        private void _certificateJournal_AddNewJournalElement(object sender, EventArgs e)
        {
            if (_addCertificateEvent != null)
                _addCertificateEvent(this, null);
        }

        /// <summary>
        /// Assumes the row being initialised is the last item of the item list and numbers it with
        /// the list's count, so the third row added gets Number 3.
        /// </summary>
        void _documentGridView_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {               
           ((InvoiceCWDrugItem)_documentDrugItemBindingSource.List[_documentDrugItemBindingSource.List.Count - 1]).Number = _documentDrugItemBindingSource.List.Count;
        }

        /// <summary>
        /// Reads and writes the print button's Enabled state directly.
        /// </summary>
        public bool EnablePrintButton
        {
            get { return _printButton.Enabled; }
            set { _printButton.Enabled = value; }
        }

        private event EventHandler _budgetChangedEvent;    

        public event EventHandler BudgetChanged
        {
            add { _budgetChangedEvent += value; }
            remove { _budgetChangedEvent -= value; }
        }


        /// <summary>
        /// Raised for every EditValueChanged of the budget lookup in the budget/division panel.
        /// </summary>
        void _budgetLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (_budgetChangedEvent != null)
            {
                _budgetChangedEvent(this, null);
            }
        }

        /// <summary>
        /// Null when the lookup holds DBNull. Otherwise the edit value is unboxed as byte, so it
        /// must be a boxed byte; any other boxed type throws InvalidCastException.
        /// </summary>
        public byte? Budget
        {
            get
            {
                if (budgetDivisionPanel1.BudgetLookUp.EditValue == DBNull.Value)
                    return null;
                return (byte)budgetDivisionPanel1.BudgetLookUp.EditValue;
            }
        }

        private event EventHandler _viewCertificateEvent;

        /// <summary>
        /// Raised by simpleButton1 only when the journal has a selection; the sender is the
        /// selected certificate object, not the panel.
        /// </summary>
        public event EventHandler ViewCertificate
        {
            add { _viewCertificateEvent += value; }
            remove { _viewCertificateEvent -= value; }
        }

        /// <summary>
        /// GetSelected is called once for the null test and again to supply the sender.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            if (_certificateJournal.GetSelected() != null)
            {
                if (_viewCertificateEvent != null)
                    _viewCertificateEvent(_certificateJournal.GetSelected(), null);
            }
        }

        private event EventHandler _deleteDocumentEvent;

        public event EventHandler DeleteDocument
        {
            add { _deleteDocumentEvent += value; }
            remove { _deleteDocumentEvent -= value; }
        }

        /// <summary>
        /// Raises DeleteDocument with the panel as sender and null EventArgs.
        /// </summary>
        private void _printButton_Click(object sender, EventArgs e)
        {
            if (_deleteDocumentEvent != null)
                _deleteDocumentEvent(this, null);
        }

        private event EventHandler _addPurchaseEvent;

        /// <summary>
        /// Поднимается кнопкой "+" списка закупок: пользователь заводит новую закупку.
        /// </summary>
        public event EventHandler AddPurchase
        {
            add { _addPurchaseEvent += value; }
            remove { _addPurchaseEvent -= value; }
        }

        /// <summary>
        /// Only a click on the editor's second button raises AddPurchase; clicks on its other
        /// buttons are not handled here.
        /// </summary>
        private void _purchaseLookUpEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button == _purchaseLookUpEdit.Properties.Buttons[1] && _addPurchaseEvent != null)
                _addPurchaseEvent(this, null);
        }

        /// <summary>
        /// Закрывает представление так же, как кнопка "Закрыть".
        /// </summary>
        public void CloseView()
        {
            // Reuses the close button's handler, so Closing is raised exactly as for a click.
            button1_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// Выбирает закупку по ее ключу.
        /// </summary>
        public int PurchaseEditValue
        {
            // Write-only; assigning the key lets the purchase lookup show the matching row from
            // its data source.
            set { _purchaseLookUpEdit.EditValue = value; }
        }
    }
}
