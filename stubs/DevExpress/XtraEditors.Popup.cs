// Stand-in for the DevExpress WinForms library: the editors with a drop-down window
// (DevExpress.XtraEditors LookUpEdit, CheckedComboBoxEdit, PopupContainerEdit, DateEdit), their
// windows (DevExpress.XtraEditors.Popup) and the lookup list layout (DevExpress.XtraEditors.ViewInfo).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Media;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Поле с выпадающим окном: окно открывают кнопка-стрелка (или первая кнопка поля), F4 и Alt+Вниз.
    /// </summary>
    public abstract class PopupBaseEdit : ButtonEdit
    {
        private PopupBaseForm _popupForm;

        /// <summary>Выпадающее окно открыто.</summary>
        public event EventHandler Popup;

        /// <summary>Окно вот-вот откроется; отмена не даёт ему открыться.</summary>
        public event System.ComponentModel.CancelEventHandler QueryPopUp;

        public new RepositoryItemPopupBase Properties { get { return (RepositoryItemPopupBase)base.Properties; } }

        /// <summary>Открывает выпадающее окно.</summary>
        public void ShowPopup()
        {
            if (Properties.ReadOnly || _popupForm != null) return;
            if (QueryPopUp != null)
            {
                System.ComponentModel.CancelEventArgs args = new System.ComponentModel.CancelEventArgs();
                QueryPopUp(this, args);
                if (args.Cancel) return;
            }
            _popupForm = CreatePopupForm();
            _popupForm.FormClosed += delegate { _popupForm = null; };
            _popupForm.ShowPopupForm();
            if (Popup != null) Popup(this, EventArgs.Empty);
        }

        /// <summary>Закрывает выпадающее окно.</summary>
        public void ClosePopup()
        {
            if (_popupForm != null) _popupForm.Close();
        }

        /// <summary>Создаёт выпадающее окно.</summary>
        protected abstract PopupBaseForm CreatePopupForm();

        /// <summary>Стрелка открывает окно, а при открытом окне закрывает его.</summary>
        protected override void OnButtonClick(ButtonPressedEventArgs e)
        {
            if (_popupForm != null) ClosePopup();
            else if (e.Button.Kind == ButtonPredefines.Combo || e.Button.Index == 0) ShowPopup();
            base.OnButtonClick(e);
        }

        /// <summary>Окно закрывается вместе с полем (закрытая вкладка не оставляет его на экране).</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing) ClosePopup();
            base.Dispose(disposing);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F4 || (e.Alt && e.KeyCode == Keys.Down)) ShowPopup();
            base.OnKeyDown(e);
        }
    }

    /// <summary>
    /// Выбор строки из источника данных: EditValue — значение поля ValueMember выбранной строки,
    /// текст — её поле DisplayMember. Набранный текст ищет строку (FindItem).
    /// </summary>
    public class LookUpEdit : PopupBaseEdit
    {
        public new RepositoryItemLookUpEdit Properties { get { return (RepositoryItemLookUpEdit)base.Properties; } }

        protected override bool TextLocked
        {
            get { return base.TextLocked || Properties.SearchMode != SearchMode.AutoComplete; }
        }

        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemLookUpEdit();
        }

        protected override PopupBaseForm CreatePopupForm()
        {
            return new PopupLookUpEditForm(this);
        }

        protected override string GetDisplayText()
        {
            int index = Properties.FindValueIndex(EditValue);
            return index >= 0 ? Properties.GetRowText(index) : (Properties.NullText ?? "");
        }

        /// <summary>Пустой текст снимает выбор, иначе выбирается первая найденная строка.</summary>
        protected override void OnTextEdited(string text)
        {
            if (text.Length == 0)
            {
                SetEditValueKeepText(null);
                return;
            }
            int index = FindItem(text, true, 0);
            if (index >= 0) SetEditValueKeepText(Properties.GetRowValue(index));
        }

        /// <summary>
        /// Номер первой строки начиная с startIndex, текст которой начинается с text (или равен ему
        /// при partialSearch = false), или -1.
        /// </summary>
        protected virtual int FindItem(string text, bool partialSearch, int startIndex)
        {
            if (string.IsNullOrEmpty(text)) return -1;
            StringComparison comparison = Properties.CaseSensitiveSearch ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase;
            int count = Properties.List.Count;
            for (int i = Math.Max(startIndex, 0); i < count; i++)
            {
                string rowText = Properties.GetRowText(i);
                if (partialSearch ? rowText.StartsWith(text, comparison) : string.Equals(rowText, text, comparison)) return i;
            }
            return -1;
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            UpdateDisplayText();
        }
    }

    /// <summary>
    /// Выбор нескольких элементов флажками. EditValue — значения отмеченных элементов через
    /// запятую; с источником данных элементы строятся из его строк.
    /// </summary>
    public class CheckedComboBoxEdit : PopupBaseEdit
    {
        public new RepositoryItemCheckedComboBoxEdit Properties { get { return (RepositoryItemCheckedComboBoxEdit)base.Properties; } }

        public override object EditValue
        {
            get { return base.EditValue; }
            set
            {
                base.EditValue = value;
                ApplyChecks();
            }
        }

        protected override bool TextLocked
        {
            get { return true; }
        }

        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemCheckedComboBoxEdit();
        }

        protected override PopupBaseForm CreatePopupForm()
        {
            return new CheckedComboBoxPopupForm(this);
        }

        protected override string GetDisplayText()
        {
            return string.Join(", ", Properties.Items.Where(i => i.CheckState == CheckState.Checked).Select(i => i.ToString()));
        }

        protected override void OnPropertiesChanged()
        {
            RepositoryItemCheckedComboBoxEdit properties = Properties;
            if (properties.DataSource != null)
            {
                properties.Items.Clear();
                for (int i = 0; i < properties.List.Count; i++)
                {
                    properties.Items.Add(new CheckedListBoxItem(properties.GetRowValue(i), properties.GetRowText(i)));
                }
                ApplyChecks();
            }
            base.OnPropertiesChanged();
        }

        /// <summary>Пользователь отметил элементы: значение собирается из отмеченных.</summary>
        internal void OnItemsChecked()
        {
            EditValue = string.Join(", ", Properties.Items.Where(i => i.CheckState == CheckState.Checked).Select(i => Convert.ToString(i.Value)));
        }

        private void ApplyChecks()
        {
            string[] values = (Convert.ToString(EditValue) ?? "").Split(',').Select(v => v.Trim()).ToArray();
            foreach (CheckedListBoxItem item in Properties.Items)
            {
                item.CheckState = values.Contains(Convert.ToString(item.Value)) ? CheckState.Checked : CheckState.Unchecked;
            }
            UpdateDisplayText();
        }
    }

    /// <summary>
    /// Поле, выпадающее окно которого — заданный PopupContainerControl; текст значения
    /// запрашивается событием QueryDisplayText.
    /// </summary>
    public class PopupContainerEdit : PopupBaseEdit
    {
        /// <summary>Запрос текста для значения.</summary>
        public event QueryDisplayTextEventHandler QueryDisplayText;

        /// <summary>Окно закрывается: запрос значения, выбранного в нём.</summary>
        public event QueryResultValueEventHandler QueryResultValue;

        /// <summary>Значение, выбранное в закрывающемся окне, становится EditValue.</summary>
        internal void AcceptPopupValue()
        {
            QueryResultValueEventArgs args = new QueryResultValueEventArgs(EditValue);
            if (QueryResultValue != null) QueryResultValue(this, args);
            EditValue = args.Value;
        }

        public new RepositoryItemPopupContainerEdit Properties { get { return (RepositoryItemPopupContainerEdit)base.Properties; } }

        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemPopupContainerEdit();
        }

        protected override PopupBaseForm CreatePopupForm()
        {
            return new ContainerPopupForm(this);
        }

        protected override string GetDisplayText()
        {
            QueryDisplayTextEventArgs args = new QueryDisplayTextEventArgs(EditValue, base.GetDisplayText());
            if (QueryDisplayText != null) QueryDisplayText(this, args);
            return args.DisplayText;
        }
    }

    /// <summary>Элемент, который показывается в выпадающем окне PopupContainerEdit.</summary>
    public class PopupContainerControl : Panel, System.ComponentModel.ISupportInitialize
    {
        public PopupContainerControl()
        {
            Visible = false;
        }

        /// <summary>Поле, в окне которого элемент показан сейчас.</summary>
        public PopupContainerEdit OwnerEdit { get; internal set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>
    /// Поле даты: EditValue — DateTime или null. Набранный текст разбирается при уходе с поля,
    /// выпадающее окно — календарь.
    /// </summary>
    public class DateEdit : PopupBaseEdit
    {
        public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }

        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemDateEdit();
        }

        protected override PopupBaseForm CreatePopupForm()
        {
            return new DatePopupForm(this);
        }

        /// <summary>
        /// The text here is always the short date of the current culture, whatever display format
        /// the properties carry, while DevExpress DateEdit formats the value by its DisplayFormat
        /// setting.
        /// </summary>
        protected override string GetDisplayText()
        {
            return EditValue is DateTime ? ((DateTime)EditValue).ToShortDateString() : "";
        }

        /// <summary>Набранная полностью дата становится значением сразу: под Mono уход с поля
        /// (OnLeave) до нажатой кнопки может не дойти.</summary>
        protected override void OnTextEdited(string text)
        {
            DateTime date;
            if (text.Trim().Length >= 8 && DateTime.TryParse(text, out date))
                SetEditValueKeepText(date.Date);
        }

        /// <summary>Пустой текст даёт null (если можно), неразборчивый — прежнее значение.</summary>
        protected override void OnLeave(EventArgs e)
        {
            string text = Text.Trim();
            DateTime date;
            if (text.Length == 0 && Properties.AllowNullInput != DefaultBoolean.False)
                EditValue = null;
            else if (DateTime.TryParse(text, out date))
                EditValue = date.Date;
            else if (Properties.Mask.BeepOnError)
                SystemSounds.Beep.Play();
            UpdateDisplayText();
            base.OnLeave(e);
        }
    }
}

