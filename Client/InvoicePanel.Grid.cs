/*
 * Drives the invoice line grid and its side panels. One unbound-column handler works out the net
 * sum, the price and the count columns by reading and writing the InvoiceCWDrugItem objects in
 * _documentDrugItemBindingSource. Which way price and total sum are derived depends on
 * _prevColumnEdit, which CustomRowCellEditForEditing records whenever one of those two columns is
 * edited. A second handler fills the banded view's certificate columns by finding a
 * CertificateView by id. The certificate popup runs in order: Popup clears _isSelectCertificate, a
 * double click sets it and closes the popup, and QueryResultValue then returns the chosen Id. The
 * remaining members raise events for subscribers, switch controls on or off, or split one invoice
 * line into several.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;

namespace Client
{
    public partial class InvoicePanel : UserControl, IInvoiceView
    {
        #region Рассчет суммы и цены в гридвью

        /// <summary>
        /// One handler serves every unbound column by comparing e.Column. A get request fills
        /// e.Value, and a set request writes the edited value back into the item at
        /// e.ListSourceRowIndex of the binding source.
        /// </summary>
        private void _documentGridView_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (e.Column == _summColumn)
            {
                if (e.IsGetData)
                {
                    // The net sum is the total sum with VAT taken out, total / (1 + vat/100). For
                    // example, a total of 118 at 18 gives 118 / 1.18 = 100. If either cell is
                    // null, e.Value is not set. Both cells must hold boxed decimals for the casts
                    // to work.
                    if (_documentGridView.GetRowCellValue(e.RowHandle, _totalSummColumn) != null && _documentGridView.GetRowCellValue(e.RowHandle, _vatColumn) != null)
                        e.Value = (decimal)_documentGridView.GetRowCellValue(e.RowHandle, _totalSummColumn) / (1 + ((decimal)_documentGridView.GetRowCellValue(e.RowHandle, _vatColumn) / 100));
                }
            }

            if (e.Column == _priceColumn)
            {
                if (e.IsGetData)
                {
                    // The `as` test means rows that are not InvoiceCWDrugItem get no price value.
                    if ((_documentDrugItemBindingSource.List[e.ListSourceRowIndex] as InvoiceCWDrugItem) != null)
                    {
                        InvoiceCWDrugItem invoiceCWDrugItem = (InvoiceCWDrugItem)_documentDrugItemBindingSource.List[e.ListSourceRowIndex];
                        // When price was the last of price and total to be edited, price drives
                        // the sum. With price 10, count 3 and a stored sum of 25, the sum is reset
                        // to 30 and 10 is shown. This getter changes the item as a side effect of
                        // displaying it.
                        if (_prevColumnEdit == _priceColumn && invoiceCWDrugItem.SummTotal != invoiceCWDrugItem.DrugPrice * invoiceCWDrugItem.CountByDocument)
                        {
                            invoiceCWDrugItem.SummTotal = invoiceCWDrugItem.DrugPrice * invoiceCWDrugItem.CountByDocument;
                            e.Value = invoiceCWDrugItem.DrugPrice;
                        }
                        else if (_prevColumnEdit != _priceColumn && (invoiceCWDrugItem.SummTotal != 0) && (invoiceCWDrugItem.CountByDocument != 0))
                        {
                            // When the total was edited last, or neither has been edited yet, and
                            // both sum and count are nonzero, the price is derived from the sum.
                            // For example, sum 30 and count 4 give a price of 7.5, which is stored
                            // back into DrugPrice. The nonzero count test guards the division.
                            decimal cwithNDS = invoiceCWDrugItem.SummTotal / (1 + (invoiceCWDrugItem.Vat / 100));
                            if (cwithNDS != 0)
                            {
                                e.Value = invoiceCWDrugItem.SummTotal / invoiceCWDrugItem.CountByDocument;
                                invoiceCWDrugItem.DrugPrice = (decimal)e.Value;
                            }
                            else
                            {
                                // In this branch the stored price is kept and the sum is rebuilt
                                // from price × count.
                                e.Value = invoiceCWDrugItem.DrugPrice;
                                invoiceCWDrugItem.SummTotal = invoiceCWDrugItem.DrugPrice * invoiceCWDrugItem.CountByDocument;
                            }
                        }
                        else
                            e.Value = invoiceCWDrugItem.DrugPrice;


                    }
                }
                else
                {
                    // On a price edit the new price is stored first. The sum is then recomputed as
                    // count × price, using CountByDocument from the item. The count cell is only
                    // checked for null.
                    if (e.IsSetData)
                    {

                        ((InvoiceCWDrugItem)_documentDrugItemBindingSource.List[e.ListSourceRowIndex]).DrugPrice = (decimal)e.Value;

                        // If the count cell is null, only the price changes and the old SummTotal
                        // stays as it was.
                        if (_documentGridView.GetRowCellValue(e.RowHandle, _countColumn2) != null)
                        {
                            decimal count = ((InvoiceCWDrugItem)_documentDrugItemBindingSource.List[e.ListSourceRowIndex]).CountByDocument;
                            decimal price = (decimal)e.Value;
                            ((InvoiceCWDrugItem)_documentDrugItemBindingSource.List[e.ListSourceRowIndex]).SummTotal = count * price;
                        }
                    }
                }
            }

            // The count columns all follow one pattern. An edited value goes through
            // GetCountWithParts with the source row index before it is stored. Reading returns the
            // stored field unchanged.
            if (e.Column == _countColumn)
            {
                if (e.IsSetData)
                {
                    // The result of GetCountWithParts, not the raw entry, becomes CountByDocument.
                    decimal countWithPart = GetCountWithParts((decimal)e.Value,e.ListSourceRowIndex);
                    ((InvoiceCWDrugItem)_documentDrugItemBindingSource.List[e.ListSourceRowIndex]).CountByDocument =
                        countWithPart;
                }
                else
                    if (e.IsGetData)
                    {
                        decimal count=((InvoiceCWDrugItem) _documentDrugItemBindingSource.List[e.ListSourceRowIndex]).
                            CountByDocument;
                        e.Value = count;
                    }
            }

            // The break count uses the same set/get pattern, backed by BreakCount.
            if (e.Column == _breakCountGridColumn)
            {
                if (e.IsSetData)
                {
                    decimal countWithPart = GetCountWithParts((decimal) e.Value, e.ListSourceRowIndex);
                    ((InvoiceCWDrugItem) _documentDrugItemBindingSource.List[e.ListSourceRowIndex]).BreakCount =
                        countWithPart;
                }
                else
                    if (e.IsGetData)
                    {
                        decimal count=((InvoiceCWDrugItem) _documentDrugItemBindingSource.List[e.ListSourceRowIndex]).
                            BreakCount;
                        e.Value = count;
                    }
            }

            // The analysis count uses the same pattern, backed by AnalysisCount.
            if (e.Column == _analysisCountGridColumn)
            {
                if (e.IsSetData)
                {
                    decimal countWithPart = GetCountWithParts((decimal)e.Value,e.ListSourceRowIndex);
                    ((InvoiceCWDrugItem)_documentDrugItemBindingSource.List[e.ListSourceRowIndex]).AnalysisCount =
                        countWithPart ;
                }
                else
                    if (e.IsGetData)
                    {
                        decimal count=((InvoiceCWDrugItem) _documentDrugItemBindingSource.List[e.ListSourceRowIndex]).
                            AnalysisCount;
                        e.Value = count;
                    }

            }
           
            // The other write-off count uses the same pattern, backed by OtherWriteOffCount.
            if (e.Column == _otherWriteOffCountGridColumn)
            {
                if (e.IsSetData)
                {
                    decimal countWithPart = GetCountWithParts((decimal)e.Value,e.ListSourceRowIndex);
                    ((InvoiceCWDrugItem)_documentDrugItemBindingSource.List[e.ListSourceRowIndex]).OtherWriteOffCount =
                        countWithPart;
                }
                else 
                    if (e.IsGetData)
                    {
                        decimal count=((InvoiceCWDrugItem) _documentDrugItemBindingSource.List[e.ListSourceRowIndex]).
                            OtherWriteOffCount;
                        e.Value = count;
                    }
            }

            // Surplus and deficit counts use the same pattern, backed by SurplusCount and
            // DeficitCount.
            if (e.Column == colSurplusCount)
            {
                if (e.IsSetData)
                {
                    decimal countWithPart = GetCountWithParts((decimal) e.Value, e.ListSourceRowIndex);
                    ((InvoiceCWDrugItem) _documentDrugItemBindingSource.List[e.ListSourceRowIndex])
                        .SurplusCount = countWithPart;
                }
                else
                    if (e.IsGetData)
                    {
                        decimal count=((InvoiceCWDrugItem) _documentDrugItemBindingSource.List[e.ListSourceRowIndex]).
                            SurplusCount;
                        e.Value = count;
                    }
            }
            if (e.Column == colDeficitCount)
            {
                if (e.IsSetData)
                {
                    decimal countWithPart = GetCountWithParts((decimal) e.Value, e.ListSourceRowIndex);
                    ((InvoiceCWDrugItem) _documentDrugItemBindingSource.List[e.ListSourceRowIndex])
                        .DeficitCount = countWithPart ;
                }
                else
                    if (e.IsGetData)
                    {
                        decimal count=((InvoiceCWDrugItem) _documentDrugItemBindingSource.List[e.ListSourceRowIndex]).
                            DeficitCount;
                        e.Value = count;
                    }
            }


            // Typing a drug code searches the rows of _drugNameDosagePackingGridView in turn,
            // comparing each Code with e.Value.ToString(). The first match sets the drug name cell
            // to that drug's Id. If nothing matches, the drug is left as it was.
            if (e.Column == _codeColumn && e.IsSetData && e.Value != null)
            {
                for (int i = 0; i < _drugNameDosagePackingGridView.RowCount; i++)
                {
                    DrugView view = (DrugView)_drugNameDosagePackingGridView.GetRow(i);
                    if (view.Code == e.Value.ToString())
                    {
                        _documentGridView.SetRowCellValue(e.RowHandle, _drugNameColumn, view.Id);
                        break;
                    }
                }
            }
            // The reverse lookup shows the code of the row's drug id. It only runs when the drug
            // cell is non-null and _drugsBindingSource holds a List<DrugView>. Otherwise e.Value
            // stays unset.
            if (e.Column == _codeColumn && e.IsGetData)
            {
                if (_documentGridView.GetRowCellValue(e.RowHandle, _drugNameColumn) != null)
                    if (_drugsBindingSource.DataSource is List<DrugView>)
                    {
                        List<DrugView> mas = (List<DrugView>)_drugsBindingSource.DataSource;
                        foreach (DrugView v in mas)
                        {
                            if (v.Id == (int)_documentGridView.GetRowCellValue(e.RowHandle, _drugNameColumn))
                            {
                                e.Value = v.Code;
                                break;
                            }
                        }
                    }
            }

        }

        /// <summary>
        /// ValueChanged fires with null event args every time a row is validated. The break-up
        /// handler below also raises it.
        /// </summary>
        public event EventHandler ValueChanged;
        private void _documentGridView_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            // Subscribers are told after every row validation, not only when a value differs.
            if (ValueChanged != null) ValueChanged(this, null);
        }



        #endregion

        /// <summary>
        /// Unbound columns of advBandedGridView1 are chosen by their Name string, so renaming a
        /// column in the designer would stop its data.
        /// </summary>
        void advBandedGridView1_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            // The code column reads the drug id from _documentGridView at the same e.RowHandle,
            // not from advBandedGridView1. It then looks the code up as the main grid does.
            if (e.Column.Name == "bandedGridColumn1")
            {
                if (e.IsGetData)
                {
                    if (_documentGridView.GetRowCellValue(e.RowHandle, _drugNameColumn) != null)
                        if (_drugsBindingSource.DataSource is List<DrugView>)
                        {
                            List<DrugView> mas = (List<DrugView>)_drugsBindingSource.DataSource;
                            foreach (DrugView v in mas)
                            {
                                if (v.Id == (int)_documentGridView.GetRowCellValue(e.RowHandle, _drugNameColumn))
                                {
                                    e.Value = v.Code;
                                    break;
                                }
                            }
                        }
                }
            }
            else
            {
                // Each certificate column finds the CertificateView whose Id equals the row's
                // colCertificate value and shows one field from it. This branch shows the
                // registering organization name, and the branches below show the start date, the
                // finish date and the declarator id. The direct cast needs the data source to be a
                // List<CertificateView>.
                if (e.Column.Name == "_organGridColumn")
                {
                    if (e.IsGetData)
                    {
                        if (advBandedGridView1.GetRowCellValue(e.RowHandle, colCertificate) != null)
                        {
                            List<CertificateView> mas = (List<CertificateView>)_certificatesBindingSource.DataSource;
                            foreach (CertificateView v in mas)
                            {
                                if (v.Id == (int)advBandedGridView1.GetRowCellValue(e.RowHandle, colCertificate))
                                {
                                    e.Value = v.RegisterOrganizationName;
                                    break;
                                }
                            }
                        }
                    }

                }
                else
                {
                    if (e.Column.Name == "_certificateStartDate")
                    {
                        if (e.IsGetData)
                        {
                            if (advBandedGridView1.GetRowCellValue(e.RowHandle, colCertificate) != null)
                            {
                                List<CertificateView> mas = (List<CertificateView>)_certificatesBindingSource.DataSource;
                                foreach (CertificateView v in mas)
                                {
                                    if (v.Id == (int)advBandedGridView1.GetRowCellValue(e.RowHandle, colCertificate))
                                    {
                                        e.Value = v.StartDate;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        if (e.Column.Name == "_certificateFinishDate")
                        {
                            if (e.IsGetData)
                            {
                                if (advBandedGridView1.GetRowCellValue(e.RowHandle, colCertificate) != null)
                                {
                                    List<CertificateView> mas = (List<CertificateView>)_certificatesBindingSource.DataSource;
                                    foreach (CertificateView v in mas)
                                    {
                                        if (v.Id == (int)advBandedGridView1.GetRowCellValue(e.RowHandle, colCertificate))
                                        {
                                            e.Value = v.FinishDate;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (e.Column.Name == "_declarator")
                            {
                                if (e.IsGetData)
                                {
                                    if (advBandedGridView1.GetRowCellValue(e.RowHandle, colCertificate) != null)
                                    {
                                        List<CertificateView> mas = (List<CertificateView>)_certificatesBindingSource.DataSource;
                                        foreach (CertificateView v in mas)
                                        {
                                            if (v.Id == (int)advBandedGridView1.GetRowCellValue(e.RowHandle, colCertificate))
                                            {
                                                e.Value = v.DeclaratorId;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        #region Сертификаты
        /// <summary>
        /// Setting this shows or hides the certificates tab. There is no getter.
        /// </summary>
        public bool CanCertificate
        {
            set { _certificateTabPage.PageVisible = value; }
        }

        /// <summary>
        /// A journal selection becomes the editor value only after a double click has confirmed it.
        /// Closing the popup any other way leaves e.Value untouched, so the previous certificate
        /// stays.
        /// </summary>
        private void _certificatePopupContainerEdit_QueryResultValue(object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e)
        {
            if (_isSelectCertificate)
                e.Value = ((CertificateView)_certificateJournal.GetSelected()).Id;
        }

        /// <summary>
        /// The certificate id is shown as its Number by a linear search of the certificates list. A
        /// null value leaves the default display text.
        /// </summary>
        private void _certificatePopupContainerEdit_QueryDisplayText(object sender, DevExpress.XtraEditors.Controls.QueryDisplayTextEventArgs e)
        {
            if (e.EditValue != null)
            {
                List<CertificateView> mas = (List<CertificateView>)_certificatesBindingSource.DataSource;
                foreach (CertificateView v in mas)
                {
                    if (v.Id == (int)e.EditValue)
                    {
                        e.DisplayText = v.Number;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Двойной щелчок по сертификату выбирает его для позиции и закрывает окно.
        /// </summary>
        private void _certificateJournal_JournalDoubleClick(object sender, EventArgs e)
        {
            // The flag is set only when the journal has a selected row. Closing the popup then
            // triggers QueryResultValue, which reads the flag.
            _isSelectCertificate = _certificateJournal.GetSelected() != null;
            popupContainerControl1.OwnerEdit.ClosePopup();
        }

        /// <summary>
        /// Clearing the flag on every open stops a leftover selection from being applied. The
        /// journal is set to the focused row's current certificate, or to no selection when the
        /// cell is null.
        /// </summary>
        private void _certificatePopupContainerEdit_Popup(object sender, EventArgs e)
        {
            _isSelectCertificate = false;
            if (advBandedGridView1.GetFocusedRowCellValue(colCertificate) != null)
            {
                int val = (int)advBandedGridView1.GetFocusedRowCellValue(colCertificate);

                List<CertificateView> mas = (List<CertificateView>)_certificatesBindingSource.DataSource;
                foreach (CertificateView v in mas)
                {
                    if (v.Id == val)
                    {
                        _certificateJournal.SetSelected(v);
                        break;
                    }
                }
            }
            else
                _certificateJournal.SetSelected(null);
        }

        /// <summary>
        /// The certificate number for a new entry comes from the journal's active filter on column
        /// index 1. The filter string is split on spaces and the token after "Like" is taken, with
        /// two characters cut from each end. For example, "'%123%'" (length 7) becomes Substring(2,
        /// 3) = "123". With no filter or no Like token, the number stays empty.
        /// </summary>
        private void _certificateJournal_AddNewJournalElement(object sender, EventArgs e)
        {
            string number = string.Empty;
            char[] separator = new char[]{' '};
            ViewColumnFilterInfo viewColumnFilterInfo = _certificateJournal.JournalGridView.ActiveFilter[_certificateJournal.JournalGridView.Columns[1]];
            if (viewColumnFilterInfo != null)
            {
                string[] splits = viewColumnFilterInfo.Filter.FilterString.Split(separator);
                for (int i = 0; i < splits.Length; i++)
                {
                    if (splits[i].Equals("Like"))
                    {
                        number = splits[i + 1].Substring(2, splits[i + 1].Length - 4);
                        break;
                    }
                }
            }
        
            // The _addCertificate delegate is called only when it is assigned, and it receives the
            // extracted number.
            if (_addCertificate != null)
                _addCertificate(new AddCertificateEventArgs(number));
        }

        #endregion

        #region Новая строчка документа целиком
        /// <summary>
        /// The newly added row is taken to be the last item in the list. It gets Number equal to
        /// the list count, a 1-based position, and is marked as an invoice element.
        /// </summary>
        private void _documentGridView_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            ((InvoiceCWDrugItem)_documentDrugItemBindingSource.List[_documentDrugItemBindingSource.List.Count - 1]).
                                Number = _documentDrugItemBindingSource.List.Count;
            ((InvoiceCWDrugItem)_documentDrugItemBindingSource.List[_documentDrugItemBindingSource.List.Count - 1]).
                                IsInvoiceElement = true;
        }

        #endregion

        #region Кнопка печати
        /// <summary>
        /// The print button's enabled state is read and written straight through.
        /// </summary>
        public bool EnablePrintButton
        {
            get { return _printButton.Enabled; }
            set { _printButton.Enabled = value; }
        }
        #endregion

        #region Блокировка списанных препаратов

        /// <summary>
        /// A drug state change to the byte value 3 is cancelled. Any other value, including
        /// non-byte values, goes through.
        /// </summary>
        private void _drugStateLookUpEdit_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (e.NewValue is byte && (byte)e.NewValue == 3)
                e.Cancel = true;
        }

        #endregion

        #region Бюджетность

        /// <summary>
        /// BudgetChanged fires with null args whenever the budget lookup value changes, including
        /// when the Budget setter assigns a value.
        /// </summary>
        public event EventHandler BudgetChanged;
        private void _budgetLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (BudgetChanged != null)
                BudgetChanged(this, null);
        }

        /// <summary>
        /// Returns null when the editor holds null or DBNull. Otherwise the value is unboxed as
        /// byte, so it must be stored as a byte. The setter assigns the nullable value directly.
        /// </summary>
        public byte? Budget
        {
            get
                {
                    if ((_budgetLookUpEdit.EditValue != DBNull.Value) && (_budgetLookUpEdit.EditValue != null))
                        return (byte)_budgetLookUpEdit.EditValue;
                    else
                        return null;
                }
            set {_budgetLookUpEdit.EditValue = value;}
        }

        #endregion

        #region Расчитать сумму цена
        /// <summary>
        /// Для расчета суммы и НДС. Если редактируется цена, рассчитываетсяь сумма,
        /// Если редактируется сумма, рассчитывается цена.  
        /// Запоминается текущая колонка редактирования.
        /// </summary>
        private void _documentGridView_CustomRowCellEditForEditing(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            // Only the price and total columns update _prevColumnEdit. Editing any other column
            // keeps the last mode, so the price getter goes on deriving in the same direction.
            if (e.Column == _priceColumn || e.Column == _totalSummColumn)
                _prevColumnEdit = e.Column;
            // For plain text editors, the grid's focus is moved to the cell being edited.
            if (e.RepositoryItem.GetType() == typeof(RepositoryItemTextEdit))
            {
                _documentGridView.FocusedColumn = e.Column;
                _documentGridView.FocusedRowHandle = e.RowHandle;
            }
        }

        #endregion

        #region Списание препарата

        #region Режим списания препарата

        /// <summary>
        /// Having the EditDeduction action only allows enabling. Passing false never disables the
        /// drop-down button, and a user without the action leaves it unchanged.
        /// </summary>
        public bool CanDeduct
        {
            set
            {
                if (User.Instance.Actions.Contains(ActionCode.EditDeduction))
                    if (value)
                        dropDownButton1.Enabled = value; 
            }
        }

        /// <summary>
        /// The three write-off switches turn on or off the items at positions 0, 1 and 2 of
        /// _actionMenuBarManager.Items. Reordering those items would change which switch controls
        /// which item.
        /// </summary>
        public bool CanWriteOffBreak
        {
            set { _actionMenuBarManager.Items[0].Enabled = value; }
        }

        public bool CanWriteOffAnalysis
        {
            set { _actionMenuBarManager.Items[1].Enabled = value; }
        }

        public bool CanWriteOffOtherReason
        {
            set { _actionMenuBarManager.Items[2].Enabled = value; }
        }
        #endregion

        #region Кнопка Списать повреждение

        /// <summary>
        /// Each write-off menu item raises its own event with null args, and only when a subscriber
        /// exists.
        /// </summary>
        public event EventHandler DeductBreak;
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (DeductBreak != null)
            {
                DeductBreak(this, null);
            }
    }
        #endregion

        #region Кнопка Списать анализ

        public event EventHandler DeductAnalysis;
        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (DeductAnalysis != null)
            {
                DeductAnalysis(this, null);
            }
        }
        #endregion

        #region Кнопка Другая причина
        public event EventHandler DeductOtherReason;
        private void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (DeductOtherReason != null)
            {
                DeductOtherReason(this, null);
            }
        }
        #endregion

        #endregion

        #region Блокировка столбцов накдадных состояния

        /// <summary>
        /// On rows whose InvoicePositionState is 3, editing any column outside the listed quantity,
        /// price, VAT and effective-date columns cancels the update and drops the focused row's
        /// pending edits. Rows in any other state, or no focused row, are not affected.
        /// </summary>
        private void _documentGridView_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column != _countColumn2 &&
                e.Column != _priceColumn &&
                e.Column != _totalSummColumn &&
                e.Column != _vatColumn &&
                e.Column != colSurplusCount &&
                e.Column != colDeficitCount &&
                e.Column != _otherWriteOffCountGridColumn &&
                e.Column != _analysisCountGridColumn &&
                e.Column != _breakCountGridColumn &&
                e.Column != _effectiveDateColumn && _documentGridView.GetFocusedRow() != null &&
                ((InvoiceCWDrugItem) _documentGridView.GetFocusedRow()).InvoicePositionState == 3)
            {
                _documentGridView.CancelUpdateCurrentRow();
            }

        }

        #endregion

        #region Перейти в журнал сертификатов

        /// <summary>
        /// The selected certificate itself is passed as the event sender, with null args. Nothing
        /// fires when no certificate is selected.
        /// </summary>
        public event EventHandler ViewCertificate;
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            if (_certificateJournal.GetSelected() != null)
            {
                if (ViewCertificate != null)
                {
                    ViewCertificate(_certificateJournal.GetSelected(), null);
                }
            }
        }

        #endregion

        #region Разбить позицию по текущему препарату

        /// <summary>
        /// Splits the focused line into the lines returned by BreakUpForm. A line in state 3 is
        /// refused with a message and left unchanged.
        /// </summary>
        private void _breakUpCurentPositionButton_Click(object sender, EventArgs e)
        {
            object obj = _documentGridView.GetFocusedRow();
            if(obj!=null)
            {
                InvoiceCWDrugItem drug = (InvoiceCWDrugItem) obj;
                if (drug.InvoicePositionState == 3)
                {
                    MessageBox.Show(
                        "Нельзя изменять данные позиции, т.к. по ней уже произведно движение товара.",
                        "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    string drugName = _documentGridView.GetDisplayTextByColumnValue(_drugNameColumn, drug.DrugId);
                    BreakUpForm breakUpForm = new BreakUpForm(drug, drugName);
                    if (breakUpForm.ShowDialog(this) == DialogResult.OK)
                    {
                        List<InvoiceCWDrugItem> newDrugs = breakUpForm.Drugs;
                        var list = ((List<InvoiceCWDrugItem>)_documentDrugItemBindingSource.DataSource);
                        for (int i = 0; i < list.Count; i++)
                        {
                            InvoiceCWDrugItem drg = list[i];
                            // The matching item is found with Equals and replaced by the new items
                            // in their order. For [A,B,C] split at B into [X,Y,Z], list[1] becomes
                            // Z, then Y and then X are inserted at 1, giving [A,X,Y,Z,C].
                            if (drg.Equals(drug))
                            {
                                for (int j = newDrugs.Count - 1; j >= 0; j--)
                                {
                                    if (j == newDrugs.Count - 1)
                                    {
                                        list[i] = newDrugs[j];
                                    }
                                    else
                                    {
                                        list.Insert(i, newDrugs[j]);
                                    }
                                    // ValueChanged is raised once for each new item, not once per
                                    // split.
                                    if (ValueChanged != null) ValueChanged(this, null);
                                }
                                // Moving i past the inserted items keeps the loop from comparing
                                // them against the original. In the example, i goes from 1 to 3
                                // and the loop then continues at C.
                                i += newDrugs.Count - 1;
                            }
                        }
                        
                        // Every line is renumbered from 1 so Number stays sequential after the
                        // inserts.
                        for (int i = 0; i < list.Count; i++)
                        {
                            InvoiceCWDrugItem drg = list[i];
                            drg.Number = i+1;
                        }
                        // The binding source is a plain List that does not report changes, so the
                        // bindings are reset to make the grid show the rebuilt list.
                        _documentDrugItemBindingSource.ResetBindings(true);
                       }
                }
            }
        }
        #endregion

        #region Закупка

        /// <summary>
        /// The purchase is set straight into the lookup editor. There is no getter.
        /// </summary>
        public object Purchase
        {
            set { _purchaseLookUpEdit.EditValue = value; }
        }

        public event EventHandler PurchaseViewChanged;
        /// <summary>
        /// The selected purchase value is passed as the event sender, followed by the original
        /// event args.
        /// </summary>
        private void lookUpEdit4_EditValueChanged(object sender, EventArgs e)
        {
            if (PurchaseViewChanged != null)
                PurchaseViewChanged(_purchaseLookUpEdit.EditValue,e);
        }

        #endregion
    }
}
