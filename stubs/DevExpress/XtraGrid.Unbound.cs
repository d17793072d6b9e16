// Stand-in for the DevExpress WinForms library: unbound columns of a grid view (their values come
// from CustomUnboundColumnData), the focused row and column, cell values by column, and the view's
// appearance and menu settings (kept, not drawn).
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    /// <summary>Итог колонки.</summary>
    public class GridSummaryItem
    {
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }
        public DevExpress.Data.SummaryItemType SummaryType { get; set; }
    }

    /// <summary>Итог группы строк: поле, вид итога и формат.</summary>
    public class GridGroupSummaryItem : GridSummaryItem
    {
        public GridGroupSummaryItem(DevExpress.Data.SummaryItemType summaryType, string fieldName, DevExpress.XtraGrid.Columns.GridColumn showInGroupColumnFooter, string displayFormat)
        {
            SummaryType = summaryType;
            FieldName = fieldName;
            ShowInGroupColumnFooter = showInGroupColumnFooter;
            DisplayFormat = displayFormat;
        }

        public DevExpress.XtraGrid.Columns.GridColumn ShowInGroupColumnFooter { get; set; }
    }

    /// <summary>Итоги групп представления.</summary>
    public class GridGroupSummaryItemCollection : System.Collections.ObjectModel.Collection<GridSummaryItem>
    {
        public void AddRange(GridSummaryItem[] items)
        {
            foreach (GridSummaryItem item in items) Add(item);
        }
    }
}

namespace DevExpress.Data
{
    /// <summary>Тип значений свободной колонки; Bound - колонка поля источника.</summary>
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }

    /// <summary>Вид итога колонки.</summary>
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
}

namespace DevExpress.XtraGrid.Views.Base
{
    using DevExpress.XtraGrid.Columns;

    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

    /// <summary>Значение свободной колонки: запрос (IsGetData) или запись введенного (IsSetData).</summary>
    public class CustomColumnDataEventArgs : EventArgs
    {
        private readonly GridColumn _column;
        private readonly int _rowHandle;
        private readonly bool _isGetData;

        public CustomColumnDataEventArgs(GridColumn column, int rowHandle, object value, bool isGetData)
        {
            _column = column;
            _rowHandle = rowHandle;
            _isGetData = isGetData;
            Value = value;
        }

        public GridColumn Column { get { return _column; } }
        public int RowHandle { get { return _rowHandle; } }
        /// <summary>Номер строки в источнике данных (здесь строки таблицы идут в порядке источника).</summary>
        public int ListSourceRowIndex { get { return _rowHandle; } }
        public bool IsGetData { get { return _isGetData; } }
        public bool IsSetData { get { return !_isGetData; } }
        public object Value { get; set; }
    }