namespace DevExpress.XtraEditors.Popup
{
    /// <summary>
    /// Выпадающее окно под полем редактора: без рамки, закрывается по Escape и, если задано
    /// CloseOnLostFocus, при потере фокуса.
    /// </summary>
    public class PopupBaseForm : Form
    {
        private readonly PopupBaseEdit _edit;

        public PopupBaseForm(PopupBaseEdit edit)
        {
            _edit = edit;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            KeyPreview = true;
            Font = edit.Font;
        }

        /// <summary>Показывает окно под полем.</summary>
        public virtual void ShowPopupForm()
        {
            Size size = CalcFormSize();
            Size minSize = _edit.Properties.PopupFormMinSize;
            Size = new Size(Math.Max(Math.Max(size.Width, minSize.Width), _edit.Width), Math.Max(size.Height, minSize.Height));
            Location = _edit.PointToScreen(new Point(0, _edit.Height));
            Show(_edit.FindForm());
        }

        /// <summary>Нужный окну размер.</summary>
        protected virtual Size CalcFormSize()
        {
            return new Size(_edit.Width, 200);
        }

        /// <summary>
        /// Закрывает окно и возвращает фокус полю. Form.Close под Mono не закрывает его, пока
        /// активна модальная карточка, из которой оно открыто: окно сообщает FormClosed и
        /// освобождается само.
        /// </summary>
        public new void Close()
        {
            if (IsDisposed) return;
            bool focused = ContainsFocus;
            OnFormClosed(new FormClosedEventArgs(CloseReason.UserClosing));
            Dispose();
            if (focused) _edit.MaskBox.Focus();
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            if (_edit.Properties.CloseOnLostFocus) Close();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
            base.OnKeyDown(e);
        }
    }

