/*
 * Extends a DevExpress lookup editor so that typing can find rows whose displayed text contains
 * the typed text anywhere, not only at the start. ExtLookUpEdit overrides the editor's item lookup
 * and swaps in PopupLookUpEditFormExt. The popup's incremental search scans the filtered popup
 * rows in the auto-search column and keeps the search string between keystrokes. Both paths show
 * the current search string as a tooltip hint on the editor. A small view-info subclass allows the
 * mask box when the editor is disabled.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.Utils;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Controls;
using DevExpress.Data;
using GALBERIX.ValidationErrors;
using DevExpress.XtraGrid.Columns;

namespace Client.Controls
{
    public class ExtLookUpEdit : LookUpEdit
    {
        /// <summary>
        /// Extended view info that the ViewInfo property below returns; it stays null until
        /// InitializeDefault has run.
        /// </summary>
        private TextEditViewInfoExt _viewInfoExt;
        private bool _substringSearchMode = false;

        public ExtLookUpEdit()
        {
        }

        /// <summary>
        /// Поиск подстроки в строке
        /// </summary>
        public bool SubstringSearchMode
        {
            get { return _substringSearchMode; }
            set
            {
                _substringSearchMode = value;
                // Any assignment, true or false, also switches the editor to AutoComplete search
                // mode.
                Properties.SearchMode = SearchMode.AutoComplete;
            }
        }

        /// <summary>
        /// In substring mode, returns the index of the first data-source row at or after startIndex
        /// whose display-member text, lowered, contains the typed text. It returns -1 for empty
        /// text or no match. For rows Moscow and Omsk, text "sk" and startIndex 0, Moscow has no
        /// "sk" and is skipped, so 1 is returned.
        /// </summary>
        protected override int FindItem(string text, bool partialSearch, int startIndex)
        {
            if (!_substringSearchMode)
            {
                return base.FindItem(text, partialSearch, startIndex);
            }

            if ((text == null) || (text.Length == 0))
            {
                return -1;
            }
            if (!Properties.CaseSensitiveSearch)
            {
                text = text.ToLower();
            }

            // A negative start is clamped to the first row.
            if (startIndex < 0)
            {
                startIndex = 0;
            }

            // The row count comes only from a BindingSource list or an IList; any other data
            // source leaves count at 0, so the loop is skipped and -1 is returned.
            int count = 0;
            //получаем кол-во элементов
            if (Properties.DataSource is BindingSource)
                count = ((BindingSource)Properties.DataSource).List.Count;
            else if (Properties.DataSource is IList)
                count = ((IList)Properties.DataSource).Count;
            // Rows whose display value is null are skipped and the scan goes on with the next row.
            for (int i = startIndex; i < count; i++)
            {
                object value = Properties.GetDataSourceValue(Properties.DisplayMember, i);
                if (value == null)
                {
                    continue;
                }
                string s = value.ToString();

                if (s.ToLower().Contains(text.ToLower()))
                {
                    // On a match the tooltip shows the search string, and a ToolTipController is
                    // created the first time one is needed.
                    ToolTip = "Поиск по: \"" + text + "\"";
                    
                    if (ToolTipController != null)
                    {
                        ((ToolTipController)ToolTipController).ShowHint(ToolTip);
                    }
                    else
                    {
                        ToolTipController = new ToolTipController();
                        if (text.Length > 0)
                            ((ToolTipController)ToolTipController).ShowHint(ToolTip);
                            else
                            ((ToolTipController)ToolTipController).HideHint();

                    }
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Supplies the popup subclass below, so searching inside the open popup also uses
        /// substring matching.
        /// </summary>
        protected override PopupBaseForm CreatePopupForm()
        {
            return new PopupLookUpEditFormExt(this);
        }

        /// <summary>
        /// Hides the base property and returns the extended view info created in InitializeDefault.
        /// </summary>
        protected new BaseControlViewInfo ViewInfo
        {
            get
            {
                return _viewInfoExt;
            }
        }

        protected override void InitializeDefault()
        {
            base.InitializeDefault();
            _viewInfoExt = new TextEditViewInfoExt(this);
        }
    }


    internal class PopupLookUpEditFormExt : PopupLookUpEditForm
    {
        /// <summary>
        /// Popup search string. It is cleared when the popup opens and when an auto-search column
        /// header is left-clicked, and it is replaced only when a search finds a row.
        /// </summary>
        string sText;

        public string SText
        {
            get { return sText; }
            set { sText = value; }
        }

        public PopupLookUpEditFormExt(LookUpEdit edit)
            : base(edit)
        {
            
        }
        
        public override void ShowPopupForm()
        {
            base.ShowPopupForm();
            sText = string.Empty;
        }
        
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Only a left-button press can restart the search.
            if((e.Button & MouseButtons.Left) == 0)
                return;

            LookUpPopupHitTest htInfo = ViewInfo.GetHitTest(new Point(e.X, e.Y));
            if(htInfo.HitType == LookUpPopupHitType.ColumnHeader)
            {
                if(CanSearchInPopup && this.Properties.HeaderClickMode == HeaderClickMode.AutoSearch)
                {
                    sText = string.Empty;
                }
            }
        }

        /// <summary>
        /// Handles a key during popup search and returns true when the key is consumed. Printable
        /// characters and backspace edit the search string and scan from the first row. Ctrl+Enter
        /// scans forward from the row after the selection, and Shift+Enter scans backward from the
        /// row before it. Any other control key returns false.
        /// </summary>
        protected override bool DoIncrementalSearch(char keyChar, bool ctrl, bool shift)
        {
            //поиск по одному столбцу
            if (!CanSearchInPopup)
                return false;

            //значения по-умолчанию - вниз к выбранному элементу
            int curIndex = 0;
            int endIndex = this.Filter.RowCount;
            int step = 1;

            string text = sText;
            // Char 8 is backspace, a control character that must still edit the text;
            // KeyPressHelper applies the key within the editor's MaxLength.
            if (!Char.IsControl(keyChar) || keyChar == 8)
            {
                KeyPressHelper helper2 = new KeyPressHelper(text, this.Properties.MaxLength);
                helper2.ProcessChar(keyChar);
                text = helper2.Text;
            }
            else if (keyChar == '\n' && ctrl != false)
            {
                curIndex = this.SelectedIndex + 1;
            }
            else if (keyChar == '\n' && shift != false)
            {
                // With no selection the backward scan starts at the last row: SelectedIndex -1 and
                // RowCount 5 give curIndex 4, and the loop visits 4, 3, 2, 1 and 0 before it
                // reaches endIndex -1.
                curIndex = (this.SelectedIndex < 0 ? this.Filter.RowCount : this.SelectedIndex) - 1;
                step = -1;
                endIndex = -1;
            }
            else
            {
                return false;
            }


            LookUpColumnInfo column = this.ViewInfo.AutoSearchHeader.Column;
            text = this.Properties.CaseSensitiveSearch ? text : text.ToLower();
            int index;
            for (index = curIndex; index != endIndex; index += step)
            {
                // The index is a position among the filtered rows; GetRecordIndex maps it to the
                // data-source record before the auto-search column is read.
                object curValue = Properties.GetDataSourceValue(column, this.Filter.GetRecordIndex(index));
                if (curValue == null)
                {
                    continue;
                }
                String curText = curValue.ToString();
                if (!this.Properties.CaseSensitiveSearch)
                {
                    curText = curText.ToLower();
                }
                if (curText.ToLower().Contains(text.ToLower()))
                {
                    this.SelectedIndex = index;
                    // The search string is stored only on a match, so a keystroke that matches
                    // nothing leaves the previous string and the selection unchanged.
                    sText = text;
                    this.LayoutChanged();
                    // Shows the mask box and copies the matched value into the editor's text.
                    this.OwnerEdit.MaskBox.Visible = true;
                    this.OwnerEdit.Text = curValue.ToString();
                    this.OwnerEdit.ToolTip = "Поиск по: \"" + text + "\"";
                    if (this.OwnerEdit.ToolTipController == null)
                    {
                        this.OwnerEdit.ToolTipController = new ToolTipController();
                    }

                    if (text.Length > 0)
                        ((ToolTipController)this.OwnerEdit.ToolTipController).ShowHint(this.OwnerEdit.ToolTip);
                    else
                        ((ToolTipController)this.OwnerEdit.ToolTipController).HideHint();
                    
                    break;
                }
            }
            Invalidate();
            // True is returned even when no row matched, so the key counts as handled.
            return true;
        }
    }

    class TextEditViewInfoExt : TextEditViewInfo
    {
        public TextEditViewInfoExt(LookUpEdit item) : base(item.Properties) { }
        /// <summary>
        /// Reports that the mask box is allowed while the editor is disabled.
        /// </summary>
        protected override bool AllowMaskBoxWhenDisabled
        {
            get { return true; }
        }
    }
}
