/*
 * Backs a WinForms panel for editing one invoice-surplus document and its drug line items,
 * exposing binding sources and events for a presenter behind IInvoiceSurplusView. Button handlers
 * only raise the Saving, Closing, Print and Delete events; the panel does no saving itself.
 * Unbound grid columns are filled by linear scans over the DrugView list behind the drug lookup
 * and the CertificateView list behind the certificates source. Both lists must be set as List<T>
 * data sources before those handlers run. A certificate popup syncs the journal's selection with
 * the focused row's certificate id.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using GALBERIX.DorroDex.Entities.Drug;
using DevExpress.XtraGrid.Views.Grid;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using DevExpress.XtraGrid.Views.BandedGrid;

namespace Client
{
    public partial class InvoiceSurplusPanel : UserControl, IInvoiceSurplusView
    {
        /// <summary>
        /// Overlay shown through ShowProgress; it is added to Controls in the constructor rather
        /// than by the designer.
        /// </summary>
        private Controls.ProgressPanel _progresPanel = new Controls.ProgressPanel();

        public InvoiceSurplusPanel()
        {
            InitializeComponent();

            // Added after InitializeComponent, so the designer's controls already exist when the
            // overlay is docked to fill the panel.
            this.Controls.Add(_progresPanel);
            _progresPanel.Dock = DockStyle.Fill;
            
            // Builds the drop-down columns of the drug lookup, bound to the DrugView fields Code,
            // Name, LatinName and Dosage. Only the code and dosage columns get fixed widths, 25
            // and 50; BestFit then sizes the columns once they are added.
            DevExpress.XtraEditors.Controls.LookUpColumnInfo column = new DevExpress.XtraEditors.Controls.LookUpColumnInfo();
            column.Caption = "Код";
            column.FieldName = "Code";
            column.Visible = true;
            column.Width = 25;
            DevExpress.XtraEditors.Controls.LookUpColumnInfo column1 = new DevExpress.XtraEditors.Controls.LookUpColumnInfo();
            column1.Caption = "Наименование";
            column1.FieldName = "Name";
            column1.Visible = true;
            DevExpress.XtraEditors.Controls.LookUpColumnInfo column2 = new DevExpress.XtraEditors.Controls.LookUpColumnInfo();
            column2.Caption = "Литинское наименование";
            column2.FieldName = "LatinName";
            column2.Visible = true;
            DevExpress.XtraEditors.Controls.LookUpColumnInfo column3 = new DevExpress.XtraEditors.Controls.LookUpColumnInfo();
            column3.Caption = "Дозировка";
            column3.FieldName = "Dosage";
            column3.Visible = true;
            column3.Width = 50;
            _drugLookUpEdit.Columns.Add(column);
            _drugLookUpEdit.Columns.Add(column1);
            _drugLookUpEdit.Columns.Add(column2);
            _drugLookUpEdit.Columns.Add(column3);
            _drugLookUpEdit.BestFit();
        }

        #region IInvoiceSurplusView Members

        public event EventHandler Saving;
        public event EventHandler Closing;

        public BindingSource BindingData
        {
            get { return _invoiceDocumentBindingSource; }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (Closing != null)
            {
                Closing(this, null);
            }
        }

        /// <summary>
        /// Raises the same Closing event as the close button, so a caller closing the view in code
        /// goes through the same handler path.
        /// </summary>
        public void Close()
        {
            if (Closing != null)
            {
                Closing(this, null);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (Saving != null)
            {
                Saving(this, null);
            }
        }

        /// <summary>
        /// Write-only; the layout is suspended so that toggling visibility and z-order causes one
        /// layout pass. BringToFront keeps the overlay above the other child controls so it covers
        /// them when shown.
        /// </summary>
        public bool ShowProgress
        {
            set 
            {
                this.SuspendLayout();
                _progresPanel.Visible = value; 
                _progresPanel.BringToFront();
                this.ResumeLayout(true);
            }
        }

        #endregion

        private void button5_Click(object sender, EventArgs e)
        {
            if (Print != null)
            {
                Print(this, e);
            }
        }

        public event EventHandler Print;

        /// <summary>
        /// These properties hand the designer-created binding sources to the presenter, which fills
        /// their DataSource; the lookup handlers below cast those DataSource values back to
        /// List&lt;T&gt;.
        /// </summary>
        public BindingSource WarehouseDivisionsBindingSource
        {
            get
            {
                return _warehouseDivisionsBindingSource;
            }
        }

        public BindingSource DrugsBindingSource
        {
            get 
            {
                return _drugsBindingSource;
            }
        }


        public BindingSource DocumentDrugItemBindingSource
        {
            get
            {
                return _documentDrugItemBindingSource;
            }
        }

        public BindingSource CertificatesBindingSource
        {
            get
            {
                return _certificatesBindingSource;
            }
        }

        public BindingSource DrugStateBindingSource
        {
            get
            {
                return _drugStateBindingSource;
            }
        }

        public BindingSource ProducersBindingSource
        {
            get
            {
                return _producersBindingSource;
            }
        }

        public BindingSource BudgetBindingSource
        {
            get
            {
                return _budgetBindingSource;
            }
        }

        public Controls.Journal CertificateJournal
        {
            get
            { 
                return _certificateJournal;
            }
        }

        /// <summary>
        /// The style is read from the newly focused column before it turns black. The previous
        /// header takes the fore color that the new header has at that moment and goes back to
        /// regular weight. The new header becomes black and bold.
        /// </summary>
        private void advBandedGridView1_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {
            _oldColumnStyle = e.FocusedColumn.AppearanceHeader;
            if (e.PrevFocusedColumn != null)
            {                
                e.PrevFocusedColumn.AppearanceHeader.ForeColor = _oldColumnStyle.ForeColor;
                e.PrevFocusedColumn.AppearanceHeader.Font = new Font(e.PrevFocusedColumn.AppearanceHeader.Font, FontStyle.Regular);
            }
            e.FocusedColumn.AppearanceHeader.ForeColor = Color.Black;
            e.FocusedColumn.AppearanceHeader.Font = new Font(e.FocusedColumn.AppearanceHeader.Font, FontStyle.Bold);
            (sender as AdvBandedGridView).GridControl.Update();
        }

        /// <summary>
        /// Handles three unbound columns of the document grid. Each lookup is a linear search that
        /// stops at the first match; when nothing matches, e.Value is left as the grid supplied it.
        /// </summary>
        private void _documentGridView_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            // Price is derived as total sum divided by count, for example 150 / 4 = 37.5. A zero
            // count skips the division and leaves the price unset.
            if (e.Column == _priceColumn && e.IsGetData && (decimal)_documentGridView.GetRowCellValue(e.RowHandle, _countColumn) != 0)
            {
                decimal totalSumm = (decimal)_documentGridView.GetRowCellValue(e.RowHandle, _totalSummColumn);
                e.Value = totalSumm / (decimal)_documentGridView.GetRowCellValue(e.RowHandle, _countColumn);
            }
            // Typing a code writes the matching drug's Id into the drug name column, which holds
            // the Id rather than a name; the code column itself stores nothing.
            if (e.Column == _codeColumn && e.IsSetData && e.Value != null)
            {
                List<DrugView> drugViews = (List<DrugView>)(_drugLookUpEdit.DataSource as BindingSource).DataSource;                
                foreach (DrugView drugView in drugViews)
                {
                    if (drugView.Code == e.Value.ToString())
                    {
                        _documentGridView.SetRowCellValue(e.RowHandle, _drugNameColumn, drugView.Id);
                        break;
                    }
                }
            }
            // Reverse of the step above: the displayed code is read back from the Id in the drug
            // name column, so code and drug stay in step.
            if (e.Column == _codeColumn && e.IsGetData && _documentGridView.GetRowCellValue(e.RowHandle, _drugNameColumn) != null)
            {
                List<DrugView> drugViews = (List<DrugView>)(_drugLookUpEdit.DataSource as BindingSource).DataSource;
                foreach (DrugView drugView in drugViews)
                {
                    if (drugView.Id == (int)_documentGridView.GetRowCellValue(e.RowHandle, _drugNameColumn))
                    {
                        e.Value = drugView.Code;
                        break;
                    }
                }
            }
            // This column is matched by its Name string rather than by a field reference.
            if (e.Column.Name == "_producerColumn" && e.IsGetData && _documentGridView.GetRowCellValue(e.RowHandle, _drugNameColumn) != null)
            {
                List<DrugView> drugViews = (List<DrugView>)(_drugLookUpEdit.DataSource as BindingSource).DataSource;
                foreach (DrugView drugView in drugViews)
                {
                    if (drugView.Id == (int)_documentGridView.GetRowCellValue(e.RowHandle, _drugNameColumn))
                    {
                        e.Value = drugView.Producer;
                        break;
                    }
                }
            }
        }

        public event EventHandler ValueChanged;

        /// <summary>
        /// Every failing check marks the row invalid. The count and sum messages are appended, so
        /// both can show together. Focus ends on the last failing column, the total sum when both
        /// fail.
        /// </summary>
        private void _documentGridView_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            InvoiceCWDrugItem item = (InvoiceCWDrugItem)e.Row;
            if (item.Count <= 0)
            {
                e.Valid = false;
                e.ErrorText += "Количество ЛС должно быть больше 0.\n";
                _documentGridView.FocusedColumn = _countColumn;
                _documentGridView.FocusedRowHandle = e.RowHandle;
            }
            if (item.SummTotal <= 0)
            {
                e.Valid = false;
                e.ErrorText += "Общая сумма должна быть больше 0.\n";
                _documentGridView.FocusedColumn = _totalSummColumn;
                _documentGridView.FocusedRowHandle = e.RowHandle;
            }
            // A row in the Active position state has its pending edits discarded, and its message
            // replaces any earlier text rather than adding to it.
            if (item.InvoicePositionState == (int)InvoicePositionState.Active)
            {
                e.Valid = false;
                _documentGridView.CancelUpdateCurrentRow();
                e.ErrorText = "Нельзя изменять данные позиции, т.к. по ней уже произведно движение товара. ";
            }
            // Raised on every validation, whether or not the row passed.
            if (ValueChanged != null)
            {
                ValueChanged(this, null);
            }
        }

        /// <summary>
        /// Fills the unbound code and certifying-organization columns of the banded view by
        /// matching on column names. The code comes from the document grid's drug name column for
        /// the same row handle, and the organization from the certificate Id in colCertificate.
        /// </summary>
        private void advBandedGridView1_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (e.Column.Name == "bandedGridColumn1" && e.IsGetData && _documentGridView.GetRowCellValue(e.RowHandle, _drugNameColumn) != null)
            {
                List<DrugView> drugViews = (List<DrugView>)(_drugLookUpEdit.DataSource as BindingSource).DataSource;
                foreach (DrugView drugView in drugViews)
                {
                    if (drugView.Id == (int)_documentGridView.GetRowCellValue(e.RowHandle, _drugNameColumn))
                    {
                        e.Value = drugView.Code;
                        break;
                    }
                }
            }
            if (e.Column.Name == "_organGridColumn" && e.IsGetData && advBandedGridView1.GetRowCellValue(e.RowHandle, colCertificate) != null)
            {
                List<CertificateView> certificateViews = (List<CertificateView>)_certificatesBindingSource.DataSource;               
                foreach (CertificateView certificateView in certificateViews)
                {
                    if (certificateView.Id == (int)advBandedGridView1.GetRowCellValue(e.RowHandle, colCertificate))
                    {
                        e.Value = certificateView.RegisterOrganizationName;
                        break;
                    }
                }
            }
        }

        public bool CanCertificate
        {
            set { _certificateTabPage.PageVisible = value; }
        }

        /// <summary>
        /// The journal's selection becomes the edit value only when _isSelectCertificate is true.
        /// Popup clears the flag each time the popup opens, so it stays false unless set again
        /// before the popup closes.
        /// </summary>
        private void _certificatePopupContainerEdit_QueryResultValue(object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e)
        {
            if (_isSelectCertificate)
                e.Value = ((CertificateView)_certificateJournal.GetSelected()).Id;
        }

        /// <summary>
        /// The edit value is a certificate Id, and the certificate Number is shown in its place.
        /// </summary>
        private void _certificatePopupContainerEdit_QueryDisplayText(object sender, DevExpress.XtraEditors.Controls.QueryDisplayTextEventArgs e)
        {
            if (e.EditValue != null)
            {
                List<CertificateView> certificateViews = (List<CertificateView>)_certificatesBindingSource.DataSource;
                foreach (CertificateView certificateView in certificateViews)
                {
                    if (certificateView.Id == (int)e.EditValue)
                    {
                        e.DisplayText = certificateView.Number;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Preselects in the journal the certificate the focused row already refers to, or clears
        /// the selection when the row has none.
        /// </summary>
        private void _certificatePopupContainerEdit_Popup(object sender, EventArgs e)
        {
            _isSelectCertificate = false;
            if (advBandedGridView1.GetFocusedRowCellValue(colCertificate) != null)
            {
                int certificateId = (int)advBandedGridView1.GetFocusedRowCellValue(colCertificate);
                List<CertificateView> certificateViews = (List<CertificateView>)_certificatesBindingSource.DataSource;
                foreach (CertificateView certificateView in certificateViews)
                {
                    if (certificateView.Id == certificateId)
                    {
                        _certificateJournal.SetSelected(certificateView);
                        break;
                    }
                }
            }
            else
            {
                _certificateJournal.SetSelected(null);
            }
        }

        public event EventHandler AddCertificate;

        private void _certificateJournal_AddNewJournalElement(object sender, EventArgs e)
        {
            if (AddCertificate != null)
            {
                AddCertificate(this, null);
            }
        }

        /// <summary>
        /// Numbers the new row by its position, assuming it is the last item in the list. When the
        /// list holds three items, the third gets Number 3, so numbering starts at 1.
        /// </summary>
        private void _documentGridView_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            InvoiceCWDrugItem item = ((InvoiceCWDrugItem)_documentDrugItemBindingSource.List[_documentDrugItemBindingSource.List.Count - 1]);
            item.Number = _documentDrugItemBindingSource.List.Count;
        }

        public bool EnablePrintButton
        {
            get
            {
                return _printButton.Enabled;
            }
            set
            {
                _printButton.Enabled = value;
            }
        }

        /// <summary>
        /// Rejects a byte value of 3 from the state lookup, so that state cannot be picked here.
        /// Values of any other type pass through unchecked.
        /// </summary>
        private void _drugStateLookUpEdit_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (e.NewValue is byte && (byte)e.NewValue == 3)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Despite its name, this setter only enables or disables the save button.
        /// </summary>
        public bool EnableWarehoudeDivision
        {
            set
            {
                _saveButton.Enabled = value;
            }
        }

        public event EventHandler Delete;
        
        /// <summary>
        /// Like the other buttons, deletion is left to whoever subscribes to Delete.
        /// </summary>
        private void _deleteButton_Click(object sender, EventArgs e)
        {
            if (Delete != null)
            {
                Delete(this, null);
            }
        }
    }
}