    /// <summary>
    /// Выпадающий список строк источника данных в колонках LookUpEdit. Стрелки и мышь выбирают
    /// строку, Enter и щелчок принимают её, набираемые символы ищут строку (DoIncrementalSearch).
    /// </summary>
    public class PopupLookUpEditForm : PopupBaseForm
    {
        private readonly LookUpEdit _ownerEdit;
        private readonly LookUpListFilter _filter;
        private readonly PopupLookUpEditFormViewInfo _viewInfo;
        private readonly VScrollBar _scrollBar = new VScrollBar();
        private int _selectedIndex = -1;
        private string _searchText = "";

        public PopupLookUpEditForm(LookUpEdit edit) : base(edit)
        {
            _ownerEdit = edit;
            _filter = new LookUpListFilter(edit.Properties);
            _viewInfo = new PopupLookUpEditFormViewInfo(this);
            DoubleBuffered = true;
            BackColor = SystemColors.Window;
            _scrollBar.Dock = DockStyle.Right;
            _scrollBar.Scroll += delegate { Invalidate(); };
            Controls.Add(_scrollBar);
            _selectedIndex = _filter.GetFilterIndex(edit.Properties.FindValueIndex(edit.EditValue));
        }

        public LookUpEdit OwnerEdit { get { return _ownerEdit; } }

