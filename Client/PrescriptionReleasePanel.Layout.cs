/*
 * Handles input behaviour and Win7-specific layout for the prescription release panel. Editor
 * handlers parse and select count text, open the drug popup and pass the typed key into its filter
 * box, toggle name-only filtering with F3, and block card-number edits until a patient is set. The
 * SizeChanged handlers shift and resize labels, editors and buttons only when IsWin7 returns true.
 * On any other OS they do nothing, except one fixed width set in panel2_SizeChanged.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using Microsoft.Reporting.WinForms;

using GALBERIX.ValidationErrors;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.Person;
using GALBERIX.DorroDex.Entities.Person.Patients;
using GALBERIX.DorroDex.Entities.Benefit;

using GALBERIX.DorroDex.Entities;

namespace Client
{
    /// <summary>
    /// 处方出库单控件
    /// </summary>
    internal partial class PrescriptionReleasePanel : UserControl, IPrescriptionReleaseView
    {
        #region 事件和文本框不通用的处理

        /// <summary>
        /// Turns the edited text back into an int from the part before the first "/". For example,
        /// "3/10" gives 3, "x/10" gives 0 because TryParse fails, and text with no "/" also gives
        /// 0. Non-string values pass through unchanged.
        /// </summary>
        private void PartCountRepositoryItemTextEdit_ParseEditValue(object sender, DevExpress.XtraEditors.Controls.ConvertEditValueEventArgs e)
        {
            if (e.Value is string)
            {
                if (e.Value.ToString().IndexOf("/") >= 0)
                {
                    string partCount = e.Value.ToString().Substring(0, e.Value.ToString().IndexOf("/"));
                    int count = 0;
                    int.TryParse(partCount, out count);

                    e.Value = count;
                }
                else
                {
                    e.Value = 0;
                }
            }
        }

        /// <summary>
        /// 销售数量和非整包装输入数量的时候选中堆词
        /// </summary>
        private void WriteOutCountTextEdit_Enter(object sender, EventArgs e)
        {
            _writeOutCountTextEdit.SelectAll();
        }

        /// <summary>
        /// Selects all only when the value is "0", so clicking a nonzero count leaves the caret
        /// where the user clicked.
        /// </summary>
        private void WriteOutCountTextEdit_Click(object sender, EventArgs e)
        {
            if (_writeOutCountTextEdit.Text == "0")
            {
                _writeOutCountTextEdit.SelectAll();
            }
        }

        /// <summary>
        /// Highlights only the text before "/", so "3/10" selects "3" and typing replaces the part
        /// count while keeping the denominator. With no "/" (index -1) or a leading "/" (index 0),
        /// the selection is left as it is.
        /// </summary>
        private void PartCountTextEdit_Click(object sender, EventArgs e)
        {
            int index = _partCountTextEdit.Text.IndexOf('/');
            if (index > 0)
            {
                _partCountTextEdit.Select(0, index);
            }
        }

        /// <summary>
        /// Applies the same selection as the click handler when focus arrives by keyboard.
        /// </summary>
        private void _partCountTextEdit_Enter(object sender, EventArgs e)
        {
            int index = _partCountTextEdit.Text.IndexOf('/');
            if (index > 0)
            {
                _partCountTextEdit.Select(0, index);
            }
        }
        #endregion

        #region 出库药品输入框的快捷操作
        /// <summary>
        /// 如果没有开窗，那么出现一个下拉式菜单。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WriteOutDrugPopupContainerEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any key opens the popup. Enter only opens it, while any other character becomes the
            // filter text, and Select(1, 0) puts the caret after that one character so further
            // typing appends.
            _writeOutDrugPopupContainerEdit.ShowPopup();
            if (e.KeyChar != '\r')
            {
                _drugFilterButtonEdit.Text = e.KeyChar+ "";
                this._drugFilterButtonEdit.Select(1, 0);
            }
        }

        /// <summary>
        /// 当开窗的时候，要把焦点给到发行药品的过滤key文本框
        /// </summary>
        private void WriteOutDrugPopupContainerEdit_Popup(object sender, EventArgs e)
        {
            // Keys typed after the popup opens then land in the filter box.
            _drugFilterButtonEdit.Focus();
        }
        #endregion

        /// <summary>
        /// Reads and writes _releasedDrug.EditValue directly, so the value's type depends on that
        /// control.
        /// </summary>
        public object ReleasedDrugId
        {
            get { return _releasedDrug.EditValue; }
            set { _releasedDrug.EditValue = value; }
        }

        /// <summary>
        /// 当用户写通用名称查找的时候，按F3，回车是转换通用名称查找到每个医保药品
        /// </summary> 
        private void _drugTreeList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F3)
            {
                // Flips name-only mode and reruns the filter handler at once, so the list updates
                // without further typing.
                _drugNamesOnlyCheckEdit.Checked = !_drugNamesOnlyCheckEdit.Checked;
                DrugFilterButtonEdit_TextChanged(sender, e);
            }
        }

        private void _cardNumberTextEdit_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // With no patient in personControl1, every change to the card number is cancelled.
            if (personControl1.Patient == null)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 保存成功后返回的人员卡号
        /// </summary>
        public string CardNumber
        {
            get
            {
                return _cardNumberTextEdit.Text;
            }
        }

        private void xtraTabControl1_SizeChanged(object sender, EventArgs e)
        {
            if (IsWin7())
            {
                // adjust is how far the date editor's right edge overlaps label1, and only a
                // positive overlap moves anything. For example, if the date ends at 420 and label1
                // is at 400, adjust is 20; with a margin of 3 and label8 at X 10, the row moves
                // right by 33.
                int adjust = _docCreateDate.Left + _docCreateDate.Width - label1.Left;
                if (adjust > 0 && label1.Left > 0)
                {
                    int leftLength = label1.Margin.Left + label8.Location.X;
                    int e1 = leftLength + adjust;
                    label1.Left += e1;
                    _docNumber.Left += e1;
                    _prescriptionSeriesLabel.Left = label1.Left;
                    _prescriptionSeriesTextBox.Left = _docNumber.Left;
                    _handMadeNumberCheckEdit.Left += e1;
                }
                _addressHelpCheckEdit.Top = 256;
                base.OnResize(e);
            }
        }

        private void groupBox2_SizeChanged(object sender, EventArgs e)
        {
            if (IsWin7())
            {
                _benefit.Width = _doctorLookUpEdit.Width - _benefit.Margin.Right;
                personControl1.Width = (_doctorLookUpEdit.Width - simpleButton1.Width - simpleButton1.Margin.Left);
                simpleButton1.Left = personControl1.Left + personControl1.Width + simpleButton1.Margin.Left;
                _diagnose.Width = simpleButton1.Left + simpleButton1.Width - _diagnose.Left;
            }
        }

        private void groupBox1_SizeChanged(object sender, EventArgs e)
        {
            if (IsWin7())
            {
                // A zero width for groupBox1 falls back to 744, and both heights are fixed.
                groupBox2.Size = new Size((groupBox1.Size.Width == 0 ? 744 : groupBox1.Size.Width), 156);
                xtraTabControl1.Size = new Size(groupBox1.Size.Width + xtraTabControl1.Left, 327);
            }
        }

        private void groupBox6_SizeChanged(object sender, EventArgs e)
        {
            int adjust = _measureLookUpEdit.Left + _measureLookUpEdit.Width - label16.Left;
            if (IsWin7())
            {
                if (adjust > 0)
                {
                    // The packing editor moves right and shrinks by the same amount, so its right
                    // edge stays put, and label16 moves 4 pixels further. label25 grows leftward
                    // to its margin with its right edge unchanged: if Left is 30 and the margin is
                    // 3, Width grows by 27 and Left becomes 3.
                    _drugDosagePackingLookUpEdit.Width -= (adjust + 10);
                    _drugDosagePackingLookUpEdit.Left += (adjust + 10);
                    label16.Left += (adjust + 14);

                    label25.Width += label25.Left - label25.Margin.Left;
                    label25.Left = label25.Margin.Left;
                }
                base.OnResize(e);
            }
        }

        private void panel2_SizeChanged(object sender, EventArgs e)
        {
            if (IsWin7())
            {
                int sitzePixcel = 5;
                // Places panel2 below the tab control, leaving a gap of twice its top margin.
                panel2.Top = xtraTabControl1.Top + xtraTabControl1.Height + 2 * panel2.Margin.Top;
                // A negative Top means the close button is clipped, so the buttons move down 5
                // pixels.
                if (_closeButton.Top < 0)
                {
                    _closeButton.Top += sitzePixcel;
                    _quickPrintCheckEdit.Top = sitzePixcel + 5;
                    _quickPrintCheckEdit.Left += 10;
                    _saveButton.Top += sitzePixcel;
                }
                base.OnResize(e);
            }
            else
            {
                // On other systems only the checkbox width is fixed.
                _quickPrintCheckEdit.Width = 110;
            }
        }

        private void xtraTabPage1_SizeChanged(object sender, EventArgs e)
        {
            if (IsWin7())
            {
                // Both group boxes are kept 20 pixels narrower than the tab page.
                groupBox3.Width = groupBox6.Width = xtraTabPage1.Width - 20;
            }            
        }

        private bool IsWin7()
        {
            // Matches any NT 6.x version string, so Vista, 8 and 8.1 count as well as Windows 7.
            if (Environment.OSVersion.ToString().StartsWith("Microsoft Windows NT 6."))
            {
                return true;
            }
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            // The designer components are released only on explicit disposal, not when called from
            // a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
