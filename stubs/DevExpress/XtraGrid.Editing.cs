// Stand-in for the DevExpress WinForms library: DevExpress.XtraGrid editing parts (row validation,
// the new-item row, editor and navigator settings of the grid, column sorting and formats).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid
{
    /// <summary>Кнопка встроенного навигатора.</summary>
    public class NavigatorButton
    {
        private bool _visible = true;

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }
    }

    /// <summary>Кнопки встроенного навигатора (из них таблица показывает только Remove).</summary>
    public class NavigatorButtons
    {
        private readonly NavigatorButton _append = new NavigatorButton();
        private readonly NavigatorButton _cancelEdit = new NavigatorButton();
        private readonly NavigatorButton _edit = new NavigatorButton();
        private readonly NavigatorButton _endEdit = new NavigatorButton();
        private readonly NavigatorButton _first = new NavigatorButton();
        private readonly NavigatorButton _last = new NavigatorButton();
        private readonly NavigatorButton _next = new NavigatorButton();
        private readonly NavigatorButton _nextPage = new NavigatorButton();
        private readonly NavigatorButton _prev = new NavigatorButton();
        private readonly NavigatorButton _prevPage = new NavigatorButton();
        private readonly NavigatorButton _remove = new NavigatorButton();

        public NavigatorButton Append { get { return _append; } }
        public NavigatorButton CancelEdit { get { return _cancelEdit; } }
        public NavigatorButton Edit { get { return _edit; } }
        public NavigatorButton EndEdit { get { return _endEdit; } }
        public NavigatorButton First { get { return _first; } }
        public NavigatorButton Last { get { return _last; } }
        public NavigatorButton Next { get { return _next; } }
        public NavigatorButton NextPage { get { return _nextPage; } }
        public NavigatorButton Prev { get { return _prev; } }
        public NavigatorButton PrevPage { get { return _prevPage; } }
        public NavigatorButton Remove { get { return _remove; } }
    }

    /// <summary>Встроенный навигатор таблицы.</summary>
    public class GridEmbeddedNavigator
    {
        private readonly NavigatorButtons _buttons = new NavigatorButtons();

        public NavigatorButtons Buttons { get { return _buttons; } }

        public System.Windows.Forms.Padding Margin { get; set; }
    }

    /// <summary>Редакторы, которыми таблица правит ячейки колонок (ColumnEdit).</summary>
    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items)
        {
            foreach (RepositoryItem item in items) Add(item);
        }
    }

    /// <summary>Представления таблицы.</summary>
    public class ViewRepository : Collection<Views.Base.BaseView>
    {
        public void AddRange(Views.Base.BaseView[] views)
        {
            foreach (Views.Base.BaseView view in views) Add(view);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>Представление таблицы; EndInit применяет заданные в дизайнере настройки.</summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }

        /// <summary>
        /// BeginInit does nothing in this stub, while in DevExpress it starts an initialization
        /// batch that is closed by EndInit. Here designer settings reach the view only through
        /// OnEndInit, and the stub defers nothing between the two calls.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
            OnEndInit();
        }

        protected abstract void OnEndInit();
    }

    public delegate void ValidateRowEventHandler(object sender, ValidateRowEventArgs e);

    public delegate void InvalidRowExceptionEventHandler(object sender, InvalidRowExceptionEventArgs e);

    public delegate void RowObjectCustomDrawEventHandler(object sender, RowObjectCustomDrawEventArgs e);

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    /// <summary>Пользователь изменил значение ячейки.</summary>
    public class CellValueChangedEventArgs : EventArgs
    {
        private readonly int _rowHandle;
        private readonly DevExpress.XtraGrid.Columns.GridColumn _column;
        private readonly object _value;

        public CellValueChangedEventArgs(int rowHandle, DevExpress.XtraGrid.Columns.GridColumn column, object value)
        {
            _rowHandle = rowHandle;
            _column = column;
            _value = value;
        }

        public int RowHandle { get { return _rowHandle; } }
        public DevExpress.XtraGrid.Columns.GridColumn Column { get { return _column; } }
        public object Value { get { return _value; } }
    }

    /// <summary>Проверка измененной строки перед уходом с нее: Valid = false оставляет ее текущей.</summary>
    public class ValidateRowEventArgs : EventArgs
    {
        private readonly int _rowHandle;
        private readonly object _row;
        private bool _valid = true;

        public ValidateRowEventArgs(int rowHandle, object row)
        {
            _rowHandle = rowHandle;
            _row = row;
        }

        public int RowHandle { get { return _rowHandle; } }
        public object Row { get { return _row; } }

        public bool Valid
        {
            get { return _valid; }
            set { _valid = value; }
        }

        public string ErrorText { get; set; }
    }

    /// <summary>Строка не прошла проверку: ExceptionMode решает, показывать ли ErrorText.</summary>
    public class InvalidRowExceptionEventArgs : EventArgs
    {
        private readonly object _row;
        private readonly string _errorText;

        public InvalidRowExceptionEventArgs(object row, string errorText)
        {
            _row = row;
            _errorText = errorText;
            ExceptionMode = ExceptionMode.DisplayError;
        }

        public object Row { get { return _row; } }
        public string ErrorText { get { return _errorText; } }
        public ExceptionMode ExceptionMode { get; set; }
    }

    /// <summary>Строка группы перед показом.</summary>
    public class RowObjectCustomDrawEventArgs : EventArgs
    {
        private readonly int _rowHandle;

        public RowObjectCustomDrawEventArgs(int rowHandle)
        {
            _rowHandle = rowHandle;
        }

        public int RowHandle { get { return _rowHandle; } }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>Где строка для новой записи: None - ее нет.</summary>
    public enum NewItemRowPosition { None, Top, Bottom }

    public delegate void InitNewRowEventHandler(object sender, InitNewRowEventArgs e);

    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

    /// <summary>Ячейка и редактор, которым ее правят.</summary>
    public class CustomRowCellEditEventArgs : EventArgs
    {
        public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, RepositoryItem repositoryItem)
        {
            RowHandle = rowHandle;
            Column = column;
            RepositoryItem = repositoryItem;
        }

        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public RepositoryItem RepositoryItem { get; set; }
    }

    /// <summary>Строка новой записи добавлена в источник.</summary>
    public class InitNewRowEventArgs : EventArgs
    {
        private readonly int _rowHandle;

        public InitNewRowEventArgs(int rowHandle)
        {
            _rowHandle = rowHandle;
        }

        public int RowHandle { get { return _rowHandle; } }
    }

    /// <summary>Что пользователь может настраивать в таблице.</summary>
    public class GridOptionsCustomization
    {
        private bool _allowFilter = true;

        public bool AllowFilter
        {
            get { return _allowFilter; }
            set { _allowFilter = value; }
        }

        public bool AllowRowSizing { get; set; }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>Закрепление колонки у края таблицы (колонки этой таблицы не закрепляются).</summary>
    public enum FixedStyle { None, Left, Right }

    /// <summary>Условие фильтра колонки: "[Поле] LIKE 'образец'" (% — любые знаки).</summary>
    public class ColumnFilterInfo
    {
        public ColumnFilterInfo(string filterString)
        {
            FilterString = filterString;
        }

        public string FilterString { get; private set; }

        /// <summary>Подходит ли текст значения под образец LIKE (без учета регистра).</summary>
        internal bool Matches(string value)
        {
            int start = FilterString.IndexOf(" LIKE '", StringComparison.OrdinalIgnoreCase);
            // A filter string without " LIKE '" matches every value here. The pattern is read from
            // that point to the end of the string, so only one LIKE condition is honoured.
            // DevExpress evaluates its full criteria language, including other operators and
            // combined conditions. Example: "[Name] LIKE 'ab%'" gives the pattern ab% and the
            // regex ^ab.*$.
            if (start < 0) return true;
            string pattern = FilterString.Substring(start + 7).TrimEnd().TrimEnd('\'').Replace("''", "'");
            string regex = "^" + System.Text.RegularExpressions.Regex.Escape(pattern).Replace("%", ".*").Replace("_", ".") + "$";
            return System.Text.RegularExpressions.Regex.IsMatch(value ?? "", regex, System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Singleline);
        }
    }

    /// <summary>Колонка, по которой сортируются строки, и порядок сортировки.</summary>
    public class GridColumnSortInfo
    {
        private readonly GridColumn _column;
        private readonly ColumnSortOrder _sortOrder;

        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
        {
            _column = column;
            _sortOrder = sortOrder;
        }

        public GridColumn Column { get { return _column; } }
        public ColumnSortOrder SortOrder { get { return _sortOrder; } }
    }

    /// <summary>Сортировка строк; добавление колонки пересортировывает строки.</summary>
    public class GridColumnSortInfoCollection : Collection<GridColumnSortInfo>
    {
        internal event EventHandler Changed;

        protected override void InsertItem(int index, GridColumnSortInfo item)
        {
            base.InsertItem(index, item);
            if (Changed != null) Changed(this, EventArgs.Empty);
        }

        public void AddRange(GridColumnSortInfo[] items)
        {
            foreach (GridColumnSortInfo item in items) Add(item);
        }

        /// <summary>Сравнивает две строки по колонкам сортировки по порядку.</summary>
        internal int Compare(object x, object y)
        {
            foreach (GridColumnSortInfo info in this)
            {
                PropertyDescriptor property = TypeDescriptor.GetProperties(x)[info.Column.FieldName];
                if (property == null) continue;
                int result = Comparer.Default.Compare(property.GetValue(x), property.GetValue(y));
                if (result != 0) return info.SortOrder == ColumnSortOrder.Descending ? -result : result;
            }
            return 0;
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>Что делать с ошибкой проверки строки.</summary>
    public enum ExceptionMode { DisplayError, ThrowException, NoAction, Ignore }
}

namespace DevExpress.Utils
{
    /// <summary>Вертикальное выравнивание текста.</summary>
    public enum VertAlignment { Default, Top, Center, Bottom }

    /// <summary>Выравнивание текста.</summary>
    public class TextOptions
    {
        public VertAlignment VAlignment { get; set; }
        public HorzAlignment HAlignment { get; set; }
    }

    /// <summary>Оформление с выравниванием текста (ячейки колонки).</summary>
    public class AppearanceObjectEx : AppearanceObject
    {
        private readonly TextOptions _textOptions = new TextOptions();

        public TextOptions TextOptions { get { return _textOptions; } }
    }

    /// <summary>Формат показа значений колонки.</summary>
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }

        /// <summary>Текст значения по формату ("{0:c2}" или "c2"); null, если формат не задан.</summary>
        public string Format(object value)
        {
            if (value == null || FormatType == FormatType.None || string.IsNullOrEmpty(FormatString)) return null;
            return string.Format(FormatString.Contains("{") ? FormatString : "{0:" + FormatString + "}", value);
        }
    }
}
