// Stand-in for the DevExpress WinForms library: DevExpress.XtraEditors.Repository (the settings
// of each editor, its Properties). A change of a setting tells the editor to rebuild itself.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Общие настройки редактора.</summary>
    public class RepositoryItem : ISupportInitialize
    {
        private readonly AppearanceObject _appearanceReadOnly = new AppearanceObject();
        private readonly UserLookAndFeel _lookAndFeel = new UserLookAndFeel();
        private bool _readOnly;

        /// <summary>Настройка изменилась; редактор перестраивается.</summary>
        internal event EventHandler Changed;

        public bool ReadOnly
        {
            get { return _readOnly; }
            set { _readOnly = value; OnChanged(); }
        }

        /// <summary>Оформление поля только для чтения.</summary>
        public AppearanceObject AppearanceReadOnly { get { return _appearanceReadOnly; } }

        private readonly AppearanceObject _appearance = new AppearanceObject();

        /// <summary>Оформление поля.</summary>
        public AppearanceObject Appearance { get { return _appearance; } }

        public UserLookAndFeel LookAndFeel { get { return _lookAndFeel; } }

        public string Name { get; set; }

        /// <summary>Высота поля по шрифту (поля этой библиотеки всегда такие).</summary>
        public bool AutoHeight { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            OnChanged();
        }

        protected void OnChanged()
        {
            if (Changed != null) Changed(this, EventArgs.Empty);
        }
    }

    /// <summary>Настройки текстового поля: маска и длина текста.</summary>
    public class RepositoryItemTextEdit : RepositoryItem
    {
        private readonly MaskProperties _mask = new MaskProperties();

        public RepositoryItemTextEdit()
        {
            _mask.Changed += delegate { OnChanged(); };
        }

        public MaskProperties Mask { get { return _mask; } }

        /// <summary>Можно ли оставить значение пустым.</summary>
        public DefaultBoolean AllowNullInput { get; set; }

        private readonly FormatInfo _displayFormat = new FormatInfo();

        /// <summary>Формат, которым показывается значение.</summary>
        public FormatInfo DisplayFormat { get { return _displayFormat; } }

        private readonly FormatInfo _editFormat = new FormatInfo();

        /// <summary>Формат значения при правке.</summary>
        public FormatInfo EditFormat { get { return _editFormat; } }

        /// <summary>Наибольшая длина текста; 0 — без ограничения.</summary>
        public int MaxLength { get; set; }

        /// <summary>Знак, которым показывается каждый набранный знак (пароль); '\0' — текст виден.</summary>
        public char PasswordChar { get; set; }
    }

    /// <summary>Многострочное текстовое поле в ячейке таблицы.</summary>
    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
    }

    /// <summary>Настройки поля с кнопками.</summary>
    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private readonly EditorButtonCollection _buttons = new EditorButtonCollection();
        private TextEditStyles _textEditStyle;

        public RepositoryItemButtonEdit()
        {
            _buttons.Changed += delegate { OnChanged(); };
        }

        /// <summary>Нажата кнопка редактора с этими настройками.</summary>
        public event ButtonPressedEventHandler ButtonClick;

        internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (ButtonClick != null) ButtonClick(sender, e);
        }

        public EditorButtonCollection Buttons { get { return _buttons; } }

        public TextEditStyles TextEditStyle
        {
            get { return _textEditStyle; }
            set { _textEditStyle = value; OnChanged(); }
        }
    }

    /// <summary>Настройки поля с выпадающим окном.</summary>
    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        private bool _closeOnLostFocus = true;

        /// <summary>Закрывать окно, когда оно теряет фокус.</summary>
        public bool CloseOnLostFocus
        {
            get { return _closeOnLostFocus; }
            set { _closeOnLostFocus = value; }
        }

        public bool CloseOnOuterMouseClick { get; set; }

        /// <summary>Наименьший размер выпадающего окна.</summary>
        public Size PopupFormMinSize { get; set; }
    }

    /// <summary>
    /// Настройки поля со списком из источника данных: значение берётся из поля ValueMember,
    /// текст — из DisplayMember.
    /// </summary>
    public class RepositoryItemDataSourcePopup : RepositoryItemPopupBase
    {
        private object _dataSource;
        private string _displayMember = "";
        private string _valueMember = "";

        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                IBindingList old = _dataSource as IBindingList;
                if (old != null) old.ListChanged -= DataSourceListChanged;
                _dataSource = value;
                IBindingList list = _dataSource as IBindingList;
                if (list != null) list.ListChanged += DataSourceListChanged;
                OnChanged();
            }
        }

        public string DisplayMember
        {
            get { return _displayMember; }
            set { _displayMember = value ?? ""; OnChanged(); }
        }

        public string ValueMember
        {
            get { return _valueMember; }
            set { _valueMember = value ?? ""; OnChanged(); }
        }

        /// <summary>Строки источника данных; источник-тип даёт пустой список.</summary>
        internal IList List
        {
            get
            {
                if (_dataSource == null || _dataSource is Type) return new object[0];
                return ListBindingHelper.GetList(_dataSource) as IList ?? new object[] { _dataSource };
            }
        }

        /// <summary>Значение поля строки; пустое имя поля даёт саму строку.</summary>
        internal static object GetFieldValue(object row, string fieldName)
        {
            if (row == null || string.IsNullOrEmpty(fieldName)) return row;
            PropertyDescriptor property = TypeDescriptor.GetProperties(row)[fieldName];
            return property == null ? null : property.GetValue(row);
        }

        /// <summary>Значение (ValueMember) строки с номером index.</summary>
        internal object GetRowValue(int index)
        {
            return GetFieldValue(List[index], _valueMember);
        }

        /// <summary>Текст (DisplayMember) строки с номером index.</summary>
        internal string GetRowText(int index)
        {
            object text = GetFieldValue(List[index], _displayMember);
            return text == null ? "" : text.ToString();
        }

        /// <summary>Номер строки, значение которой равно value, или -1.</summary>
        internal int FindValueIndex(object value)
        {
            if (value == null) return -1;
            IList list = List;
            for (int i = 0; i < list.Count; i++)
            {
                if (Equals(GetRowValue(i), value)) return i;
            }
            return -1;
        }

        private void DataSourceListChanged(object sender, ListChangedEventArgs e)
        {
            OnChanged();
        }
    }

    /// <summary>Настройки поля выбора из списка.</summary>
    public class RepositoryItemLookUpEditBase : RepositoryItemDataSourcePopup
    {
        /// <summary>Строка источника данных, значение которой равно keyValue, или null.</summary>
        public object GetDataSourceRowByKeyValue(object keyValue)
        {
            int index = FindValueIndex(keyValue);
            return index >= 0 ? List[index] : null;
        }
    }

    /// <summary>Настройки поля выбора из списка.</summary>
    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        private readonly LookUpColumnInfoCollection _columns = new LookUpColumnInfoCollection();
        private bool _showHeader = true;
        private int _dropDownRows = 7;
        private SearchMode _searchMode = SearchMode.AutoComplete;

        public LookUpColumnInfoCollection Columns { get { return _columns; } }

        /// <summary>Текст поля, когда значение не выбрано.</summary>
        public string NullText { get; set; }

        public bool ShowHeader
        {
            get { return _showHeader; }
            set { _showHeader = value; }
        }

        public bool ShowFooter { get; set; }

        public bool ShowLines { get; set; }

        /// <summary>Сколько строк видно в выпадающем списке.</summary>
        public int DropDownRows
        {
            get { return _dropDownRows; }
            set { _dropDownRows = value; }
        }

        public HeaderClickMode HeaderClickMode { get; set; }

        public SearchMode SearchMode
        {
            get { return _searchMode; }
            set { _searchMode = value; OnChanged(); }
        }

        public bool CaseSensitiveSearch { get; set; }

        /// <summary>Значение ячейки с этим списком вот-вот сменится.</summary>
        public event ChangingEventHandler EditValueChanging;

        /// <summary>Спрашивает EditValueChanging о смене значения; false - смена отменена.</summary>
        internal bool RaiseEditValueChanging(object oldValue, object newValue)
        {
            if (EditValueChanging == null) return true;
            ChangingEventArgs args = new ChangingEventArgs(oldValue, newValue);
            EditValueChanging(this, args);
            return !args.Cancel;
        }

        /// <summary>Значение строки списка, текст которой равен text; нет такой строки - null.</summary>
        internal object FindValueByText(string text)
        {
            for (int i = 0; i < List.Count; i++)
                if (GetRowText(i) == text) return GetRowValue(i);
            return null;
        }

        /// <summary>
        /// Подбор ширины колонок списка; здесь колонки и так делят ширину окна по своим долям.
        /// </summary>
        public void BestFit()
        {
        }

        /// <summary>
        /// Значение колонки в строке rowIndex источника данных; без колонки — значение DisplayMember.
        /// </summary>
        public object GetDataSourceValue(LookUpColumnInfo column, int rowIndex)
        {
            return GetDataSourceValue(column == null ? DisplayMember : column.FieldName, rowIndex);
        }

        /// <summary>Значение поля fieldName в строке rowIndex источника данных.</summary>
        public object GetDataSourceValue(string fieldName, int rowIndex)
        {
            IList list = List;
            if (rowIndex < 0 || rowIndex >= list.Count) return null;
            return GetFieldValue(list[rowIndex], fieldName);
        }

        /// <summary>Текст строки, значение которой равно editValue; нет такой строки — NullText.</summary>
        public string GetDisplayText(object editValue)
        {
            int index = FindValueIndex(editValue);
            return index < 0 ? NullText ?? "" : GetRowText(index);
        }
    }

    /// <summary>Настройки поля выбора нескольких значений флажками.</summary>
    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemDataSourcePopup
    {
        private readonly CheckedListBoxItemCollection _items = new CheckedListBoxItemCollection();

        public CheckedListBoxItemCollection Items { get { return _items; } }

        /// <summary>Подпись элемента «выбрать все»; пустая — элемента нет.</summary>
        public string SelectAllItemCaption { get; set; }

        public bool ShowPopupCloseButton { get; set; }
    }

    /// <summary>Настройки поля, выпадающее окно которого — заданный элемент.</summary>
    public class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
    {
        public PopupContainerControl PopupControl { get; set; }

        /// <summary>Окно открывается.</summary>
        public event EventHandler Popup;

        /// <summary>Окно закрыто: запрос выбранного значения.</summary>
        public event QueryResultValueEventHandler QueryResultValue;

        /// <summary>Запрос текста для значения.</summary>
        public event QueryDisplayTextEventHandler QueryDisplayText;

        /// <summary>Текст значения ячейки с этим элементом.</summary>
        internal string GetDisplayText(object value)
        {
            QueryDisplayTextEventArgs args = new QueryDisplayTextEventArgs(value, Convert.ToString(value));
            if (QueryDisplayText != null) QueryDisplayText(this, args);
            return args.DisplayText;
        }

        internal void RaisePopup(object sender, EventArgs e)
        {
            if (Popup != null) Popup(sender, e);
        }

        internal void RaiseQueryResultValue(object sender, QueryResultValueEventArgs e)
        {
            if (QueryResultValue != null) QueryResultValue(sender, e);
        }
    }

    /// <summary>Настройки поля даты.</summary>
    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        private readonly RepositoryItemButtonEdit _vistaTimeProperties = new RepositoryItemButtonEdit();

        /// <summary>Настройки поля времени.</summary>
        public RepositoryItemButtonEdit VistaTimeProperties { get { return _vistaTimeProperties; } }
    }

    /// <summary>Настройки поля со списком строк.</summary>
    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        private readonly ComboBoxItemCollection _items = new ComboBoxItemCollection();

        /// <summary>Строки списка.</summary>
        public ComboBoxItemCollection Items { get { return _items; } }
    }

    /// <summary>Настройки флажка.</summary>
    /// <summary>Настройки группы переключателей: варианты.</summary>
    public class RepositoryItemRadioGroup : RepositoryItem
    {
        private readonly RadioGroupItemCollection _items = new RadioGroupItemCollection();

        public RepositoryItemRadioGroup()
        {
            _items.Changed += delegate { OnChanged(); };
        }

        public RadioGroupItemCollection Items { get { return _items; } }

        /// <summary>Рамка группы.</summary>
        public BorderStyles BorderStyle { get; set; }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string _caption = "";

        public string Caption
        {
            get { return _caption; }
            set { _caption = value; OnChanged(); }
        }
    }
}