        public RepositoryItemLookUpEdit Properties { get { return _ownerEdit.Properties; } }

        /// <summary>Порядок строк в списке.</summary>
        public LookUpListFilter Filter { get { return _filter; } }

        public PopupLookUpEditFormViewInfo ViewInfo { get { return _viewInfo; } }

        /// <summary>Можно ли искать набором символов.</summary>
        public bool CanSearchInPopup { get { return _viewInfo.AutoSearchHeader.Column != null; } }

        /// <summary>Выбранная строка списка (в порядке Filter) или -1.</summary>
        public int SelectedIndex
        {
            get { return _selectedIndex; }
            set
            {
                _selectedIndex = Math.Max(-1, Math.Min(value, _filter.RowCount - 1));
                if (_selectedIndex >= 0 && _scrollBar.Visible)
                {
                    int rows = _viewInfo.VisibleRowCount;
                    if (_selectedIndex < TopIndex) TopIndex = _selectedIndex;
                    else if (_selectedIndex >= TopIndex + rows) TopIndex = _selectedIndex - rows + 1;
                }
                Invalidate();
            }
        }

        /// <summary>Первая видимая строка.</summary>
        internal int TopIndex
        {
            get { return _scrollBar.Visible ? _scrollBar.Value : 0; }
            set { _scrollBar.Value = Math.Max(0, Math.Min(value, _scrollBar.Maximum - _scrollBar.LargeChange + 1)); }
        }

        /// <summary>Ширина списка без полосы прокрутки.</summary>
        internal int ListWidth
        {
            get { return ClientSize.Width - (_scrollBar.Visible ? _scrollBar.Width : 0); }
        }

        /// <summary>Пересчитывает полосу прокрутки и перерисовывает список.</summary>
        public void LayoutChanged()
        {
            int rows = _viewInfo.VisibleRowCount;
            _scrollBar.Visible = _filter.RowCount > rows;
            _scrollBar.Maximum = Math.Max(0, _filter.RowCount - 1);
            _scrollBar.LargeChange = Math.Max(1, rows);
            Invalidate();
        }

        public override void ShowPopupForm()
        {
            _searchText = "";
            base.ShowPopupForm();
            LayoutChanged();
            SelectedIndex = _selectedIndex;
        }

        protected override Size CalcFormSize()
        {
            int rows = Math.Max(1, Math.Min(_filter.RowCount, Properties.DropDownRows));
            return new Size(_ownerEdit.Width, _viewInfo.HeaderHeight + rows * _viewInfo.RowHeight + 2);
        }

        /// <summary>
        /// Дописывает символ к искомому тексту и выбирает первую строку, текст которой в колонке
        /// поиска начинается с него.
        /// </summary>
        protected virtual bool DoIncrementalSearch(char keyChar, bool ctrl, bool shift)
        {
            if (!CanSearchInPopup || Char.IsControl(keyChar) && keyChar != '\b') return false;
            KeyPressHelper helper = new KeyPressHelper(_searchText, Properties.MaxLength);
            helper.ProcessChar(keyChar);
            for (int index = 0; index < _filter.RowCount; index++)
            {
                object value = Properties.GetDataSourceValue(_viewInfo.AutoSearchHeader.Column, _filter.GetRecordIndex(index));
                if (Convert.ToString(value).StartsWith(helper.Text, StringComparison.CurrentCultureIgnoreCase))
                {
                    _searchText = helper.Text;
                    SelectedIndex = index;
                    break;
                }
            }
            return true;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (DoIncrementalSearch(e.KeyChar, (ModifierKeys & Keys.Control) != 0, (ModifierKeys & Keys.Shift) != 0)) e.Handled = true;
        }

