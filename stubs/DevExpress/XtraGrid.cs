// Stand-in for the DevExpress WinForms library: DevExpress.XtraGrid (GridControl, GridView,
// columns, cell drawing event, localizer), built on a System.Windows.Forms DataGridView.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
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
    public partial class GridControl : UserControl, ISupportInitialize, DevExpress.XtraPrinting.IPrintable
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

        /// <summary>
        /// Источник строк. BindingSource с DataMember над другим BindingSource стоит за списком
        /// DataMember текущей записи того: таблица показывает и правит этот список и берет его
        /// заново, когда текущая запись меняется (под Mono такой источник за родителем не ведет).
        /// </summary>
        public object DataSource
        {
            get { return _grid.DataSource; }
            set
            {
                _source = value;
                BindingSource source = value as BindingSource;
                if (source != null) source.DataMemberChanged -= SourceDataMemberChanged;
                if (source != null) source.DataMemberChanged += SourceDataMemberChanged;
                BindingSource parent = source == null || _dataMember == null ? null : source.DataSource as BindingSource;
                if (parent != null) parent.CurrentChanged -= ParentCurrentChanged;
                if (parent != null) parent.CurrentChanged += ParentCurrentChanged;
                object list = parent == null ? null : ListBindingHelper.GetList(parent, _dataMember);
                _grid.DataSource = parent == null ? value : list == null ? null : new BindingSource(list, null);
                if (_mainView != null) _mainView.SyncColumns();
                // Колонки (их тип и правка) строятся заново по списку, который источник получил позже.
                if (source != null) source.DataSourceChanged -= SourceDataSourceChanged;
                if (source != null) source.DataSourceChanged += SourceDataSourceChanged;
            }
        }

        private void SourceDataSourceChanged(object sender, EventArgs e)
        {
            if (_mainView != null) _mainView.SyncColumns();
        }

        private object _source;
        private string _dataMember;

        /// <summary>Mono стирает DataMember, когда после него задан DataSource: таблица помнит заданный.</summary>
        private void SourceDataMemberChanged(object sender, EventArgs e)
        {
            if (((BindingSource)sender).DataMember.Length > 0) _dataMember = ((BindingSource)sender).DataMember;
        }

        private void ParentCurrentChanged(object sender, EventArgs e)
        {
            DataSource = _source;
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

        private readonly GridEmbeddedNavigator _embeddedNavigator = new GridEmbeddedNavigator();
        private readonly RepositoryItemCollection _repositoryItems = new RepositoryItemCollection();
        private readonly ViewRepository _viewCollection = new ViewRepository();

        /// <summary>Встроенный навигатор (из его кнопок показывается только Remove).</summary>
        public GridEmbeddedNavigator EmbeddedNavigator { get { return _embeddedNavigator; } }

        public bool UseEmbeddedNavigator { get; set; }

        /// <summary>Редакторы колонок таблицы.</summary>
        public RepositoryItemCollection RepositoryItems { get { return _repositoryItems; } }

        public ViewRepository ViewCollection { get { return _viewCollection; } }

        /// <summary>Только заданные подчиненные представления (их в этой таблице нет).</summary>
        public bool ShowOnlyPredefinedDetails { get; set; }

        internal DataGridView Grid { get { return _grid; } }

        public void BeginInit()
        {
        }

        /// <summary>
        /// Источник над другим BindingSource узнается, когда дизайнер задал его до конца. Встроенный
        /// навигатор показывается полосой под таблицей с одной кнопкой - удаления текущей строки.
        /// </summary>
        public void EndInit()
        {
            if (_dataMember != null) DataSource = _source;
            if (!UseEmbeddedNavigator || !_embeddedNavigator.Buttons.Remove.Visible) return;
            ToolStrip navigator = new ToolStrip { Dock = DockStyle.Bottom, GripStyle = ToolStripGripStyle.Hidden };
            navigator.Items.Add(new ToolStripButton("Удалить", null, delegate { RemoveCurrentRow(); }));
            Controls.Add(navigator);
        }

        private void RemoveCurrentRow()
        {
            BindingSource source = _grid.DataSource as BindingSource;
            if (source == null || _grid.CurrentRow == null) return;
            _grid.CancelEdit();
            source.RemoveAt(_grid.CurrentRow.Index);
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

        /// <summary>
        /// Enter вне правки ячейки не переводит на следующую строку. Список, из которого строки убраны
        /// без извещения, показывается заново до щелчка или клавиши: иначе Mono падает на позиции,
        /// которой в нем уже нет.
        /// </summary>
        internal class GridDataView : DataGridView
        {
            /// <summary>
            /// Прокручивает к первой колонке: Mono, когда колонки убраны, прокрутку не сбрасывает и
            /// рисует колонку за их концом.
            /// </summary>
            public void ScrollToFirstColumn()
            {
                HorizontalScrollBar.Value = 0;
                OnResize(EventArgs.Empty);
            }

            protected override bool ProcessDialogKey(Keys keyData)
            {
                if ((keyData & Keys.KeyCode) == Keys.Enter && !IsCurrentCellInEditMode) return true;
                return base.ProcessDialogKey(keyData);
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                ShowShrunkList();
                base.OnMouseDown(e);
            }

            protected override void OnKeyDown(KeyEventArgs e)
            {
                ShowShrunkList();
                base.OnKeyDown(e);
            }

            private void ShowShrunkList()
            {
                CurrencyManager manager = DataSource == null || BindingContext == null ? null : BindingContext[DataSource, DataMember] as CurrencyManager;
                if (manager != null && manager.Count < Rows.Count) manager.Refresh();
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

        /// <summary>Строка для новой записи; применяется в EndInit представления.</summary>
        public NewItemRowPosition NewItemRowPosition { get; set; }

        public bool RowAutoHeight { get; set; }

        // Итоговая строка, полосы и чередование цветов строк (в этой таблице не показываются).
        public bool ShowFooter { get; set; }
        public bool ShowBands { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }

        // Кнопки раскрытия подчинённых строк и панель фильтра (не показываются).
        public bool ShowDetailButtons { get; set; }
        public bool ColumnAutoWidth { get; set; }
        public DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode ShowFilterPanelMode { get; set; }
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

        public bool InvertSelection { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; }
    }

    /// <summary>
    /// Табличное представление GridControl: колонки (Columns), строка по номеру, оформление
    /// ячеек через CustomDrawCell.
    /// </summary>
    public partial class GridView : BaseView
    {
        private readonly GridColumnCollection _columns = new GridColumnCollection();
        private readonly GridOptionsView _optionsView = new GridOptionsView();
        private readonly GridOptionsCustomization _optionsCustomization = new GridOptionsCustomization();
        private readonly GridColumnSortInfoCollection _sortInfo = new GridColumnSortInfoCollection();
        private readonly GridOptionsSelection _optionsSelection;
        private GridControl _gridControl;

        /// <summary>Оформление ячейки перед показом.</summary>
        public event RowCellCustomDrawEventHandler CustomDrawCell;

        /// <summary>Проверка измененной строки перед уходом с нее.</summary>
        public event ValidateRowEventHandler ValidateRow;

        /// <summary>Добавлена строка новой записи.</summary>
        public event InitNewRowEventHandler InitNewRow;

        /// <summary>Строка не прошла проверку.</summary>
        public event InvalidRowExceptionEventHandler InvalidRowException;

        /// <summary>Строка группы перед показом (строк групп в этой таблице нет).</summary>
        public event RowObjectCustomDrawEventHandler CustomDrawGroupRow;

        public GridView()
        {
            _optionsSelection = new GridOptionsSelection(this);
            _columns.Changed += delegate { SyncColumns(); SyncSortInfo(); ApplyColumnFilters(); };
            _sortInfo.Changed += delegate { ApplySort(); };
        }

        public GridControl GridControl
        {
            get { return _gridControl; }
            set { if (value != null && value.MainView == null) value.MainView = this; }
        }

        public GridOptionsCustomization OptionsCustomization { get { return _optionsCustomization; } }

        /// <summary>Сортировка строк.</summary>
        public GridColumnSortInfoCollection SortInfo { get { return _sortInfo; } }

        /// <summary>Формат строки группы.</summary>
        public string GroupFormat { get; set; }

        /// <summary>Число строк данных (без строки новой записи).</summary>
        public int RowCount
        {
            get { return _gridControl == null ? 0 : _gridControl.Grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow); }
        }

        /// <summary>Строки групп: в этой таблице строк нет, сгруппированная колонка остается колонкой.</summary>
        public bool IsGroupRow(int rowHandle)
        {
            return false;
        }

        public int GetChildRowCount(int rowHandle)
        {
            return 0;
        }

        public int GetChildRowHandle(int rowHandle, int childIndex)
        {
            return int.MinValue;
        }

        public void ExpandGroupRow(int rowHandle)
        {
        }

        /// <summary>Строка с видимым номером index; int.MinValue, если ее нет.</summary>
        public int GetVisibleRowHandle(int index)
        {
            return index >= 0 && index < RowCount ? index : int.MinValue;
        }

        /// <summary>Следующая строка; int.MinValue после последней.</summary>
        public int GetNextVisibleRow(int rowHandle)
        {
            return GetVisibleRowHandle(rowHandle + 1);
        }

        /// <summary>Отмечает ошибкой ячейку колонки в текущей строке.</summary>
        public void SetColumnError(GridColumn column, string errorText)
        {
            DataGridViewRow row = _gridControl == null ? null : _gridControl.Grid.CurrentRow;
            if (row != null && _gridControl.Grid.Columns.Contains(column.FieldName))
                row.Cells[column.FieldName].ErrorText = errorText;
        }

        protected override void OnEndInit()
        {
            ApplyOptions();
        }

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
            _gridControl.Grid.CellParsing += GridCellParsing;
            _gridControl.Grid.DataError += GridDataError;
            _gridControl.Grid.RowValidating += GridRowValidating;
            // Mono не поднимает RowValidating, а IsCurrentRowDirty связанной таблицы у него всегда
            // false: правленная строка запоминается и проверяется, когда уходят с нее или из таблицы.
            _gridControl.Grid.CellValueChanged += delegate(object sender, DataGridViewCellEventArgs e) { _editedRow = e.RowIndex; };
            _gridControl.Grid.RowLeave += delegate { GridRowValidating(this, new DataGridViewCellCancelEventArgs(0, _editedRow)); };
            _gridControl.Grid.Validating += delegate(object sender, CancelEventArgs e)
            {
                DataGridViewCellCancelEventArgs args = new DataGridViewCellCancelEventArgs(0, _editedRow);
                GridRowValidating(this, args);
                e.Cancel = args.Cancel;
            };
            _gridControl.Grid.CellValidating += GridCellValidating;
            _gridControl.Grid.CellBeginEdit += GridCellBeginEdit;
            _gridControl.Grid.KeyDown += GridKeyDown;
            _gridControl.Grid.CellValueChanged += GridUnboundCellValueChanged;
            _gridControl.Grid.CurrentCellChanged += GridCurrentCellChanged;
            _gridControl.Grid.DataBindingComplete += delegate { ApplyColumnFilters(); };
            ApplyOptions();
            SyncColumns();
        }

        internal void ApplyOptions()
        {
            if (_gridControl == null) return;
            _gridControl.Grid.MultiSelect = _optionsSelection.MultiSelect;
        }

        /// <summary>Строит колонки таблицы по видимым колонкам представления.</summary>
        internal void SyncColumns()
        {
            if (_gridControl == null) return;
            DataGridView grid = _gridControl.Grid;
            PropertyDescriptorCollection properties = ListBindingHelper.GetListItemProperties(grid.DataSource);
            ((GridControl.GridDataView)grid).ScrollToFirstColumn();
            grid.Columns.Clear();
            // Видимые колонки идут в своем порядке, а колонка с местом (VisibleIndex) встает на него.
            var shown = _columns.Where(c => c.Visible && c.VisibleIndex < 0).ToList();
            foreach (GridColumn column in _columns.Where(c => c.Visible && c.VisibleIndex >= 0).OrderBy(c => c.VisibleIndex))
                shown.Insert(Math.Min(column.VisibleIndex, shown.Count), column);
            // Закрепленные слева колонки стоят перед остальными, справа - после них.
            shown = shown.OrderBy(c => c.Fixed == FixedStyle.Left ? 0 : c.Fixed == FixedStyle.Right ? 2 : 1).ToList();
            foreach (GridColumn column in shown)
            {
                PropertyDescriptor property = properties.Find(column.FieldName, false);
                Type type = property == null ? typeof(string) : Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                DataGridViewColumn gridColumn = type == typeof(bool) ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                RepositoryItemLookUpEdit lookUp = column.ColumnEdit as RepositoryItemLookUpEdit;
                if (lookUp != null)
                    gridColumn = new DataGridViewComboBoxColumn { DataSource = lookUp.DataSource, DisplayMember = lookUp.DisplayMember, ValueMember = lookUp.ValueMember };
                gridColumn.Name = column.FieldName;
                gridColumn.DataPropertyName = column.FieldName;
                gridColumn.HeaderText = column.Caption;
                gridColumn.Width = column.Width;
                bool unbound = column.UnboundType != DevExpress.Data.UnboundColumnType.Bound;
                if (unbound) gridColumn.DataPropertyName = "";
                if (column.UnboundType == DevExpress.Data.UnboundColumnType.Decimal) gridColumn.ValueType = typeof(decimal);
                gridColumn.ReadOnly = (!unbound && (property == null || property.IsReadOnly)) || !column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly;
                if (type == typeof(DateTime)) gridColumn.DefaultCellStyle.Format = "d";
                if (column.DisplayFormat.FormatString != null) gridColumn.DefaultCellStyle.Format = column.DisplayFormat.FormatString;
                if (column.AppearanceCell.TextOptions.VAlignment == VertAlignment.Top) gridColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
                gridColumn.Tag = column;
                grid.Columns.Add(gridColumn);
            }
        }

        private void GridCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0) return;
            GridColumn column = (GridColumn)_gridControl.Grid.Columns[e.ColumnIndex].Tag;
            // Свободная колонка считается только у строк с данными (не у строки ввода новой).
            if (column.UnboundType != DevExpress.Data.UnboundColumnType.Bound)
                e.Value = GetRow(e.RowIndex) == null ? null : GetUnboundValue(column, e.RowIndex);
            // Список выбора колонки мог заполниться после того, как таблица показала строки:
            // текст значения берется из его источника данных сейчас.
            RepositoryItemLookUpEdit lookUp = column.ColumnEdit as RepositoryItemLookUpEdit;
            string text = lookUp != null && lookUp.FindValueIndex(e.Value) >= 0 ? lookUp.GetDisplayText(e.Value) : column.DisplayFormat.Format(e.Value);
            var popup = column.ColumnEdit as RepositoryItemPopupContainerEdit;
            if (popup != null && e.Value != null) text = popup.GetDisplayText(e.Value);
            if (text != null)
            {
                e.Value = text;
                e.FormattingApplied = true;
            }
            if (CustomDrawCell == null) return;
            RowCellCustomDrawEventArgs args = new RowCellCustomDrawEventArgs(e.RowIndex, column, e.Value);
            CustomDrawCell(this, args);
            if (args.Appearance.Font != null) e.CellStyle.Font = args.Appearance.Font;
            if (!args.Appearance.ForeColor.IsEmpty) e.CellStyle.ForeColor = args.Appearance.ForeColor;
            if (!args.Appearance.BackColor.IsEmpty) e.CellStyle.BackColor = args.Appearance.BackColor;
        }

        /// <summary>Выбранный в колонке-списке текст записывается значением его строки.</summary>
        private void GridCellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            GridColumn column = (GridColumn)_gridControl.Grid.Columns[e.ColumnIndex].Tag;
            RepositoryItemLookUpEdit lookUp = column.ColumnEdit as RepositoryItemLookUpEdit;
            if (lookUp == null || !(e.Value is string)) return;
            for (int i = 0; i < lookUp.List.Count; i++)
            {
                if (lookUp.GetRowText(i) != (string)e.Value) continue;
                e.Value = lookUp.GetRowValue(i);
                e.ParsingApplied = true;
                return;
            }
        }

        /// <summary>Строка, правленная после ее последней проверки; -1 - такой нет.</summary>
        private int _editedRow = -1;

        /// <summary>
        /// Измененная строка проверяется в ValidateRow; неверная остается текущей, а ее ошибка
        /// показывается, если InvalidRowException не сказал иначе.
        /// </summary>
        private void GridRowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            object row = GetRow(e.RowIndex);
            if (ValidateRow == null || row == null || e.RowIndex != _editedRow) return;
            ValidateRowEventArgs args = new ValidateRowEventArgs(e.RowIndex, row);
            ValidateRow(this, args);
            if (args.Valid)
            {
                _editedRow = -1;
                foreach (DataGridViewCell cell in _gridControl.Grid.Rows[e.RowIndex].Cells) cell.ErrorText = "";
                return;
            }
            e.Cancel = true;
            InvalidRowExceptionEventArgs invalid = new InvalidRowExceptionEventArgs(row, args.ErrorText);
            if (InvalidRowException != null) InvalidRowException(this, invalid);
            if (invalid.ExceptionMode == ExceptionMode.DisplayError)
                MessageBox.Show(args.ErrorText, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>Новое значение ячейки со списком выбора сперва проходит EditValueChanging списка.</summary>
        private void GridCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            DataGridView grid = _gridControl.Grid;
            if (!grid.IsCurrentCellDirty) return;
            GridColumn column = (GridColumn)grid.Columns[e.ColumnIndex].Tag;
            if (CellValueChanging != null) CellValueChanging(this, new CellValueChangedEventArgs(e.RowIndex, column, e.FormattedValue));
            RepositoryItemLookUpEdit lookUp = column.ColumnEdit as RepositoryItemLookUpEdit;
            if (lookUp == null) return;
            object oldValue = grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            if (!lookUp.RaiseEditValueChanging(oldValue, lookUp.FindValueByText(Convert.ToString(e.FormattedValue))))
                grid.CancelEdit();
        }

        /// <summary>Отменяет правку текущей строки.</summary>
        public void CancelUpdateCurrentRow()
        {
            if (_gridControl != null) _gridControl.Grid.CancelEdit();
        }

        /// <summary>
        /// Строка новой записи: Insert добавляет запись в источник (строка-заготовка таблицы WinForms
        /// у пустого связанного списка под Mono падает).
        /// </summary>
        private void GridKeyDown(object sender, KeyEventArgs e)
        {
            BindingSource source = _gridControl.DataSource as BindingSource;
            if (e.KeyCode != Keys.Insert || source == null || _optionsView.NewItemRowPosition == NewItemRowPosition.None) return;
            _gridControl.Grid.EndEdit();
            source.AddNew();
            if (InitNewRow != null) InitNewRow(this, new InitNewRowEventArgs(source.Count - 1));
            e.Handled = true;
        }

        /// <summary>Колонки с заданным SortOrder становятся сортировкой строк.</summary>
        private void SyncSortInfo()
        {
            foreach (GridColumn column in _columns)
            {
                if (column.SortOrder == DevExpress.Data.ColumnSortOrder.None) continue;
                GridColumnSortInfo info = _sortInfo.FirstOrDefault(i => i.Column == column);
                if (info != null && info.SortOrder == column.SortOrder) continue;
                if (info != null) _sortInfo.Remove(info);
                _sortInfo.Add(new GridColumnSortInfo(column, column.SortOrder));
            }
        }

        /// <summary>Перестраивает колонки таблицы по настройкам колонок представления.</summary>
        public void UpdateColumnsCustomization()
        {
            SyncColumns();
        }

        private readonly GridGroupSummaryItemCollection _groupSummary = new GridGroupSummaryItemCollection();

        /// <summary>Итоги групп (группировки строк в этой таблице нет).</summary>
        public GridGroupSummaryItemCollection GroupSummary { get { return _groupSummary; } }

        /// <summary>Показывает только строки, подходящие под фильтры колонок.</summary>
        private void ApplyColumnFilters()
        {
            if (_gridControl == null) return;
            DataGridView grid = _gridControl.Grid;
            var filtered = _columns.Where(c => c.FilterInfo != null).ToList();
            if (filtered.Count == 0 && grid.Rows.Cast<DataGridViewRow>().All(r => r.Visible)) return;
            grid.CurrentCell = null;
            foreach (DataGridViewRow row in grid.Rows)
                row.Visible = filtered.All(c => c.FilterInfo.Matches(Convert.ToString(GetRowCellValue(row.Index, c))));
        }

        /// <summary>Число сгруппированных колонок (строк групп в этой таблице нет).</summary>
        public int GroupCount { get; set; }

        private readonly GridViewPrintAppearances _appearancePrint = new GridViewPrintAppearances();

        /// <summary>Оформление при печати (сохраняется).</summary>
        public GridViewPrintAppearances AppearancePrint { get { return _appearancePrint; } }

        /// <summary>Упорядочивает строки источника по SortInfo.</summary>
        private void ApplySort()
        {
            if (_gridControl == null) return;
            BindingSource source = _gridControl.DataSource as BindingSource;
            IList list = source == null ? _gridControl.DataSource as IList : source.List;
            if (list == null || list.IsReadOnly) return;
            object[] rows = new object[list.Count];
            list.CopyTo(rows, 0);
            Array.Sort(rows, _sortInfo.Compare);
            for (int i = 0; i < rows.Length; i++) list[i] = rows[i];
            if (source != null) source.ResetBindings(false);
        }

        /// <summary>Неверное значение ячейки: спросить, исправлять ли его, иначе отменить правку.</summary>
        private void GridDataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Выбранную в колонке-списке строку Mono разбирает по ее тексту: значение берется из списка.
            ComboBox combo = _gridControl.Grid.EditingControl as ComboBox;
            if (combo != null && combo.SelectedValue != null)
            {
                object value = combo.SelectedValue;
                _gridControl.Grid.CancelEdit();
                _gridControl.Grid.CurrentCell.Value = value;
                return;
            }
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

        /// <summary>Можно ли перетаскивать колонку (колонки этой таблицы не перетаскиваются).</summary>
        public bool AllowMove { get; set; }

        /// <summary>Ячейки только для чтения (применяется при построении колонок).</summary>
        public bool ReadOnly { get; set; }

        // Настройки, которых у этой таблицы нет (объединение, группировка, сортировка, размеры).
        public DefaultBoolean AllowMerge { get; set; }
        public DefaultBoolean AllowGroup { get; set; }
        public DefaultBoolean AllowSort { get; set; }
        public bool FixedWidth { get; set; }
        public bool AllowShowHide { get; set; }
        public bool AllowIncrementalSearch { get; set; }
        public bool AllowFocus { get; set; }
        public bool AllowSize { get; set; }
    }

    /// <summary>Колонка таблицы: поле строки, заголовок, ширина и видимость.</summary>
    public class GridColumn
    {
        private readonly OptionsColumn _optionsColumn = new OptionsColumn();
        private string _fieldName = "";
        private string _caption = "";
        private readonly AppearanceObjectEx _appearanceCell = new AppearanceObjectEx();
        private readonly FormatInfo _displayFormat = new FormatInfo();
        private bool _visible = true;
        private int _visibleIndex = -1;
        private int _width = 75;
        private int _groupIndex = -1;

        /// <summary>Видимость или ширина изменилась; таблица перестраивается.</summary>
        internal event EventHandler Changed;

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
            set { _visible = value; OnChanged(); }
        }

        public int Width
        {
            get { return _width; }
            set { _width = value; OnChanged(); }
        }

        /// <summary>Редактор ячеек: список выбора показывает DisplayMember вместо значения.</summary>
        public RepositoryItem ColumnEdit { get; set; }

        /// <summary>Место среди видимых колонок; 0 и больше показывает колонку на этом месте, -1 скрывает ее.</summary>
        public int VisibleIndex
        {
            get { return _visibleIndex; }
            set { _visibleIndex = value; _visible = value >= 0; OnChanged(); }
        }

        public string Name { get; set; }

        /// <summary>Произвольные данные колонки.</summary>
        public object Tag { get; set; }

        /// <summary>Уровень группировки; -1 - колонка не сгруппирована.</summary>
        public int GroupIndex
        {
            get { return _groupIndex; }
            set { _groupIndex = value; }
        }

        public AppearanceObjectEx AppearanceCell { get { return _appearanceCell; } }

        /// <summary>Порядок сортировки строк по колонке; таблица сразу пересортировывается.</summary>
        public DevExpress.Data.ColumnSortOrder SortOrder
        {
            get { return _sortOrder; }
            set { _sortOrder = value; OnChanged(); }
        }

        private DevExpress.Data.ColumnSortOrder _sortOrder;

        public FormatInfo DisplayFormat { get { return _displayFormat; } }

        private void OnChanged()
        {
            if (Changed != null) Changed(this, EventArgs.Empty);
        }

        public OptionsColumn OptionsColumn { get { return _optionsColumn; } }

        private readonly AppearanceObjectEx _appearanceHeader = new AppearanceObjectEx { Font = Control.DefaultFont };
        private readonly GridSummaryItem _summaryItem = new GridSummaryItem();

        /// <summary>Оформление заголовка колонки.</summary>
        public AppearanceObjectEx AppearanceHeader { get { return _appearanceHeader; } }

        public FixedStyle Fixed { get; set; }

        /// <summary>Фильтр колонки: строки, не подходящие под него, скрываются; null — без фильтра.</summary>
        public ColumnFilterInfo FilterInfo
        {
            get { return _filterInfo; }
            set { _filterInfo = value; OnChanged(); }
        }

        private ColumnFilterInfo _filterInfo;

        /// <summary>Снимает фильтр колонки.</summary>
        public void ClearFilter()
        {
            FilterInfo = null;
        }

        /// <summary>Свободная колонка: значения дает CustomUnboundColumnData представления.</summary>
        public DevExpress.Data.UnboundColumnType UnboundType { get; set; }

        /// <summary>Итог колонки (итоговой строки в этой таблице нет).</summary>
        public GridSummaryItem SummaryItem { get { return _summaryItem; } }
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

        /// <summary>Колонка по имени поля или null.</summary>
        public GridColumn ColumnByFieldName(string fieldName)
        {
            return this[fieldName];
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            base.InsertItem(index, item);
            item.Changed += ItemChanged;
            OnChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Changed -= ItemChanged;
            base.RemoveItem(index);
            OnChanged();
        }

        protected override void ClearItems()
        {
            foreach (GridColumn column in this) column.Changed -= ItemChanged;
            base.ClearItems();
            OnChanged();
        }

        /// <summary>Добавляет колонки по порядку.</summary>
        public void AddRange(GridColumn[] columns)
        {
            foreach (GridColumn column in columns) Add(column);
        }

        private void ItemChanged(object sender, EventArgs e)
        {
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

        /// <summary>Перевод строки; без своего перевода — имя строки.</summary>
        public virtual string GetLocalizedString(GridStringId id)
        {
            return id.ToString();
        }

        internal static string GetString(GridStringId id)
        {
            return _active == null ? id.ToString() : _active.GetLocalizedString(id);
        }
    }
}
