/*
 * Implements the prescription release panel's mode switching, field formatting, validation and
 * drug-selection popup behaviour. One of three mode methods is called to decide which fields stay
 * editable: fully locked, locked with the release button shown, or release allowed. Some property
 * setters then adjust columns, masks and captions, and they can override what a mode method set,
 * so call order matters. The drug popup keeps a search state in _filterNodes and a one-shot
 * _drugSelect flag. A double-click or Return sets the flag, and the popup's result handler then
 * turns the selected tree node into a drug Id. Events pass user actions (release, patient view,
 * no-goods toggle, closing) to whoever subscribes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using GALBERIX.DorroDex.Entities.Documents.Purchase;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.Prescriptions;
using GALBERIX.DorroDex.Entities.Organizations;

namespace Client
{
    partial class PrescriptionReleasePanel : UserControl, IPrescriptionReleaseView, IView
    {
        /// <summary>
        /// Locks the whole form for viewing. The release button and defer box are hidden, saving is
        /// disabled, and every prescription, patient, benefit, drug and release field is made
        /// read-only, including the release grid and the release date.
        /// </summary>
        public void ReadOnly()
        {
            _releaseButton.Visible = false;
            _deferCheckEdit.Visible = false;
            _saveButton.Enabled = false;

            _quickPrintCheckEdit.Properties.ReadOnly = true;
            _docNumber.Properties.ReadOnly = true;
            _prescriptionSeriesTextBox.ReadOnly = true;
            _prescriptionSeriesTextBox.BackColor = Color.WhiteSmoke;
            _docCreateDate.Properties.ReadOnly = true;

            _expitationDateLookUpEdit.Properties.ReadOnly = true;
            _doctorLookUpEdit.Properties.ReadOnly = true;
            personControl1.ReadOnly = true;

            _cardNumberTextEdit.Properties.ReadOnly = true;
            _diagnose.ReadOnly = true;

            // The benefit editor is read-only, its text style is set to Standard, and its second
            // button is disabled. The PrescriptionType setter may enable that button again for Hcu
            // organizations.
            _benefit.Properties.ReadOnly = true;
            _benefit.Properties.TextEditStyle = TextEditStyles.Standard;
            _benefit.Properties.Buttons[1].Enabled = false;

            _writeOutCountTextEdit.Properties.ReadOnly = true;
            _applicationMethodTextBox.ReadOnly = true;

            _releasedDrug.Properties.ReadOnly = true;
            textBox1.ReadOnly = true;

            // The no-goods box is disabled instead of made read-only, so its CheckedChanged
            // handler and the NoGoodsChanged event cannot fire from the user.
            _noGoodsCheckEdit.Enabled = false;
            ((GridView)_releaseDrugsGrid.MainView).OptionsBehavior.ReadOnly = true;

            _releaseDateEdit.Properties.ReadOnly = true;
            _releaseDateEdit.Enabled = false;
            _partCountTextEdit.Properties.ReadOnly = true;
            _deferCheckEdit.Properties.ReadOnly = true;
            _releasedEmployeeLookUpEdit.Properties.ReadOnly = true;
            _releasedEmployeeLookUpEdit.Properties.TextEditStyle = TextEditStyles.Standard;

            _writeOutDrugPopupContainerEdit.Properties.ReadOnly = true;
            _drugDosagePackingLookUpEdit.Properties.ReadOnly = true;
            radioGroup1.Properties.ReadOnly = true;
        }

        /// <summary>
        /// Locks the prescription-side fields in the same way as ReadOnly but keeps the release
        /// button and defer box visible. The release-side controls (grid, release date, employee,
        /// drug pickers) are not touched here, so they keep whatever state they already had.
        /// </summary>
        public void ReadOnlyBeforeRelease()
        {
            _releaseButton.Visible = true;
            _deferCheckEdit.Visible = true;
            _saveButton.Enabled = false;

            _quickPrintCheckEdit.Properties.ReadOnly = true;
            _docNumber.Properties.ReadOnly = true;
            _prescriptionSeriesTextBox.ReadOnly = true;
            _prescriptionSeriesTextBox.BackColor = Color.WhiteSmoke;
            _docCreateDate.Properties.ReadOnly = true;

            _expitationDateLookUpEdit.Properties.ReadOnly = true;
            _doctorLookUpEdit.Properties.ReadOnly = true;
            personControl1.ReadOnly = true;

            _cardNumberTextEdit.Properties.ReadOnly = true;
            _diagnose.ReadOnly = true;

            _benefit.Properties.ReadOnly = true;
            _benefit.Properties.TextEditStyle = TextEditStyles.Standard;
            _benefit.Properties.Buttons[1].Enabled = false;

            _writeOutCountTextEdit.Properties.ReadOnly = true;
            _applicationMethodTextBox.ReadOnly = true;
        }

        /// <summary>
        /// Allows release: the release button and defer box are shown, the second tab page is
        /// enabled, the patient journal is hidden, and the header, patient, card, benefit and
        /// part-count fields are locked. Save button state and the diagnosis and doctor fields are
        /// left unchanged.
        /// </summary>
        public void CanRelease()
        {
            _releaseButton.Visible = true;
            _deferCheckEdit.Visible = true;

            xtraTabPage2.PageEnabled = true;

            _docCreateDate.Properties.ReadOnly = true;
            _docNumber.Properties.ReadOnly = true;
            _prescriptionSeriesTextBox.ReadOnly = true;
            _prescriptionSeriesTextBox.BackColor = Color.WhiteSmoke;
            _docCreateDate.Properties.ReadOnly = true;

            personControl1.ReadOnly = true;

            _cardNumberTextEdit.Properties.ReadOnly = true;

            _benefit.Properties.ReadOnly = true;
            _benefit.Properties.TextEditStyle = TextEditStyles.Standard;
            _benefit.Properties.Buttons[1].Enabled = false;

            _patientPrescriptionsJournal.Visible = false;
            _partCountTextEdit.Properties.ReadOnly = true;
        }

        /// <summary>
        /// Reflects the quick-print check box at the moment it is read.
        /// </summary>
        public bool IsQuickPrint
        {
            get
            {
                return _quickPrintCheckEdit.Checked;
            }
        }

        /// <summary>
        /// Configures the panel for the given prescription type. The released-drug lookup shows
        /// only the count column that matches the type. The caption gets a suffix per type, and the
        /// federal case also tints the background. Any type other than Federal or Regional marks
        /// the patient control as seven-nosology. This setter never resets the background colour or
        /// that flag, so setting a different type later does not undo them.
        /// </summary>
        public PrescriptionType PrescriptionType
        {
            set
            {
                _isFederalPrescription = value == PrescriptionType.Federal;

                _releasedDrug.Properties.Columns["FederalCount"].Visible = _isFederalPrescription;
                _releasedDrug.Properties.Columns["RegionalCount"].Visible = !_isFederalPrescription;

                if (value == PrescriptionType.Federal)
                {
                    _captionLabel.Text = _captionText + " (фед. льгота)";
                    BackColor = Color.SeaShell;
                }
                else if (value == PrescriptionType.Regional)
                {
                    _captionLabel.Text = _captionText + " (рег. льгота)";
                }
                else
                {
                    _captionLabel.Text = _captionText + " (7 нозологий)";
                    personControl1.IsSevenNosology = true;
                }

                // For Hcu organizations the benefit's second button is enabled only for
                // non-federal types. Setting this after ReadOnly or CanRelease therefore
                // re-enables a button those methods disabled.
                if (_curentOrganizationView.OrganizationTypeId == OrganizationType.Hcu)
                {
                    _benefit.Properties.Buttons[1].Enabled = !_isFederalPrescription;
                }
            }
        }

        public event EventHandler PrescriptionRelease;

        /// <summary>
        /// Raises PrescriptionRelease with null event args, and only when there are subscribers.
        /// </summary>
        private void _releaseButton_Click(object sender, EventArgs e)
        {
            if (PrescriptionRelease != null)
                PrescriptionRelease(this, null);
        }

        /// <summary>
        /// Shows or hides the progress panel and brings it to the front so it overlays the other
        /// controls. Layout is suspended during the change and then resumed with a layout pass.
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
        /// Rejects a negative decimal typed into a release grid cell and shows the error text.
        /// Non-decimal values and zero pass through.
        /// </summary>
        private void GridView1_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            if (e.Value is decimal)
            {
                if ((decimal)e.Value < 0)
                {
                    e.ErrorText = "Выбранное количество должно быть не меньше 0. ";
                    e.Valid = false;
                }

                DrugsToRelease drugsToRelease = (DrugsToRelease)((GridView)sender).GetFocusedRow();
            }
        }

        /// <summary>
        /// Row-level check that also catches a negative Count set other than through the editor. It
        /// marks the row invalid and resets Count to 0.
        /// </summary>
        private void GridView1_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            if (((DrugsToRelease)e.Row).Count < 0)
            {
                e.Valid = false;
                e.ErrorText = "Количество не может быть отрицательным!. ";
                ((DrugsToRelease)e.Row).Count = 0;
            }
        }

        /// <summary> Добавление дополнительной нумерации РЦ
        /// </summary>
        private void CheckEdit2_CheckedChanged(object sender, EventArgs e)
        {
            // The number box is cleared before the mask changes, so text that fits the old mask is
            // not left behind. Focus moves to the next control and back around the clearing.
            _docNumber.Focus();
            _docNumber.EditValue = "";
            _docNumber.GetNextControl(this, true).Focus();
            _docNumber.Focus();
            // When checked, the number is entered by hand and limited to 6 digits. When unchecked,
            // the box is read-only with a 13-digit mask.
            if (_handMadeNumberCheckEdit.Checked)
            {
                this._docNumber.Properties.ReadOnly = false;
                this._docNumber.Properties.Mask.EditMask = "[0-9]{6}";
            }
            else
            {
                this._docNumber.Properties.ReadOnly = true;
                this._docNumber.Properties.Mask.EditMask = "[0-9]{13}";
            }

        }

        /// <summary> Журнал льгот</summary>
        public Controls.Journal PatientPrescriptionsJournal
        {
            get { return _patientPrescriptionsJournal;  }
        }

        /// <summary>
        /// Работа с целым количеством
        /// </summary>
        public bool EnablePartCount
        {
            // Shows or hides the fractional part-count fields in both the written-out and pharmacy
            // sections and relabels the neighbouring count labels. Turning it off also zeroes both
            // part-count values, so hidden fields carry no leftover amount.
            set
            {
                _partCountTextEdit.Visible = value;
                label22.Visible = value;

                label14.Text = value ? "Целая часть" : "Кол-во";

                _partCountInPharmacyTextEdit.Visible = value;
                label36.Visible = value;

                label37.Text = value ? "Целая часть" : "Кол-во";

                if (!value)
                {
                    _partCountTextEdit.EditValue = 0;
                    _partCountInPharmacyTextEdit.EditValue = 0;
                }
            }
        }

        /// <summary>
        /// Shows or hides the two part-count columns of the release grid. Their visibility also
        /// decides which formula the sum column uses.
        /// </summary>
        public bool EnableReleasePartCount
        {
            set
            {
                _partCountGridColumn.Visible = value;
                _availablePartCountgridColumn.Visible = value;
            }
        }

        /// <summary>
        /// Enables or disables the manual-number check box. Disabling it also forces the document
        /// number back to read-only with the 13-digit mask, the same state as an unchecked box.
        /// Enabling it leaves the mask as it is.
        /// </summary>
        public bool EnableHandMadeNumberCheckEdit
        {
            set
            {
                _handMadeNumberCheckEdit.Enabled = value;
                if (!value)
                {
                    this._docNumber.Properties.ReadOnly = !value;
                    this._docNumber.Properties.Mask.EditMask = "[0-9]{13}";
                }
            }
        }

        private string _partCount;
        public string PartCount
        {
            set
            {
                // The stored value is the denominator of a fraction. With value "10", a part count
                // of 3 is displayed as "3/10", and the mask accepts digits followed by the literal
                // "/10".
                _partCount = value;

                _partCountTextEdit.Properties.DisplayFormat.FormatType = FormatType.Numeric;
                _partCountTextEdit.Properties.DisplayFormat.FormatString = "{0}/" + value;
                _partCountTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
                _partCountTextEdit.Properties.Mask.EditMask = @"[0-9]*/" + value;

                _partCountInPharmacyTextEdit.Properties.DisplayFormat.FormatType = FormatType.Numeric;
                _partCountInPharmacyTextEdit.Properties.DisplayFormat.FormatString = "{0}/" + value;
                _partCountInPharmacyTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
                _partCountInPharmacyTextEdit.Properties.Mask.EditMask = @"[0-9]*/" + value;
            }
        }

        private string _releasedPartCount;
        public string ReleasedPartCount
        {
            set
            {
                // Holds the denominator used both for display and by the sum column. For example,
                // "4" makes a part count of 1 show as "1/4" and count as a quarter of the price.
                _releasedPartCount = value;

                _partCountGridColumn.DisplayFormat.FormatType = FormatType.Numeric;
                _partCountGridColumn.DisplayFormat.FormatString = "{0}/" + value;
                _partCountRepositoryItemTextEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
                _partCountRepositoryItemTextEdit.Mask.EditMask = @"[0-9]*/" + value;

                _availablePartCountgridColumn.DisplayFormat.FormatType = FormatType.Numeric;
                _availablePartCountgridColumn.DisplayFormat.FormatString = "{0}/" + value;
            }
        }

        /// <summary>
        /// Selects a written-out drug by Id in the lookup. Null clears the selection.
        /// </summary>
        public int? WriteOutDrugViewId
        {
            set
            {
                _writeOutDrugNameWithCountLookUpEdit.EditValue = value;
            }
        }

        /// <summary>
        /// Turns the text typed into a part-count field back into the integer numerator. "3/10" and
        /// "3" both give 3. Text with more than one slash, or an unreadable number, gives 0.
        /// </summary>
        private void TextEdit2_ParseEditValue(object sender, ConvertEditValueEventArgs e)
        {
            string[] count = e.Value.ToString().Split(new char[] { '/' });
            if (count.Length == 2)
            {
                int cnt = 0;
                int.TryParse(count[0], out cnt);
                e.Value = cnt;
                return;
            }
            else if (count.Length == 1)
            {
                int cnt = 0;
                int.TryParse(count[0], out cnt);
                e.Value = cnt;
                return;
            }

            e.Value = 0;
        }

        /// <summary>
        /// Converts the written-out count text to decimal. If the text cannot be parsed, TryParse
        /// leaves 0 and that is stored.
        /// </summary>
        private void WriteOutCountTextEdit_ParseEditValue(object sender, ConvertEditValueEventArgs e)
        {
            decimal outCount = 0;
            decimal.TryParse(e.Value.ToString(), out outCount);
            e.Value = outCount;
        }

        /// <summary>
        /// Cancels any document-number edit whose parsed value reaches
        /// Prescription.FIRST_AUTOMATIC_NUMBER, keeping typed numbers below that constant. Empty
        /// text parses to 0 and is accepted.
        /// </summary>
        private void DocNumber_EditValueChanging(object sender, ChangingEventArgs e)
        {
            int newNumber = 0;
            int.TryParse(e.NewValue.ToString(), out newNumber);
            if ((ulong)newNumber >= Prescription.FIRST_AUTOMATIC_NUMBER)
            {
                e.Cancel = true;
            }
        }

        #region IPrescriptionReleaseView Members

        public event EventHandler PatientView;

        /// <summary>
        /// Raises PatientView and then, after the handlers have run, copies the chosen patient's
        /// card number into the card box (empty when no patient is set). The box is written only
        /// when its text differs. Nothing happens when there are no subscribers.
        /// </summary>
        private void SimpleButton1_Click(object sender, EventArgs e)
        {
            if (PatientView != null)
            {
                PatientView(this, null);
                string cardNumber = personControl1.Patient == null ? 
                    "" : personControl1.Patient.CardNumber;
                if (_cardNumberTextEdit.Text == null ||
                    !_cardNumberTextEdit.Text.Equals(cardNumber))
                    _cardNumberTextEdit.Text = cardNumber;
            }
        }


        /// <summary>
        /// Raises Closing with null event args when anyone subscribes.
        /// </summary>
        public void ClosePrescription()
        {
            if (Closing != null)
                Closing(this, null);
        }

        #endregion

        /// <summary>
        /// Fills the unbound sum column. With whole and part counts visible, the sum is count times
        /// price plus part count times price divided by the _releasedPartCount denominator.
        /// Example: count 2, price 150, part 1, denominator "10" gives 300 + 15 = 315. If the
        /// denominator does not parse, TryParse sets partCnt to 0 and the part term is skipped.
        /// When only the decimal part column is visible, the sum is that value times price;
        /// otherwise it is 0.
        /// </summary>
        private void GridView1_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            if (e.Column == _summColumn && e.IsGetData)
            {
                decimal summ = 0;
                if (_countGridColumn.Visible || _partCountGridColumn.Visible)
                {
                    if (_countGridColumn.Visible)
                    {
                        // The casts assume the count cell holds an int and the price cell a
                        // decimal.
                        summ = (int)gridView1.GetRowCellValue(e.RowHandle, _countGridColumn)
                            * (decimal)gridView1.GetRowCellValue(e.RowHandle, _priceColumn);
                    }
                    if (_partCountGridColumn.Visible)
                    {
                        decimal partCnt = 1;
                        decimal.TryParse(_releasedPartCount, out partCnt);
                        if(partCnt!=0)
                            summ += ((int)gridView1.GetRowCellValue(e.RowHandle, _partCountGridColumn)
                            * (decimal)gridView1.GetRowCellValue(e.RowHandle, _priceColumn)) / partCnt;
                    }
                }
                else if (_decemalPartCountGridColumn.Visible)
                {
                    summ = (decimal)gridView1.GetRowCellValue(e.RowHandle, _decemalPartCountGridColumn)
                        * (decimal)gridView1.GetRowCellValue(e.RowHandle, _priceColumn);
                }
                e.Value = summ;
                
            }
        }

        /// <summary>
        /// Shows the name of the drug whose Id equals the edit value by scanning the bound list.
        /// Text is empty when the value is null or DBNull, when no Id matches, or when the data
        /// source is not a DrugNameWithCount list.
        /// </summary>
        private void PopupContainerEdit1_QueryDisplayText(object sender, QueryDisplayTextEventArgs e)
        {
            if (e.EditValue != null && e.EditValue != DBNull.Value &&
                _pharmacyDrugViewsBindingSource.DataSource is List<DrugNameWithCount>)
            {
                int? val = (int?)e.EditValue;

                string retValue = "";
                foreach (var item in (List<DrugNameWithCount>)_pharmacyDrugViewsBindingSource.List)
                {
                    if (item.Id == val)
                    {
                        retValue = item.Name;
                        break;
                    }
                }

                e.DisplayText = retValue;
            }
            else
                e.DisplayText = "";
        }

        /// <summary>
        /// One-shot flag set by a tree double-click or by Return in the filter box. It marks that
        /// the popup is closing because a drug was chosen, so the result handler replaces the value
        /// only then.
        /// </summary>
        bool _drugSelect;
        /// <summary>
        /// When the flag is set, it clears the flag and maps the first selected tree node to a drug
        /// Id. Normally any level-1 or level-2 node resolves to its root, and a root resolves to
        /// itself. Under a root whose name is "~" or contains "инсулин" (case-insensitive), a
        /// level-1 node keeps its own Id and a level-2 node resolves to its level-1 parent. Without
        /// the flag, e.Value is left as the event supplied it.
        /// </summary>
        private void PopupContainerEdit1_QueryResultValue(object sender, QueryResultValueEventArgs e)
        {
            if (_drugSelect)
            {
                _drugSelect = false;

                //Перед закрытием попап-окна устанавливаем заначение в зависимости от выбранного значения
                if (_drugTreeList.Selection[0].Level == 0 || 
                    (_drugTreeList.Selection[0].Level == 1 && 
                    (_drugTreeList.Selection[0].ParentNode.GetDisplayText(colName) == "~" || 
                     _drugTreeList.Selection[0].ParentNode.GetDisplayText(colName).ToLower().Contains("инсулин"))) ||
                     (_drugTreeList.Selection[0].Level == 2 &&
                    (_drugTreeList.Selection[0].ParentNode.ParentNode.GetDisplayText(colName) == "~" || 
                     _drugTreeList.Selection[0].ParentNode.ParentNode.GetDisplayText(colName).ToLower().Contains("инсулин"))))
                {
                    if (_drugTreeList.Selection[0].Level == 2)
                        e.Value = ((DrugNameWithCount)_drugTreeList.GetDataRecordByNode(_drugTreeList.Selection[0].ParentNode)).Id;
                    else
                        e.Value = ((DrugNameWithCount)_drugTreeList.GetDataRecordByNode(_drugTreeList.Selection[0])).Id;
                }
                else if (_drugTreeList.Selection[0].Level == 1)
                    e.Value = ((DrugNameWithCount)_drugTreeList.GetDataRecordByNode(_drugTreeList.Selection[0].ParentNode)).Id;
                else if(_drugTreeList.Selection[0].Level == 2)
                    e.Value = ((DrugNameWithCount)_drugTreeList.GetDataRecordByNode(_drugTreeList.Selection[0].ParentNode.ParentNode)).Id;
            }


        }

        /// <summary>
        /// Hit-tests the mouse position in the tree's own coordinates. Only a double-click on an
        /// actual node sets _drugSelect and closes the owning popup, which then runs the result
        /// handler.
        /// </summary>
        private void TreeList1_DoubleClick(object sender, EventArgs e)
        {
            if (sender == null || !(sender is Control))
                return;

            TreeListHitInfo hitInfo = _drugTreeList.CalcHitInfo(((Control)sender).PointToClient(Control.MousePosition));
            if (hitInfo != null && hitInfo.Node != null)
            {
                _drugSelect = true;
                if (popupContainerControl1 != null && popupContainerControl1.OwnerEdit != null)
                    popupContainerControl1.OwnerEdit.ClosePopup();
            }
        }

        /// <summary>
        /// True allows a decimal count with a comma and up to two fraction digits, such as "2,5" or
        /// "12,25". False allows digits only and rounds any existing decimal count in both edits
        /// and in the bound Prescription. Math.Round rounds halves to even, so 2,5 becomes 2 and
        /// 3,5 becomes 4. The false branch assumes the binding source's DataSource is a
        /// Prescription.
        /// </summary>
        public bool DecimalCountMask
        {
            set
            {
                _writeOutCountTextEdit.Enabled = true;
                if (value)
                {
                    _writeOutCountTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
                    _writeOutCountTextEdit.Properties.Mask.EditMask = @"[0-9]*(,[0-9][0-9]?)?";
                    _writeOutCountInPharmacyTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
                    _writeOutCountInPharmacyTextEdit.Properties.Mask.EditMask = @"[0-9]*(,[0-9][0-9]?)?";
                }
                else
                {
                    _writeOutCountTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
                    _writeOutCountTextEdit.Properties.Mask.EditMask = @"[0-9]*";
                    _writeOutCountInPharmacyTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
                    _writeOutCountInPharmacyTextEdit.Properties.Mask.EditMask = @"[0-9]*";
                    if (_writeOutCountTextEdit.EditValue != null && _writeOutCountTextEdit.EditValue is decimal)
                    {
                        decimal count = Math.Round(((Prescription)_prescriptionBindingSource.DataSource).WriteOutDrugCount);
                        _writeOutCountInPharmacyTextEdit.EditValue = count;
                        _writeOutCountTextEdit.EditValue = count;
                        ((Prescription)_prescriptionBindingSource.DataSource).WriteOutDrugCount = count;
                    }
                }
            }
        }

        /// <summary>
        /// Acts only while the popup edit's grandparent container is visible. It finds the list
        /// item whose Id matches the new value and passes it as the sender to DrugChanged, or null
        /// if nothing matches.
        /// </summary>
        private void PopupContainerEdit1_EditValueChanged(object sender, EventArgs e)
        {
            if (_writeOutDrugPopupContainerEdit.Parent.Parent.Visible)
            {
                DrugNameWithCount nameWithCount = null;

                foreach (var item in (List<DrugNameWithCount>)_pharmacyDrugViewsBindingSource.List)
                {
                    if (item.Id == (int?)_writeOutDrugPopupContainerEdit.EditValue)
                    {
                        nameWithCount = item;
                        break;
                    }
                }
                DrugChanged(nameWithCount, null);
            }
        }

        /// <summary>
        /// Cached nodes that match the current filter text. SearchNode rebuilds it whenever it is
        /// called without a start node, which is how every text change starts a fresh search.
        /// </summary>
        List<DevExpress.XtraTreeList.Nodes.TreeListNode> _filterNodes;
        /// <summary>
        /// Each change of the filter text rebuilds the match list and focuses the first match.
        /// Empty text, a non-list data source or an empty tree leave the focus unchanged.
        /// </summary>
        private void DrugFilterButtonEdit_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(_drugFilterButtonEdit.Text) &&
                _pharmacyDrugViewsBindingSource.DataSource is List<DrugNameWithCount> && 
                _drugTreeList.Nodes.Count > 0)
            {
                TreeListNode node = SearchNode(null, _drugFilterButtonEdit.Text, true);
                if (node != null)
                    SetFocusedNode(node);
            }
        }

        /// <summary>
        /// Focuses the node on the name column and scrolls it into view, expanding parents as
        /// needed.
        /// </summary>
        private void SetFocusedNode(TreeListNode node)
        {
            _drugTreeList.FocusedNode = node;
            _drugTreeList.FocusedColumn = colName;
            _drugTreeList.MakeNodeVisible(node);
        }

        /// <summary>
        /// Recursively adds every node whose Name text contains the filter, ignoring case. With the
        /// names-only box checked, recursion stops below level 1 and level-1 nodes are collapsed,
        /// so only levels 0 and 1 can match.
        /// </summary>
        private void GetFilterNodes(TreeListNodes nodes, string filter)
        {
            foreach (TreeListNode node in nodes)
            {
                if (node.GetDisplayText("Name").ToLower().Contains(filter.ToLower()))
                {
                    _filterNodes.Add(node);
                }

                if (!_drugNamesOnlyCheckEdit.Checked || node.ParentNode == null)
                {
                    GetFilterNodes(node.Nodes, filter);
                }
                else if (_drugNamesOnlyCheckEdit.Checked && node.ParentNode != null)
                {
                    //Collapse
                    node.Expanded = false;
                }
            }
        }

        /// <summary>
        /// Returns the next or previous match, wrapping around. If the start node is not among the
        /// matches, the first match is returned. Example with 3 matches: going down from index 2
        /// gives 3 % 3 = 0, and going up from index 0 gives -1 + 3 = 2. It returns null when
        /// nothing matches.
        /// </summary>
        private DevExpress.XtraTreeList.Nodes.TreeListNode SearchNode(TreeListNode startNode, string filter, bool down)
        {
            if (_filterNodes == null || startNode == null)
            {
                _filterNodes = new List<TreeListNode>();
                GetFilterNodes(_drugTreeList.Nodes, filter);
            }

            if (_filterNodes.Count == 0)
                return null;

            int indexS = -1;
            if (startNode != null)
            {
                indexS = _filterNodes.IndexOf(startNode);
            }

            if (indexS == -1)
                indexS = 0;
            else if (down)
            {
                indexS++;
            }
            else
            {
                indexS--;
            }

            if (indexS < 0)
                indexS += _filterNodes.Count;
            else
                indexS %= _filterNodes.Count;
            return _filterNodes[indexS];
        }

        /// <summary>
        /// Steps from the currently focused node through the cached matches in the given direction,
        /// reusing the list built on the last text change.
        /// </summary>
        private void ImcrementSearch(bool down)
        {
            TreeListNode startNode = _drugTreeList.FocusedNode;
            TreeListNode node = SearchNode(startNode, _drugFilterButtonEdit.Text, down);
            if (node != null)
                SetFocusedNode(node);
        }

        private void DrugFilterButtonEdit_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            ImcrementSearch(true);
        }

        /// <summary>
        /// F3 toggles names-only mode and reruns the search from scratch, because the match set
        /// depends on that mode. Down and Up step through the matches and are marked handled so the
        /// editor does not process them. Return with exactly one selected node chooses it and
        /// closes the popup.
        /// </summary>
        private void DrugFilterButtonEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F3)
            {
                _drugNamesOnlyCheckEdit.Checked = !_drugNamesOnlyCheckEdit.Checked;
                DrugFilterButtonEdit_TextChanged(sender, e);
            }
            else if (e.KeyCode == Keys.Down)
            {
                ImcrementSearch(true);
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Up)
            {
                ImcrementSearch(false);
                e.Handled = true;
            }

            if (e.KeyCode == Keys.Return && _drugTreeList.Selection != null && _drugTreeList.Selection.Count == 1)
            {
                _drugSelect = true;
                popupContainerControl1.OwnerEdit.ClosePopup();
            }
        }

        /// <summary>
        /// Before the popup opens, focuses the tree node whose key equals the current edit value,
        /// so the existing choice is shown. A value with no node leaves the focus unchanged.
        /// </summary>
        private void PopupContainerEdit1_QueryPopUp(object sender, CancelEventArgs e)
        {
            TreeListNode node = _drugTreeList.FindNodeByKeyID(_writeOutDrugPopupContainerEdit.EditValue);
            if (node != null)
                _drugTreeList.FocusedNode = node;
        }

        /// <summary>
        /// Returns the data-source row behind the dosage/packing lookup's current key, or null when
        /// no row matches.
        /// </summary>
        public DrugNameDosagePackingView CurentDrugNameDosagePackingView
        {
            get 
            {
                object obj = _drugDosagePackingLookUpEdit.Properties.GetDataSourceRowByKeyValue(_drugDosagePackingLookUpEdit.EditValue);
                if (obj != null)
                    return (DrugNameDosagePackingView)obj;
                return null;
            }
        }

        public event EventHandler NoGoodsChanged;
        /// <summary>
        /// Runs only when NoGoodsChanged has subscribers. With no goods checked, the invoice date
        /// and series columns are hidden and the price column becomes editable and focusable;
        /// unchecking reverses this. The event is raised with the checked state as its sender.
        /// </summary>
        private void CheckEdit3_CheckedChanged(object sender, EventArgs e)
        {
            if (NoGoodsChanged != null)
            {
                _invoiceDateColumn.Visible = !_noGoodsCheckEdit.Checked;
                _seriesColumn.Visible = !_noGoodsCheckEdit.Checked;
                _priceColumn.OptionsColumn.ReadOnly = !_noGoodsCheckEdit.Checked;
                _priceColumn.OptionsColumn.AllowEdit = _noGoodsCheckEdit.Checked;
                _priceColumn.OptionsColumn.AllowFocus = _noGoodsCheckEdit.Checked;
                NoGoodsChanged(_noGoodsCheckEdit.Checked, null); 
            }
        }
    }
}