    public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);

    /// <summary>Фильтр колонки: его строка условия.</summary>
    public class ViewColumnFilterInfo
    {
        public ViewColumnFilterInfo(string filterString)
        {
            Filter = new ColumnFilterInfo(filterString);
        }

        public ColumnFilterInfo Filter { get; private set; }
    }

    /// <summary>Фильтры колонок представления; у колонки без фильтра - null (здесь фильтров не задают).</summary>
    public class ViewFilter
    {
        public ViewColumnFilterInfo this[GridColumn column]
        {
            get { return null; }
        }
    }


    /// <summary>Смена текущей колонки.</summary>
    public class FocusedColumnChangedEventArgs : EventArgs
    {
        private readonly GridColumn _prevFocusedColumn;
        private readonly GridColumn _focusedColumn;

        public FocusedColumnChangedEventArgs(GridColumn prevFocusedColumn, GridColumn focusedColumn)
        {
            _prevFocusedColumn = prevFocusedColumn;
            _focusedColumn = focusedColumn;
        }

        public GridColumn PrevFocusedColumn { get { return _prevFocusedColumn; } }
        public GridColumn FocusedColumn { get { return _focusedColumn; } }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;

    /// <summary>Как показывается текущая ячейка.</summary>
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }

    /// <summary>Контекстные меню представления (в этой таблице их нет).</summary>
    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; }
        public bool EnableFooterMenu { get; set; }
        public bool EnableGroupPanelMenu { get; set; }
    }

    /// <summary>Оформление частей представления (сохраняется, таблица рисуется по-своему).</summary>
    public class GridViewAppearances
    {
        private readonly AppearanceObject _bandPanel = new AppearanceObject();
        private readonly AppearanceObject _bandPanelBackground = new AppearanceObject();
        private readonly AppearanceObject _columnFilterButton = new AppearanceObject();
        private readonly AppearanceObject _columnFilterButtonActive = new AppearanceObject();
        private readonly AppearanceObject _empty = new AppearanceObject();
        private readonly AppearanceObject _evenRow = new AppearanceObject();
        private readonly AppearanceObject _filterCloseButton = new AppearanceObject();
        private readonly AppearanceObject _filterPanel = new AppearanceObject();
        private readonly AppearanceObject _fixedLine = new AppearanceObject();
        private readonly AppearanceObject _focusedCell = new AppearanceObject();
        private readonly AppearanceObject _focusedRow = new AppearanceObject();
        private readonly AppearanceObject _footerPanel = new AppearanceObject();
        private readonly AppearanceObject _groupButton = new AppearanceObject();
        private readonly AppearanceObject _groupFooter = new AppearanceObject();
        private readonly AppearanceObject _groupPanel = new AppearanceObject();
        private readonly AppearanceObject _groupRow = new AppearanceObject();
        private readonly AppearanceObject _headerPanel = new AppearanceObject();
        private readonly AppearanceObject _headerPanelBackground = new AppearanceObject();
        private readonly AppearanceObject _hideSelectionRow = new AppearanceObject();
        private readonly AppearanceObject _horzLine = new AppearanceObject();
        private readonly AppearanceObject _oddRow = new AppearanceObject();
        private readonly AppearanceObject _preview = new AppearanceObject();
        private readonly AppearanceObject _row = new AppearanceObject();
        private readonly AppearanceObject _rowSeparator = new AppearanceObject();
        private readonly AppearanceObject _selectedRow = new AppearanceObject();
        private readonly AppearanceObject _vertLine = new AppearanceObject();

        public AppearanceObject BandPanel { get { return _bandPanel; } }
        public AppearanceObject BandPanelBackground { get { return _bandPanelBackground; } }
        public AppearanceObject ColumnFilterButton { get { return _columnFilterButton; } }
        public AppearanceObject ColumnFilterButtonActive { get { return _columnFilterButtonActive; } }
        public AppearanceObject Empty { get { return _empty; } }
        public AppearanceObject EvenRow { get { return _evenRow; } }
        public AppearanceObject FilterCloseButton { get { return _filterCloseButton; } }
        public AppearanceObject FilterPanel { get { return _filterPanel; } }
        public AppearanceObject FixedLine { get { return _fixedLine; } }
        public AppearanceObject FocusedCell { get { return _focusedCell; } }
        public AppearanceObject FocusedRow { get { return _focusedRow; } }
        public AppearanceObject FooterPanel { get { return _footerPanel; } }
        public AppearanceObject GroupButton { get { return _groupButton; } }
        public AppearanceObject GroupFooter { get { return _groupFooter; } }
        public AppearanceObject GroupPanel { get { return _groupPanel; } }
        public AppearanceObject GroupRow { get { return _groupRow; } }
        public AppearanceObject HeaderPanel { get { return _headerPanel; } }
        public AppearanceObject HeaderPanelBackground { get { return _headerPanelBackground; } }
        public AppearanceObject HideSelectionRow { get { return _hideSelectionRow; } }
        public AppearanceObject HorzLine { get { return _horzLine; } }
        public AppearanceObject OddRow { get { return _oddRow; } }
        public AppearanceObject Preview { get { return _preview; } }
        public AppearanceObject Row { get { return _row; } }
        public AppearanceObject RowSeparator { get { return _rowSeparator; } }
        public AppearanceObject SelectedRow { get { return _selectedRow; } }
        public AppearanceObject VertLine { get { return _vertLine; } }
    }

    /// <summary>Оформление частей представления при печати (сохраняется).</summary>
    public class GridViewPrintAppearances
    {
        private readonly AppearanceObject _filterPanel = new AppearanceObject();
        private readonly AppearanceObject _footerPanel = new AppearanceObject();
        private readonly AppearanceObject _groupFooter = new AppearanceObject();
        private readonly AppearanceObject _groupRow = new AppearanceObject();
        private readonly AppearanceObject _headerPanel = new AppearanceObject();
        private readonly AppearanceObject _lines = new AppearanceObject();

        public AppearanceObject FilterPanel { get { return _filterPanel; } }
        public AppearanceObject FooterPanel { get { return _footerPanel; } }
        public AppearanceObject GroupFooter { get { return _groupFooter; } }
        public AppearanceObject GroupRow { get { return _groupRow; } }
        public AppearanceObject HeaderPanel { get { return _headerPanel; } }
        public AppearanceObject Lines { get { return _lines; } }
    }

    public partial class GridView
    {
        private readonly GridViewAppearances _appearance = new GridViewAppearances();
        private readonly GridOptionsMenu _optionsMenu = new GridOptionsMenu();
        private GridColumn _focusedColumn;

        /// <summary>Значение свободной колонки нужно показать или записать.</summary>
        public event CustomColumnDataEventHandler CustomUnboundColumnData;

        /// <summary>Значение ячейки изменено.</summary>
        public event CellValueChangedEventHandler CellValueChanged;

        /// <summary>Значение ячейки вот-вот изменится (правка еще не записана).</summary>
        public event CellValueChangedEventHandler CellValueChanging;

        /// <summary>Ячейка открывается для правки: обработчик видит ее редактор.</summary>
        public event CustomRowCellEditEventHandler CustomRowCellEditForEditing;

        /// <summary>Текущая колонка сменилась.</summary>
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;

        public GridViewAppearances Appearance { get { return _appearance; } }
        public GridOptionsMenu OptionsMenu { get { return _optionsMenu; } }
        public string PaintStyleName { get; set; }
        public string NewItemRowText { get; set; }
        public DrawFocusRectStyle FocusRectStyle { get; set; }

        /// <summary>Номер текущей строки; -1, если ее нет.</summary>
        public int FocusedRowHandle
        {
            // With no current cell this stub returns -1. DevExpress reports a missing focus with
            // GridControl.InvalidRowHandle and uses negative handles such as -1 for group rows, so
            // a check against -1 means something different there.
            get { return _gridControl == null || _gridControl.Grid.CurrentCell == null ? -1 : _gridControl.Grid.CurrentCell.RowIndex; }
            set { FocusCell(value, FocusedColumn); }
        }

        /// <summary>Строка источника данных в фокусе или null.</summary>
        public object GetFocusedRow()
        {
            return GetRow(FocusedRowHandle);
        }

        /// <summary>Поведение таблицы: только чтение.</summary>
        public GridOptionsBehavior OptionsBehavior
        {
            get { return _optionsBehavior ?? (_optionsBehavior = new GridOptionsBehavior(this)); }
        }

        private GridOptionsBehavior _optionsBehavior;

        /// <summary>Таблица только для чтения.</summary>
        internal void ApplyReadOnly(bool readOnly)
        {
            if (_gridControl != null) _gridControl.Grid.ReadOnly = readOnly;
        }

        /// <summary>Текущая колонка.</summary>
        public GridColumn FocusedColumn
        {
            get { return _focusedColumn; }
            set { FocusCell(FocusedRowHandle, value); }
        }

        /// <summary>Значение ячейки колонки в строке: поле строки или значение свободной колонки.</summary>
        /// <summary>Значение поля строки (поле без колонки читается так же).</summary>
        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            return GetRowCellValue(rowHandle, Columns[fieldName] ?? new GridColumn { FieldName = fieldName });
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            object row = GetRow(rowHandle);
            if (row == null) return null;
            if (column.UnboundType != DevExpress.Data.UnboundColumnType.Bound) return GetUnboundValue(column, rowHandle);
            var property = System.ComponentModel.TypeDescriptor.GetProperties(row).Find(column.FieldName, false);
            return property == null ? null : property.GetValue(row);
        }

        /// <summary>Записывает значение в поле строки (свободной колонке - через CustomUnboundColumnData).</summary>
        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            // Unlike DevExpress, whose SetRowCellValue raises CellValueChanged, this stub does not
            // raise that event itself. It only writes the value, to the field or through
            // CustomUnboundColumnData, and repaints the row.
            object row = GetRow(rowHandle);
            if (row == null) return;
            if (column.UnboundType != DevExpress.Data.UnboundColumnType.Bound)
            {
                if (CustomUnboundColumnData != null) CustomUnboundColumnData(this, new CustomColumnDataEventArgs(column, rowHandle, value, false));
            }
            else
            {
                var property = System.ComponentModel.TypeDescriptor.GetProperties(row).Find(column.FieldName, false);
                if (property != null) property.SetValue(row, value);
            }
            _gridControl.Grid.InvalidateRow(rowHandle);
        }

        /// <summary>Источник данных таблицы представления.</summary>
        public object DataSource
        {
            get { return _gridControl == null ? null : _gridControl.DataSource; }
        }

        /// <summary>Номер строки записи с номером listIndex в источнике (строки идут в его порядке).</summary>
        public int GetRowHandle(int listIndex)
        {
            // Returns listIndex unchanged. In DevExpress, sorting, grouping or filtering makes row
            // handles differ from data source indexes, so this one-to-one mapping holds only in
            // this stub.
            return listIndex;
        }

        /// <summary>Прокручивает таблицу к строке.</summary>
        public void MakeRowVisible(int rowHandle, bool invalidate)
        {
            if (_gridControl == null || rowHandle < 0 || rowHandle >= _gridControl.Grid.Rows.Count) return;
            // The invalidate flag, which in DevExpress asks for the row to be repainted, is
            // ignored here. The row is always made the first displayed row, even when it is
            // already in view.
            _gridControl.Grid.FirstDisplayedScrollingRowIndex = rowHandle;
        }

        /// <summary>Текст значения value в колонке: у списка выбора - его текст, иначе само значение.</summary>
        public string GetDisplayTextByColumnValue(GridColumn column, object value)
        {
            DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lookUp = column.ColumnEdit as DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit;
            if (lookUp != null) return lookUp.GetDisplayText(value);
            string text = column.DisplayFormat.Format(value);
            return text ?? Convert.ToString(value);
        }

        /// <summary>Текст ячейки колонки в строке.</summary>
        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            return GetDisplayTextByColumnValue(column, GetRowCellValue(rowHandle, column));
        }

        /// <summary>Фильтры колонок (в этой таблице колонки не фильтруются, фильтров нет).</summary>
        public ViewFilter ActiveFilter { get { return _activeFilter; } }

        private readonly ViewFilter _activeFilter = new ViewFilter();

        /// <summary>Значение ячейки колонки в текущей строке.</summary>
        public object GetFocusedRowCellValue(GridColumn column)
        {
            return GetRowCellValue(FocusedRowHandle, column);
        }

        private object GetUnboundValue(GridColumn column, int rowHandle)
        {
            var args = new CustomColumnDataEventArgs(column, rowHandle, null, true);
            if (CustomUnboundColumnData != null) CustomUnboundColumnData(this, args);
            return args.Value;
        }

        /// <summary>Сообщает CellValueChanged; введенное в свободную колонку передается CustomUnboundColumnData.</summary>
        private void GridUnboundCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            var column = (GridColumn)_gridControl.Grid.Columns[e.ColumnIndex].Tag;
            object value = _gridControl.Grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            if (CellValueChanged != null) CellValueChanged(this, new CellValueChangedEventArgs(e.RowIndex, column, value));
            if (column.UnboundType == DevExpress.Data.UnboundColumnType.Bound || CustomUnboundColumnData == null) return;
            // Введенный текст свободной числовой колонки передается числом.
            if (column.UnboundType == DevExpress.Data.UnboundColumnType.Decimal && value is string)
                value = string.IsNullOrEmpty((string)value) ? null : (object)decimal.Parse((string)value);
            CustomUnboundColumnData(this, new CustomColumnDataEventArgs(column, e.RowIndex, value, false));
        }

        private static readonly DevExpress.XtraEditors.Repository.RepositoryItemTextEdit DefaultEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();

        private void GridCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            var column = (GridColumn)_gridControl.Grid.Columns[e.ColumnIndex].Tag;
            var popup = column.ColumnEdit as DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit;
            if (popup != null)
            {
                e.Cancel = true;
                ShowCellPopup(popup, e.RowIndex, column);
                return;
            }
            if (CustomRowCellEditForEditing == null) return;
            CustomRowCellEditForEditing(this, new CustomRowCellEditEventArgs(e.RowIndex, column, column.ColumnEdit ?? DefaultEdit));
        }

        /// <summary>
        /// Правка ячейки с выпадающим элементом: над ячейкой на время выбора ставится поле с окном
        /// этого элемента; значение, выбранное в закрытом окне, записывается в ячейку.
        /// </summary>
        private void ShowCellPopup(DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit item, int rowHandle, GridColumn column)
        {
            DataGridView grid = _gridControl.Grid;
            var edit = new DevExpress.XtraEditors.PopupContainerEdit { Bounds = grid.GetCellDisplayRectangle(grid.Columns[column.FieldName].Index, rowHandle, false) };
            edit.EditValue = GetRowCellValue(rowHandle, column);
            edit.Properties.PopupControl = item.PopupControl;
            edit.Popup += item.RaisePopup;
            edit.QueryResultValue += item.RaiseQueryResultValue;
            edit.EditValueChanged += delegate { SetRowCellValue(rowHandle, column, edit.EditValue); };
            EventHandler closed = null;
            closed = delegate
            {
                if (item.PopupControl.Visible) return;
                item.PopupControl.VisibleChanged -= closed;
                grid.Controls.Remove(edit);
            };
            grid.Controls.Add(edit);
            edit.ShowPopup();
            item.PopupControl.VisibleChanged += closed;
        }

        private void GridCurrentCellChanged(object sender, EventArgs e)
        {
            DataGridViewCell cell = _gridControl.Grid.CurrentCell;
            GridColumn column = cell == null ? null : (GridColumn)_gridControl.Grid.Columns[cell.ColumnIndex].Tag;
            if (column == _focusedColumn) return;
            GridColumn previous = _focusedColumn;
            _focusedColumn = column;
            if (FocusedColumnChanged != null && column != null) FocusedColumnChanged(this, new FocusedColumnChangedEventArgs(previous, column));
        }

        private void FocusCell(int rowHandle, GridColumn column)
        {
            if (_gridControl == null || rowHandle < 0 || rowHandle >= _gridControl.Grid.Rows.Count) return;
            int index = column == null || !_gridControl.Grid.Columns.Contains(column.FieldName) ? 0 : _gridControl.Grid.Columns[column.FieldName].Index;
            if (index < _gridControl.Grid.Columns.Count) _gridControl.Grid.CurrentCell = _gridControl.Grid.Rows[rowHandle].Cells[index];
        }
    }

    /// <summary>Поведение таблицы.</summary>
    public class GridOptionsBehavior
    {
        private readonly GridView _view;
        private bool _readOnly;

        internal GridOptionsBehavior(GridView view)
        {
            _view = view;
        }

        /// <summary>Ячейки нельзя править.</summary>
        public bool ReadOnly
        {
            get { return _readOnly; }
            // The new value is applied to the whole DataGridView at once through ApplyReadOnly,
            // which does nothing while the view has no grid control.
            set { _readOnly = value; _view.ApplyReadOnly(value); }
        }

        /// <summary>Ячейки можно править (обратное ReadOnly).</summary>
        public bool Editable
        {
            // In this stub Editable is only the inverse of ReadOnly, so setting Editable to false
            // makes cells read-only. In DevExpress the two are separate options: Editable = false
            // keeps editors from opening, while ReadOnly = true lets them open but not change
            // values.
            get { return !ReadOnly; }
            set { ReadOnly = !value; }
        }
    }
}