        /// <summary>Стрелки и листание выбирают строку, а не переводят фокус на полосу прокрутки.</summary>
        protected override bool IsInputKey(Keys keyData)
        {
            Keys key = keyData & Keys.KeyCode;
            return key == Keys.Up || key == Keys.Down || key == Keys.PageUp || key == Keys.PageDown || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            int rows = Math.Max(1, _viewInfo.VisibleRowCount);
            switch (e.KeyCode)
            {
                case Keys.Up: SelectedIndex = Math.Max(0, _selectedIndex - 1); break;
                case Keys.Down: SelectedIndex = _selectedIndex + 1; break;
                case Keys.PageUp: SelectedIndex = Math.Max(0, _selectedIndex - rows); break;
                case Keys.PageDown: SelectedIndex = _selectedIndex + rows; break;
                case Keys.Enter:
                    if (!e.Control && !e.Shift) Accept();
                    break;
            }
            base.OnKeyDown(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            LookUpPopupHitTest hit = _viewInfo.GetHitTest(e.Location);
            if (hit.HitType == LookUpPopupHitType.Row)
            {
                SelectedIndex = hit.Index;
            }
            else if (hit.HitType == LookUpPopupHitType.ColumnHeader)
            {
                if (Properties.HeaderClickMode == HeaderClickMode.AutoSearch) _viewInfo.AutoSearchHeader.Column = hit.Column;
                else _filter.Sort(hit.Column, ColumnSortOrder.Ascending);
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left && _viewInfo.GetHitTest(e.Location).HitType == LookUpPopupHitType.Row) Accept();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (_scrollBar.Visible) TopIndex -= e.Delta / 40;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            _viewInfo.Draw(e.Graphics);
        }

        private void Accept()
        {
            if (_selectedIndex >= 0) _ownerEdit.EditValue = Properties.GetRowValue(_filter.GetRecordIndex(_selectedIndex));
            Close();
        }
    }

    /// <summary>
    /// Порядок строк выпадающего списка: номер строки списка → номер строки источника данных.
    /// Строки сортируются по первой колонке с заданным порядком сортировки.
    /// </summary>
    public class LookUpListFilter
    {
        private readonly RepositoryItemLookUpEdit _properties;
        private List<int> _records;

        public LookUpListFilter(RepositoryItemLookUpEdit properties)
        {
            _properties = properties;
            _records = Enumerable.Range(0, properties.List.Count).ToList();
            LookUpColumnInfo sorted = properties.Columns.FirstOrDefault(c => c.SortOrder != ColumnSortOrder.None);
            if (sorted != null) Sort(sorted, sorted.SortOrder);
        }

        public int RowCount { get { return _records.Count; } }

        /// <summary>Номер строки источника данных для строки списка.</summary>
        public int GetRecordIndex(int index)
        {
            return _records[index];
        }

        /// <summary>Номер строки списка для строки источника данных или -1.</summary>
        public int GetFilterIndex(int recordIndex)
        {
            return _records.IndexOf(recordIndex);
        }

        /// <summary>Сортирует строки по значениям колонки.</summary>
        public void Sort(LookUpColumnInfo column, ColumnSortOrder order)
        {
            Comparer comparer = Comparer.DefaultInvariant;
            List<int> sorted = _records.OrderBy(r => _properties.GetDataSourceValue(column, r), Comparer<object>.Create(comparer.Compare)).ToList();
            if (order == ColumnSortOrder.Descending) sorted.Reverse();
            _records = sorted;
        }
    }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    /// <summary>Часть выпадающего списка под указателем.</summary>
    public enum LookUpPopupHitType { None, ColumnHeader, Row }

    /// <summary>Что находится в точке выпадающего списка.</summary>
    public class LookUpPopupHitTest
    {
        private readonly LookUpPopupHitType _hitType;
        private readonly LookUpColumnInfo _column;
        private readonly int _index;

        public LookUpPopupHitTest(LookUpPopupHitType hitType, LookUpColumnInfo column, int index)
        {
            _hitType = hitType;
            _column = column;
            _index = index;
        }

        public LookUpPopupHitType HitType { get { return _hitType; } }
        public LookUpColumnInfo Column { get { return _column; } }
        public int Index { get { return _index; } }
    }

