/*
 * Lets the invoice grid pick a drug for each row from a popup list of drugs and exposes invoice
 * actions to subscribers of the view interface. Rows store a drug Id: the popup converts that Id
 * to a drug name for display and back to an Id when it closes. The filter box searches the popup
 * grid, and the popup reopens with the row's current drug selected. Choosing a drug copies its
 * producer into the row, and custom drawing switches which columns are editable. Two explicit
 * events carry the write-off menu and add-purchase button actions out of the control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.Drug.Directory;

namespace Client
{
    public partial class InvoicePanel : UserControl, IInvoiceView, IView
    {
        #region Обработчики событий
        
        /// <summary>
        /// Событие нажатия кнопки поиска следующего совпадения записи о лекарственном препарате 
        /// </summary>
        /// <param name="sender">Источник события</param>
        /// <param name="e">Информация о событии</param>
        private void _drugFilterTextEdit_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The search starts after the focused row and does not wrap; with no match the focus
            // stays where it is, so repeated presses step through the matches in order.
            int foundPosition = _drugNameDosagePackingGridView.FocusedRowHandle;

            if (foundPosition < 0)
            {
                foundPosition = 0;
            }

            if (!String.IsNullOrEmpty(_drugFilterTextEdit.Text))
            {
                for (int i = foundPosition + 1; i < _drugNameDosagePackingGridView.RowCount; i++)
                {
                    string value = _drugNameDosagePackingGridView.GetRowCellDisplayText(i, colName);

                    // The match is case-insensitive and uses the Name column's display text, so it
                    // finds a substring anywhere in the shown name, for example "aspirin" within
                    // "Aspirin Cardio".
                    if (!String.IsNullOrEmpty(value) && value.ToLower().Contains(_drugFilterTextEdit.Text.ToLower()))
                    {
                        _drugNameDosagePackingGridView.FocusedColumn = colName;
                        _drugNameDosagePackingGridView.FocusedRowHandle = i;
                        _drugNameDosagePackingGridView.MakeRowVisible(i, false);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Событие нажатия клавиши в поле фильтра лекарственных препаратов
        /// </summary>
        /// <param name="sender">Источник события</param>
        /// <param name="e">Информация о событии</param>
        private void _drugFilterTextEdit_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter reuses the next-match search; passing nulls works because that handler
                // reads neither argument.
                _drugFilterTextEdit_Properties_ButtonClick(null, null);
            }
        }

        /// <summary>
        /// Событие изменения значения в поле фильтра лекарственных препаратов
        /// </summary>
        /// <param name="sender">Источник события</param>
        /// <param name="e">Информация о событии</param>
        private void _drugFilterTextEdit_TextChanged(object sender, EventArgs e)
        {
            // Each edit searches again from row 0 and focuses the first match, so typing jumps to
            // the earliest hit and Enter then moves to later ones; emptying the box leaves the
            // focus unchanged.
            if (!String.IsNullOrEmpty(_drugFilterTextEdit.Text))
            {
                for (int i = 0; i < _drugNameDosagePackingGridView.RowCount; i++)
                {
                    string value = _drugNameDosagePackingGridView.GetRowCellDisplayText(i, colName);

                    if (!String.IsNullOrEmpty(value) && value.ToLower().Contains(_drugFilterTextEdit.Text.ToLower()))
                    {
                        _drugNameDosagePackingGridView.FocusedColumn = colName;
                        _drugNameDosagePackingGridView.FocusedRowHandle = i;
                        _drugNameDosagePackingGridView.MakeRowVisible(i, false);
                        return;
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Событие изменения значения ячейки
        /// </summary>
        /// <param name="sender">Источник события</param>
        /// <param name="e">Информация о событии</param>
        private void _documentGridView_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Only a change of drug triggers this, and it copies the chosen drug's ProducerId into
            // the producer cell so the row starts with that producer.
            if (e.Column == _drugNameColumn)
            {
                List<DrugView> drugs = (List<DrugView>)_drugsBindingSource.DataSource;
                foreach (var drug in drugs)
                {
                    // The cell value is read with "as int?", so a value that is not an int becomes
                    // null and matches no drug; the loop stops at the first Id match.
                    if (drug.Id == _documentGridView.GetRowCellValue(e.RowHandle, _drugNameColumn) as int?)
                    {
                        _documentGridView.SetRowCellValue(e.RowHandle, _producerColumn, drug.ProducerId);                        
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Событие запроса отображаемого значения в элементе управления
        /// </summary>
        /// <param name="sender">Источник события</param>
        /// <param name="e">Информация о событии</param>
        private void _drugViewPopupContainerEdit_QueryDisplayText(object sender, QueryDisplayTextEventArgs e)
        {
            // The editor stores a drug Id, and this turns it into the drug's name by comparing
            // string forms. The loop has no break, so the last matching drug wins, and an Id with
            // no match keeps the text the editor supplied.
            if (e.EditValue != null)
            {
                List<DrugView> drugs = (List<DrugView>)_drugsBindingSource.List;
                foreach (var drug in drugs)
                {
                    if (drug.Id.ToString() == e.EditValue.ToString())
                    {
                        e.DisplayText = drug.Name;
                    }
                }
            }
            else
            {
                e.DisplayText = "";
            }
        }

        /// <summary>
        /// Событие запроса значения элемента управления
        /// </summary>
        /// <param name="sender">Источник события</param>
        /// <param name="e">Информация о событии</param>
        private void _drugViewPopupContainerEdit_QueryResultValue(object sender, QueryResultValueEventArgs e)
        {
            // The focused popup row's Id is written back only when _drugSelected is set; otherwise
            // e.Value is left as it is and the cell keeps its old value.
            if (_drugSelected)
            {
                e.Value = ((DrugView)_drugNameDosagePackingGridView.GetFocusedRow()).Id;
            }
        }

        /// <summary>
        /// Событие запроса значения для всплывающего окна
        /// </summary>
        /// <param name="sender">Источник события</param>
        /// <param name="e">Информация о событии</param>
        private void _drugViewPopupContainerEdit_QueryPopUp(object sender, CancelEventArgs e)
        {
            // Clearing the filter raises TextChanged with empty text, which runs no search, so the
            // popup opens with a blank filter and the caret in it.
            _drugFilterTextEdit.Text = String.Empty;
            _drugFilterTextEdit.Focus();

            var currPurchase = (InvoiceCWDrugItem)_documentGridView.GetRow(_documentGridView.FocusedRowHandle);

            // The flag is reset before any early return, so each popup starts with no selection to
            // commit.
            _drugSelected = false;

            if (currPurchase == null || currPurchase.DrugId == null) return;

            var drugs = (List<DrugView>)_drugsBindingSource.List;
            // Selects the row drug in the popup list by finding its index with Equals and moving
            // the binding source there. Rows with no drug, and drugs not found in the list, return
            // before the position is set.
            _drugsBindingSource.Position = -1;
            foreach (DrugView drug in drugs)
            {
                if (drug.Id == currPurchase.DrugId.Value)
                {
                    if (_drugsBindingSource.Current == null) return;
                    int drugObjectIndex = -1;
                    int count = 0;
                    foreach (var row in _drugsBindingSource.List)
                    {
                        if (row.Equals(drug))
                        {
                            drugObjectIndex = count;
                            break;
                        }
                        count++;
                    }
                    if (drugObjectIndex < 0) return; //not found
                    _drugsBindingSource.Position = drugObjectIndex;                    
                    break;
                }

                // This runs only for drugs that came before the match and scrolls the popup grid
                // to the row handle of the current binding position when it is not negative.
                if (_drugsBindingSource.Position >= 0)
                {
                    _drugNameDosagePackingGridView.MakeRowVisible(_drugNameDosagePackingGridView.GetRowHandle(_drugsBindingSource.Position), true);
                }
            }
        }

        #region IInvoiceView Members

        /// <summary>
        /// Backing delegates for the explicit events below: gt holds WriteOffClick handlers and gu
        /// holds AddPurchase handlers.
        /// </summary>
        private EventHandler gt;
        private EventHandler gu;

        public event EventHandler WriteOffClick
        {
            add { gt += value; }
            remove { gt -= value; }
        }

        /// <summary>
        /// Showing the actions menu raises WriteOffClick with the menu's own sender and
        /// CancelEventArgs, so a handler that casts the arguments can cancel the popup.
        /// </summary>
        private void _actionsPopupMenu_BeforePopup(object sender, CancelEventArgs e)
        {
            if (gt != null) gt(sender, e);
        }

        #endregion

        private void dropDownButton1_Click(object sender, EventArgs e)
        {
            // A plain click on the drop-down button opens its menu as well, not just a click on
            // the arrow.
            this.dropDownButton1.ShowDropDown();
        }

        /// <summary>
        /// Editability is set on whole columns while the focused row's cells are drawn, so it
        /// follows the focused row. Negative handles (group and special rows) and unfocused rows
        /// change nothing.
        /// </summary>
        private void _documentGridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.RowHandle < 0) return;

            if (e.RowHandle == _documentGridView.FocusedRowHandle)
            {
                InvoiceCWDrugItem position = (InvoiceCWDrugItem)_documentGridView.GetRow(e.RowHandle);
                // For an Active position only date, series, producer, price and total stay
                // editable, and drug name and code are editable only for positions in
                // _editableActivePositions. Positions in any other state leave every column
                // editable.
                if (position.InvoicePositionState == (int)InvoicePositionState.Active)
                {
                    if (e.Column == _effectiveDateColumn
                        || e.Column == _seriesColumn
                        || e.Column == _producerColumn
                        || e.Column == _priceColumn
                        || e.Column == _totalSummColumn
                        || (_editableActivePositions.Contains(position) && (e.Column == _drugNameColumn || e.Column == _codeColumn))
                        )
                    {
                        e.Column.OptionsColumn.ReadOnly = false;
                    }
                    else
                    {
                        e.Column.OptionsColumn.ReadOnly = true;
                    }
                }
                else
                {
                    e.Column.OptionsColumn.ReadOnly = false;
                }
            }
        }

        #region IInvoiceView Members

        public event EventHandler AddPurchase
        {
            add { gu += value; }
            remove { gu -= value; }
        }

        #endregion

        private void _purchaseLookUpEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Only the button of kind Up raises AddPurchase, with this control as sender; the
            // lookup's other buttons keep their default behaviour.
            if (e.Button.Kind == ButtonPredefines.Up)
            {
                if (gu != null)
                    gu(this, EventArgs.Empty);
            }
        }
        #region IInvoiceView Members

        /// <summary>
        /// Write-only, so callers can set the selected purchase but cannot read it back through
        /// this view.
        /// </summary>
        public int PurchaseEditValue
        {
            set { _purchaseLookUpEdit.EditValue = value; }
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer-created components container before the base control disposes
            // itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
