// Stand-in for the DevExpress WinForms library: DevExpress.XtraGrid (GridControl, GridView,
// columns, cell drawing event, localizer), built on a System.Windows.Forms DataGridView.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// Таблица: показывает строки DataSource в колонках своего MainView, даёт править ячейки
    /// и поднимает DoubleClick (по строке), KeyDown и KeyUp.
    /// </summary>
    public class GridControl : UserControl, ISupportInitialize
    {
        private readonly GridDataView _grid = new GridDataView();
        private GridView _mainView;

        public GridControl()
        {
            _grid.Dock = DockStyle.Fill;
            _grid.AutoGenerateColumns = false;
            _grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _grid.MultiSelect = false;
            _grid.AllowUserToAddRows = false;
            _grid.AllowUserToDeleteRows = false;
            _grid.BackgroundColor = System.Drawing.SystemColors.Window;
            _grid.RowHeadersWidth = 24;
            _grid.CellDoubleClick += delegate(object sender, DataGridViewCellEventArgs e) { if (e.RowIndex >= 0) OnDoubleClick(e); };
            _grid.KeyDown += delegate(object sender, KeyEventArgs e) { OnKeyDown(e); };
            _grid.KeyUp += delegate(object sender, KeyEventArgs e) { OnKeyUp(e); };
            _grid.ColumnHeaderMouseClick += GridColumnHeaderMouseClick;
            Controls.Add(_grid);
        }

        /// <summary>Источник строк.</summary>
        public object DataSource
        {
            get { return _grid.DataSource; }
            set
            {
                _grid.DataSource = value;
                if (_mainView != null) _mainView.SyncColumns();
            }
        }

        /// <summary>Представление, задающее колонки и события таблицы.</summary>
        public GridView MainView
        {
            get { return _mainView; }
            set
            {
                _mainView = value;
                _mainView.Attach(this);
            }
        }

        internal DataGridView Grid { get { return _grid; } }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            _grid.Focus();
        }

        /// <summary>Правый щелчок по заголовку: подбор ширины колонки или всех колонок.</summary>
        private void GridColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) return;
            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Items.Add(GridLocalizer.GetString(GridStringId.MenuColumnBestFit), null,
                delegate { _grid.AutoResizeColumn(e.ColumnIndex); });
            menu.Items.Add(GridLocalizer.GetString(GridStringId.MenuColumnBestFitAllColumns), null,
                delegate { _grid.AutoResizeColumns(); });
            menu.Show(Cursor.Position);
        }

        /// <summary>Enter вне правки ячейки не переводит на следующую строку.</summary>
        private class GridDataView : DataGridView
        {
            protected override bool ProcessDialogKey(Keys keyData)
            {
                if ((keyData & Keys.KeyCode) == Keys.Enter && !IsCurrentCellInEditMode) return true;
                return base.ProcessDialogKey(keyData);
            }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>Настройки вида таблицы.</summary>
    public class GridOptionsView
    {
        /// <summary>Панель группировки (в этой таблице группировки нет).</summary>
        public bool ShowGroupPanel { get; set; }
    }

    /// <summary>Настройки выделения строк.</summary>
    public class GridOptionsSelection
    {
        private readonly GridView _view;
        private bool _multiSelect;

        internal GridOptionsSelection(GridView view)
        {
            _view = view;
        }

        /// <summary>Можно выделить несколько строк.</summary>
        public bool MultiSelect
        {
            get { return _multiSelect; }
            set { _multiSelect = value; _view.ApplyOptions(); }
        }
    }

    /// <summary>
    /// Табличное представление GridControl: колонки (Columns), строка по номеру, оформление
    /// ячеек через CustomDrawCell.
    /// </summary>
    public class GridView : Component
    {
        private readonly GridColumnCollection _columns = new GridColumnCollection();
        private readonly GridOptionsView _optionsView = new GridOptionsView();
        private readonly GridOptionsSelection _optionsSelection;
        private GridControl _gridControl;

        /// <summary>Оформление ячейки перед показом.</summary>
        public event RowCellCustomDrawEventHandler CustomDrawCell;

        public GridView()
        {
            _optionsSelection = new GridOptionsSelection(this);
            _columns.Changed += delegate { SyncColumns(); };
        }

        public GridControl GridControl { get { return _gridControl; } }

        public GridColumnCollection Columns { get { return _columns; } }

        public GridOptionsView OptionsView { get { return _optionsView; } }

        public GridOptionsSelection OptionsSelection { get { return _optionsSelection; } }

        /// <summary>Строка источника данных с номером rowHandle или null.</summary>
        public object GetRow(int rowHandle)
        {
            if (_gridControl == null || rowHandle < 0 || rowHandle >= _gridControl.Grid.Rows.Count) return null;
            return _gridControl.Grid.Rows[rowHandle].DataBoundItem;
        }

        internal void Attach(GridControl gridControl)
        {
            _gridControl = gridControl;
            _gridControl.Grid.CellFormatting += GridCellFormatting;
            _gridControl.Grid.DataError += GridDataError;
            ApplyOptions();
            SyncColumns();
        }

        internal void ApplyOptions()
        {
            if (_gridControl != null) _gridControl.Grid.MultiSelect = _optionsSelection.MultiSelect;
        }

        /// <summary>Строит колонки таблицы по видимым колонкам представления.</summary>
        internal void SyncColumns()
        {
            if (_gridControl == null) return;
            DataGridView grid = _gridControl.Grid;
            PropertyDescriptorCollection properties = ListBindingHelper.GetListItemProperties(grid.DataSource);
            grid.Columns.Clear();
            foreach (GridColumn column in _columns.Where(c => c.Visible))
            {
                PropertyDescriptor property = properties.Find(column.FieldName, false);
                Type type = property == null ? typeof(string) : Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                DataGridViewColumn gridColumn = type == typeof(bool) ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                gridColumn.Name = column.FieldName;
                gridColumn.DataPropertyName = column.FieldName;
                gridColumn.HeaderText = column.Caption;
                gridColumn.Width = column.Width;
                gridColumn.ReadOnly = property == null || property.IsReadOnly || !column.OptionsColumn.AllowEdit;
                if (type == typeof(DateTime)) gridColumn.DefaultCellStyle.Format = "d";
                gridColumn.Tag = column;
                grid.Columns.Add(gridColumn);
            }
        }

        private void GridCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (CustomDrawCell == null || e.RowIndex < 0) return;
            GridColumn column = (GridColumn)_gridControl.Grid.Columns[e.ColumnIndex].Tag;
            RowCellCustomDrawEventArgs args = new RowCellCustomDrawEventArgs(e.RowIndex, column, e.Value);
            CustomDrawCell(this, args);
            if (args.Appearance.Font != null) e.CellStyle.Font = args.Appearance.Font;
            if (!args.Appearance.ForeColor.IsEmpty) e.CellStyle.ForeColor = args.Appearance.ForeColor;
            if (!args.Appearance.BackColor.IsEmpty) e.CellStyle.BackColor = args.Appearance.BackColor;
        }

        /// <summary>Неверное значение ячейки: спросить, исправлять ли его, иначе отменить правку.</summary>
        private void GridDataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            string message = e.Exception.Message + Environment.NewLine + GridLocalizer.GetString(GridStringId.ColumnViewExceptionMessage);
            if (MessageBox.Show(message, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No)
                _gridControl.Grid.CancelEdit();
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    /// <summary>Ячейка перед показом: строка, колонка, значение и её оформление.</summary>
    public class RowCellCustomDrawEventArgs : EventArgs
    {
        private readonly int _rowHandle;
        private readonly GridColumn _column;
        private readonly object _cellValue;
        private readonly AppearanceObject _appearance = new AppearanceObject();

        public RowCellCustomDrawEventArgs(int rowHandle, GridColumn column, object cellValue)
        {
            _rowHandle = rowHandle;
            _column = column;
            _cellValue = cellValue;
        }

        public int RowHandle { get { return _rowHandle; } }
        public GridColumn Column { get { return _column; } }
        public object CellValue { get { return _cellValue; } }
        public AppearanceObject Appearance { get { return _appearance; } }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>Настройки колонки.</summary>
    public class OptionsColumn
    {
        private bool _allowEdit = true;

        /// <summary>Можно ли править ячейки колонки.</summary>
        public bool AllowEdit
        {
            get { return _allowEdit; }
            set { _allowEdit = value; }
        }
    }

    /// <summary>Колонка таблицы: поле строки, заголовок, ширина и видимость.</summary>
    public class GridColumn
    {
        private readonly OptionsColumn _optionsColumn = new OptionsColumn();
        private string _fieldName = "";
        private string _caption = "";
        private bool _visible = true;
        private int _width = 75;

        public string FieldName
        {
            get { return _fieldName; }
            set { _fieldName = value; }
        }

        public string Caption
        {
            get { return _caption; }
            set { _caption = value; }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }

        public int Width
        {
            get { return _width; }
            set { _width = value; }
        }

        public OptionsColumn OptionsColumn { get { return _optionsColumn; } }
    }

    /// <summary>Колонки представления; изменение набора перестраивает таблицу.</summary>
    public class GridColumnCollection : Collection<GridColumn>
    {
        internal event EventHandler Changed;

        /// <summary>Колонка по имени поля или null.</summary>
        public GridColumn this[string fieldName]
        {
            get { return this.FirstOrDefault(c => c.FieldName == fieldName); }
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            base.InsertItem(index, item);
            OnChanged();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            OnChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            OnChanged();
        }

        private void OnChanged()
        {
            if (Changed != null) Changed(this, EventArgs.Empty);
        }
    }
}

namespace DevExpress.XtraGrid.Localization
{
    /// <summary>Строки таблицы, которые можно перевести.</summary>
    public enum GridStringId
    {
        CardViewNewCard, CardViewQuickCustomizationButton, CardViewQuickCustomizationButtonFilter,
        CardViewQuickCustomizationButtonSort, ColumnViewExceptionMessage, CustomFilterDialog2FieldCheck,
        CustomFilterDialogCancelButton, CustomFilterDialogCaption, CustomFilterDialogClearFilter,
        CustomFilterDialogConditionBlanks, CustomFilterDialogConditionEQU, CustomFilterDialogConditionGT,
        CustomFilterDialogConditionGTE, CustomFilterDialogConditionLike, CustomFilterDialogConditionLT,
        CustomFilterDialogConditionLTE, CustomFilterDialogConditionNEQ, CustomFilterDialogConditionNonBlanks,
        CustomFilterDialogConditionNotLike, CustomFilterDialogFormCaption, CustomFilterDialogOkButton,
        CustomFilterDialogRadioAnd, CustomFilterDialogRadioOr, CustomizationBands, CustomizationCaption,
        CustomizationColumns, FileNotFoundError, FilterBuilderApplyButton, FilterBuilderCancelButton,
        FilterBuilderCaption, FilterBuilderOkButton, FilterPanelCustomizeButton, GridGroupPanelText,
        GridNewRowText, GridOutlookIntervals, MenuColumnBestFit, MenuColumnBestFitAllColumns,
        MenuColumnClearFilter, MenuColumnClearSorting, MenuColumnColumnCustomization, MenuColumnFilter,
        MenuColumnFilterEditor, MenuColumnGroup, MenuColumnGroupBox, MenuColumnSortAscending,
        MenuColumnSortDescending, MenuColumnUnGroup, MenuFooterAverage, MenuFooterAverageFormat,
        MenuFooterCount, MenuFooterCountFormat, MenuFooterCountGroupFormat, MenuFooterCustomFormat,
        MenuFooterMax, MenuFooterMaxFormat, MenuFooterMin, MenuFooterMinFormat, MenuFooterNone,
        MenuFooterSum, MenuFooterSumFormat, MenuGroupPanelClearGrouping, MenuGroupPanelFullCollapse,
        MenuGroupPanelFullExpand, PopupFilterAll, PopupFilterBlanks, PopupFilterCustom, PopupFilterNonBlanks,
        PrintDesignerBandedView, PrintDesignerBandHeader, PrintDesignerCardView, PrintDesignerDescription,
        PrintDesignerGridView
    }

    /// <summary>
    /// Переводчик строк таблицы. Active — действующий переводчик; без него показывается имя строки.
    /// </summary>
    public abstract class GridLocalizer
    {
        private static GridLocalizer _active;

        public static GridLocalizer Active
        {
            get { return _active; }
            set { _active = value; }
        }

        /// <summary>Язык перевода.</summary>
        public abstract string Language { get; }

        /// <summary>Перевод строки.</summary>
        public abstract string GetLocalizedString(GridStringId id);

        internal static string GetString(GridStringId id)
        {
            return _active == null ? id.ToString() : _active.GetLocalizedString(id);
        }
    }
}