    /// <summary>Заголовок колонки, по которой идёт поиск набором символов.</summary>
    public class LookUpColumnHeaderInfo
    {
        public LookUpColumnInfo Column { get; set; }
    }

    /// <summary>Разметка выпадающего списка: заголовок, строки и колонки; рисует список.</summary>
    public class PopupLookUpEditFormViewInfo
    {
        private readonly PopupLookUpEditForm _form;
        private readonly List<LookUpColumnInfo> _columns;
        private readonly LookUpColumnHeaderInfo _autoSearchHeader = new LookUpColumnHeaderInfo();

        public PopupLookUpEditFormViewInfo(PopupLookUpEditForm form)
        {
            _form = form;
            RepositoryItemLookUpEdit properties = form.Properties;
            _columns = properties.Columns.Where(c => c.Visible).ToList();
            if (_columns.Count == 0) _columns.Add(new LookUpColumnInfo(properties.DisplayMember, properties.DisplayMember));
            _autoSearchHeader.Column = _columns.FirstOrDefault(c => c.FieldName == properties.DisplayMember) ?? _columns[0];
        }

        public LookUpColumnHeaderInfo AutoSearchHeader { get { return _autoSearchHeader; } }

        public int RowHeight { get { return _form.Font.Height + 4; } }

        public int HeaderHeight { get { return _form.Properties.ShowHeader ? RowHeight + 2 : 0; } }

        /// <summary>Сколько строк помещается в окне.</summary>
        public int VisibleRowCount { get { return Math.Max(1, (_form.ClientSize.Height - HeaderHeight) / RowHeight); } }

        /// <summary>Что находится в точке окна.</summary>
        public LookUpPopupHitTest GetHitTest(Point point)
        {
            LookUpColumnInfo column = null;
            foreach (KeyValuePair<LookUpColumnInfo, Rectangle> bounds in ColumnBounds())
            {
                if (point.X >= bounds.Value.Left && point.X < bounds.Value.Right) column = bounds.Key;
            }
            if (point.Y < HeaderHeight) return new LookUpPopupHitTest(column == null ? LookUpPopupHitType.None : LookUpPopupHitType.ColumnHeader, column, -1);
            int index = _form.TopIndex + (point.Y - HeaderHeight) / RowHeight;
            return index < _form.Filter.RowCount
                ? new LookUpPopupHitTest(LookUpPopupHitType.Row, column, index)
                : new LookUpPopupHitTest(LookUpPopupHitType.None, column, -1);
        }

        /// <summary>Рисует заголовок и видимые строки.</summary>
        public void Draw(Graphics graphics)
        {
            List<KeyValuePair<LookUpColumnInfo, Rectangle>> columns = ColumnBounds();
            if (HeaderHeight > 0)
            {
                graphics.FillRectangle(SystemBrushes.Control, 0, 0, _form.ClientSize.Width, HeaderHeight);
                foreach (KeyValuePair<LookUpColumnInfo, Rectangle> column in columns)
                {
                    Rectangle cell = new Rectangle(column.Value.X, 0, column.Value.Width, HeaderHeight);
                    TextRenderer.DrawText(graphics, column.Key.Caption, _form.Font, cell, SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                }
            }
            for (int row = 0; row < VisibleRowCount + 1; row++)
            {
                int index = _form.TopIndex + row;
                if (index >= _form.Filter.RowCount) break;
                int top = HeaderHeight + row * RowHeight;
                bool selected = index == _form.SelectedIndex;
                if (selected) graphics.FillRectangle(SystemBrushes.Highlight, 0, top, _form.ClientSize.Width, RowHeight);
                foreach (KeyValuePair<LookUpColumnInfo, Rectangle> column in columns)
                {
                    object value = _form.Properties.GetDataSourceValue(column.Key, _form.Filter.GetRecordIndex(index));
                    Rectangle cell = new Rectangle(column.Value.X, top, column.Value.Width, RowHeight);
                    TextRenderer.DrawText(graphics, Convert.ToString(value), _form.Font, cell,
                        selected ? SystemColors.HighlightText : SystemColors.WindowText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                }
            }
        }

        /// <summary>Колонки делят ширину окна пропорционально своей ширине.</summary>
        private List<KeyValuePair<LookUpColumnInfo, Rectangle>> ColumnBounds()
        {
            List<KeyValuePair<LookUpColumnInfo, Rectangle>> result = new List<KeyValuePair<LookUpColumnInfo, Rectangle>>();
            int width = _form.ListWidth;
            int total = Math.Max(1, _columns.Sum(c => Math.Max(1, c.Width)));
            int left = 0;
            foreach (LookUpColumnInfo column in _columns)
            {
                int columnWidth = width * Math.Max(1, column.Width) / total;
                result.Add(new KeyValuePair<LookUpColumnInfo, Rectangle>(column, new Rectangle(left, 0, columnWidth, 0)));
                left += columnWidth;
            }
            return result;
        }
    }
}

namespace DevExpress.XtraEditors.Popup
{
    /// <summary>Выпадающий список с флажками CheckedComboBoxEdit; первый элемент отмечает все.</summary>
    internal class CheckedComboBoxPopupForm : PopupBaseForm
    {
        private readonly CheckedComboBoxEdit _edit;
        private readonly CheckedListBox _list = new CheckedListBox();
        private readonly bool _hasSelectAll;
        private bool _syncing;

