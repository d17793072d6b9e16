/*
 * Displays and edits one write-off document: header editors are bound to the invoice binding
 * source, and a banded grid shows its WriteOffPositions list. Buttons do no work themselves; they
 * only raise Saving, Closing, Print and DeleteDocument for whoever subscribes. The designer makes
 * the date, reason, comment and count fields read-only and disables saving; the constructor
 * unlocks them for users with EditDeduction, and WriteOff can lock or unlock them again later. The
 * code, count, sum and producer columns are unbound and computed in CustomUnboundColumnData from
 * the drug list, which must be set on DrugsBindingSource as a List<DrugView> first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.ConstRefs;
using GALBERIX.DorroDex.Entities.Documents.WriteOff;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.Organizations;

namespace Client
{
    public partial class WriteOffInvoicePanel : UserControl, IWriteOffInvoiceView, IView
    {
        /// <summary>
        /// Set in FocusedColumnChanged to the newly focused column's header appearance. Its fore
        /// colour is read before that column turns black, so the previous column gets back the
        /// colour it had before.
        /// </summary>
        private DevExpress.Utils.AppearanceObject _oldColumnStyle;

        public WriteOffInvoicePanel()
        {
            InitializeComponent();
            // The progress panel is created in a field initializer but added only here, after
            // InitializeComponent, and docked Fill so it can cover the whole panel while
            // ShowProgress is true.
            Controls.Add(_progresPanel);
            _progresPanel.Dock = DockStyle.Fill;
            // Without this permission, the designer defaults stay in place: read-only editors and
            // a disabled save button.
            if (User.Instance.Actions.Contains(ActionCode.EditDeduction))
            {
                _docDate.Properties.ReadOnly = false;
                _writeOffReasonLookUpEdit.Properties.ReadOnly = false;
                _commentTextEdit.Properties.ReadOnly = false;
                _countColumn.OptionsColumn.ReadOnly = false;
                simpleButton3.Enabled = true;
            }
        }

        #region handle view events

        public event EventHandler Saving;
        public event EventHandler Closing;
        public event EventHandler Print;
        public event EventHandler DeleteDocument;

        private void button1_Click(object sender, EventArgs e)
        {
            if (Closing != null)
                Closing(this, null);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (Saving != null)
                Saving(this, null);
        }

		private void simpleButton2_Click(object sender, EventArgs e)
		{
            if (Print != null)
            {
                Print(this, null);
            }
		}

        private void _deleteButton_Click(object sender, EventArgs e)
        {
            if (DeleteDocument != null) DeleteDocument(this, EventArgs.Empty);
        }

        #endregion

        #region implement view interface

        public BindingSource BindingData
        {
            get { return _writeOffInvoiceBindingSource; }
        }

        public bool ShowProgress
        {
            set
            {
                SuspendLayout();
                _progresPanel.Visible = value;
                // A control added last sits at the back of the z-order, so without BringToFront
                // the overlay would be hidden behind the grid and editors.
                _progresPanel.BringToFront();
                ResumeLayout(true);
            }
        }

        public event EventHandler ValueChanged;

        private void _documentGridView_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            // A position with zero or a negative count is rejected, and the count cell gets focus
            // so the user can correct it. ValueChanged is raised after every validation, whether
            // the row passed or not.
            if (((WarehouseDrugs)e.Row).DecimalCount <= 0)
            {
                e.Valid = false;
                e.ErrorText += "Количество ЛС должно быть больше 0.\n";
                _documentGridView.FocusedColumn = _countColumn;
                _documentGridView.FocusedRowHandle = e.RowHandle;
            }
            if (ValueChanged != null)
                ValueChanged(this, null);
        }

        private void _documentGridView_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (e.IsGetData)
            {
                // Count is read from and written back to DecimalCount on the row object; the grid
                // keeps no copy of its own.
                if (e.Column == _countColumn)
                {
                    var doc = ((WarehouseDrugs)_documentGridView.GetRow(e.RowHandle));
                    e.Value = doc.DecimalCount;
                }
            }
            if (e.Column == _countColumn)
            {
                if (e.IsSetData)
                {
                    var doc = (WarehouseDrugs)_documentGridView.GetRow(e.RowHandle);
                    // This cast requires the drug lookup's source to hold a List<DrugView>. Any
                    // other list type throws InvalidCastException.
                    var item = (List<DrugView>) ((BindingSource)_drugLookUpEdit.DataSource).DataSource;
                    // partCount stays 0 when DrugId is null, when no drug matches, or when the
                    // matching drug has no PartCount.
                    var partCount = 0;
                    decimal res;
                    foreach (var d in item)
                    {
                        if (doc.DrugId == null)
                            break;
                        if (d.Id == doc.DrugId.Value)
                        {
                            if (!d.PartCount.HasValue)
                                break;
                            partCount = d.PartCount.Value;
                            break;
                        }
                    }
                    res = (decimal)e.Value;
                    // With partCount 0, the count is floored to a whole number, so 2.37 becomes 2.
                    // With partCount 10, 2.37 × 10 = 23.7 has a fraction, so the count becomes
                    // floor(23.7)/10 = 2.3. An input of 2.3 gives exactly 23 and is kept
                    // unchanged.
                    if (partCount == 0)
                        res = Math.Floor(res);
                    else if (partCount != 0 && (res * (decimal)partCount - Math.Floor((res * (decimal)partCount)) > 0))
                        res = Math.Floor(res * (decimal)partCount) / (decimal)partCount;
                    doc.DecimalCount = res;
                }
            }
            else if (e.Column == _codeColumn)
            {
                if (e.IsSetData)
                {
                    // A typed code is translated into the first drug with that code, and its Id is
                    // written to the name column. If no code matches, the row is left as it was.
                    var doc = (List<DrugView>) ((BindingSource)_drugLookUpEdit.DataSource).DataSource;
                    foreach (var drug in doc)
                        if (drug.Code == e.Value.ToString())
                        {
                            _documentGridView.SetRowCellValue(e.RowHandle, _drugNameColumn, drug.Id);
                            break;
                        }
                }
                else if (e.IsGetData && _documentGridView.GetRowCellValue(e.RowHandle, _drugNameColumn) != null)
                {
                    // The code is not stored on the row; it is looked up from the drug Id every
                    // time the cell is drawn.
                    var doc = (List<DrugView>) ((BindingSource)_drugLookUpEdit.DataSource).DataSource;
                    foreach (var drug in doc)
                        if (drug.Id == (int) _documentGridView.GetRowCellValue(e.RowHandle, _drugNameColumn))
                        {
                            e.Value = drug.Code;
                            break;
                        }
                }
            }
            else if (e.Column == _totalSumPriceColumn)
            {
                // The sum is shown only when both price and count are non-null, for example 12.50
                // × 2.3 = 28.75. Count is read through its unbound branch above, so the sum always
                // follows the rounded DecimalCount.
                if (e.IsGetData && _documentGridView.GetRowCellValue(e.RowHandle, _priceColumn) != null &&
                    _documentGridView.GetRowCellValue(e.RowHandle, _countColumn) != null)
                {
                    e.Value = (decimal) _documentGridView.GetRowCellValue(e.RowHandle, _priceColumn)*
                              (decimal) _documentGridView.GetRowCellValue(e.RowHandle, _countColumn);
                }
            }else if (e.Column == _producerColumn)
            {
                
                if (e.IsGetData && _documentGridView.GetRowCellValue(e.RowHandle, _drugNameColumn) != null)
                {
                    // Producer is looked up through _drugsBindingSource.List by the row's drug Id,
                    // so it changes whenever the drug changes.
                    var data = (List<DrugView>)_drugsBindingSource.List;
                    foreach (var drug in data)
                        if (drug.Id ==
                            (int) _documentGridView.GetRowCellValue(e.RowHandle, _drugNameColumn))
                        {
                            e.Value = drug.Producer;
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Bolds the header of the focused column and returns the previously focused header to
        /// regular weight. The Update call forces the grid to repaint the headers immediately.
        /// </summary>
        private void _documentGridView_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {
            _oldColumnStyle = e.FocusedColumn.AppearanceHeader;
            if (e.PrevFocusedColumn != null)
            {
                e.PrevFocusedColumn.AppearanceHeader.ForeColor = _oldColumnStyle.ForeColor;
                e.PrevFocusedColumn.AppearanceHeader.Font = new Font(
                    e.PrevFocusedColumn.AppearanceHeader.Font, FontStyle.Regular);
            }
            e.FocusedColumn.AppearanceHeader.ForeColor = Color.Black;
            e.FocusedColumn.AppearanceHeader.Font = new Font(
                e.FocusedColumn.AppearanceHeader.Font, FontStyle.Bold);
            ((AdvBandedGridView)sender).GridControl.Update();
        }

        public BindingSource WarehouseDivisionsBindingSource
        {
            get { return _warehouseDivisionBindingSource; }
        }

        public BindingSource DrugsBindingSource
        {
            get { return _drugsBindingSource; }
        }

        public BindingSource ProducersBindingSource
        {
            get { return _producersBindingSource; }
        }


        public BindingSource HcuBindingSource
        {
            get { return _hcuBindingSource; }   
        }

        public BindingSource WriteOffReasonsBindingSource
        {
            get { return _writeOffReasonsBindingSource; }
        }

        public BindingSource WriteOffWarehouseDrugsBindingSource
        {
            get { return _writeOffWarehouseDrugsBindingSource; }
        }

        public BindingSource BudgetBindingSource
        {
            get { return _budgetBindingSource; }
        }

        /// <summary>
        /// Passing true locks the date, count, reason and comment and disables saving; passing
        /// false unlocks them. The reason editor hides its text box while editable, so a value can
        /// only be picked from the list.
        /// </summary>
        public void WriteOff(bool p)
        {
            simpleButton3.Enabled = !p;
            _docDate.Properties.ReadOnly = p;
            _countColumn.OptionsColumn.ReadOnly = p;
            _writeOffReasonLookUpEdit.Properties.ReadOnly = p;
            _commentTextEdit.Properties.ReadOnly = p;
            if (p)
                _writeOffReasonLookUpEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            else
                _writeOffReasonLookUpEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
        }

        /// <summary>
        /// Only the count column's read-only flag changes here; the other editors keep their
        /// current state.
        /// </summary>
        public bool CanEditCountColumn
        {
            set { _countColumn.OptionsColumn.ReadOnly = !value; }
        }

        #endregion

        /// <summary>
        /// Goes through the same handler as the close button, so Closing subscribers run in both
        /// cases.
        /// </summary>
        public void Close()
        {
            button1_Click(this,null);
        }

        private void lookUpEdit3_EditValueChanged(object sender, EventArgs e)
        {
            var reason = _writeOffReasonLookUpEdit.EditValue;
            // The comment can be edited only while the reason id is 4. Any other value, null or
            // DBNull, clears the comment and makes it read-only. This runs after the constructor,
            // so it can re-lock a comment field the constructor had unlocked.
            if (reason == null || reason is DBNull || Convert.ToInt32(reason) != 4)
            {
                _commentTextEdit.Properties.ReadOnly = true;
                _commentTextEdit.EditValue = string.Empty;
            } else
            {
                _commentTextEdit.Properties.ReadOnly = false;
            }
        }
    }
}