        public CheckedComboBoxPopupForm(CheckedComboBoxEdit edit) : base(edit)
        {
            _edit = edit;
            _hasSelectAll = !string.IsNullOrEmpty(edit.Properties.SelectAllItemCaption);
            _list.Dock = DockStyle.Fill;
            _list.CheckOnClick = true;
            if (_hasSelectAll) _list.Items.Add(edit.Properties.SelectAllItemCaption);
            foreach (CheckedListBoxItem item in edit.Properties.Items)
            {
                _list.Items.Add(item.ToString(), item.CheckState == CheckState.Checked);
            }
            _list.ItemCheck += ListItemCheck;
            Controls.Add(_list);
        }

        protected override Size CalcFormSize()
        {
            return new Size(_edit.Width, Math.Min(_list.Items.Count, 10) * _list.ItemHeight + 8);
        }

        private void ListItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (_syncing) return;
            _syncing = true;
            int first = _hasSelectAll ? 1 : 0;
            for (int i = first; i < _list.Items.Count; i++)
            {
                bool all = _hasSelectAll && e.Index == 0;
                CheckState state = all || i == e.Index ? e.NewValue : _list.GetItemCheckState(i);
                if (all) _list.SetItemCheckState(i, state);
                _edit.Properties.Items[i - first].CheckState = state;
            }
            _syncing = false;
            _edit.OnItemsChecked();
        }
    }

    /// <summary>Выпадающее окно PopupContainerEdit: на время показа в него переносится PopupControl.</summary>
    internal class ContainerPopupForm : PopupBaseForm
    {
        private readonly PopupContainerControl _control;
        private readonly Control _parent;

        private readonly PopupContainerEdit _edit;

        public ContainerPopupForm(PopupContainerEdit edit) : base(edit)
        {
            _edit = edit;
            _control = edit.Properties.PopupControl;
            if (_control == null) return;
            _control.OwnerEdit = edit;
            _parent = _control.Parent;
            _control.Dock = DockStyle.Fill;
            Controls.Add(_control);
            _control.Visible = true;
        }

        protected override Size CalcFormSize()
        {
            return _control == null ? base.CalcFormSize() : _control.Size;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            _edit.AcceptPopupValue();
            if (_control != null)
            {
                _control.Visible = false;
                _control.Dock = DockStyle.None;
                if (_parent != null) _parent.Controls.Add(_control);
            }
            base.OnFormClosed(e);
        }
    }

    /// <summary>Выпадающий календарь DateEdit.</summary>
    internal class DatePopupForm : PopupBaseForm
    {
        private readonly MonthCalendar _calendar = new MonthCalendar();

        public DatePopupForm(DateEdit edit) : base(edit)
        {
            _calendar.MaxSelectionCount = 1;
            if (edit.EditValue is DateTime) _calendar.SetDate((DateTime)edit.EditValue);
            _calendar.DateSelected += delegate(object sender, DateRangeEventArgs e)
            {
                edit.EditValue = e.Start.Date;
                Close();
            };
            Controls.Add(_calendar);
        }

        protected override Size CalcFormSize()
        {
            return _calendar.Size;
        }
    }
}
