// Stand-in for the DevExpress WinForms library: DevExpress.XtraEditors.Controls and
// DevExpress.XtraEditors.Mask (editor buttons, lookup columns, checked items, event arguments).
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>Вид кнопки редактора.</summary>
    public enum ButtonPredefines { Ellipsis, Glyph, Combo, Delete, OK, Plus, Minus, Up }

    /// <summary>Как редактор даёт вводить текст.</summary>
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    /// <summary>Что делает щелчок по заголовку колонки в списке выбора.</summary>
    public enum HeaderClickMode { SortColumn, AutoSearch }

    /// <summary>Как набранный текст ищет строку списка выбора.</summary>
    public enum SearchMode { OnlyInPopup, AutoComplete }

    /// <summary>Кнопка в поле редактора.</summary>
    public class EditorButton
    {
        private readonly ButtonPredefines _kind;
        private readonly Image _image;
        private readonly string _toolTip;
        private readonly string _caption;
        private bool _visible = true;
        private bool _enabled = true;
        private EditorButtonCollection _collection;

        public EditorButton() : this(ButtonPredefines.Ellipsis)
        {
        }

        public EditorButton(ButtonPredefines kind) : this(kind, "")
        {
        }

        public EditorButton(ButtonPredefines kind, string toolTip)
        {
            _kind = kind;
            _toolTip = toolTip;
        }

        /// <summary>
        /// This stub keeps only the kind, caption, enabled, visible and image arguments, and the
        /// caption reaches the two-argument constructor as the tool tip, so ToolTip holds the
        /// caption and Caption stays null; width, isLeft and imageLocation are ignored. DevExpress
        /// stores the caption and width on the button.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            ImageLocation imageLocation, Image image)
            : this(kind, caption)
        {
            _visible = visible;
            _enabled = enabled;
            _image = image;
        }

        /// <summary>
        /// This stub keeps only the kind, toolTip, enabled, visible and image arguments; caption,
        /// width, shortcut, appearance, tag, superTip and the rest are dropped, so Caption stays
        /// null. DevExpress sets these on the button.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            ImageLocation imageLocation, Image image, KeyShortcut shortcut, AppearanceObject appearance,
            string toolTip, object tag, object superTip, bool enableImageTransparency)
            : this(kind, toolTip)
        {
            _visible = visible;
            _enabled = enabled;
            _image = image;
        }

        public ButtonPredefines Kind { get { return _kind; } }

        /// <summary>Надпись на кнопке (без картинки).</summary>
        public string Caption { get { return _caption; } }

        /// <summary>Доступность; редактор сразу перестраивает кнопки.</summary>
        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                _enabled = value;
                if (_collection != null) _collection.OnChanged();
            }
        }

        public Image Image { get { return _image; } }

        public string ToolTip { get { return _toolTip; } }

        /// <summary>Место кнопки в коллекции.</summary>
        public int Index { get { return _collection == null ? -1 : _collection.IndexOf(this); } }

        /// <summary>Видимость; редактор сразу перестраивает кнопки.</summary>
        public bool Visible
        {
            get { return _visible; }
            set
            {
                _visible = value;
                if (_collection != null) _collection.OnChanged();
            }
        }

        internal EditorButtonCollection Collection
        {
            set { _collection = value; }
        }
    }

    /// <summary>Кнопки редактора; любое изменение перестраивает кнопки.</summary>
    public class EditorButtonCollection : Collection<EditorButton>
    {
        /// <summary>Коллекция изменилась.</summary>
        public event EventHandler Changed;

        public void AddRange(EditorButton[] buttons)
        {
            foreach (EditorButton button in buttons) Add(button);
        }

        protected override void InsertItem(int index, EditorButton item)
        {
            item.Collection = this;
            base.InsertItem(index, item);
            OnChanged();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            OnChanged();
        }

        internal void OnChanged()
        {
            if (Changed != null) Changed(this, EventArgs.Empty);
        }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    /// <summary>Нажата кнопка редактора.</summary>
    public class ButtonPressedEventArgs : EventArgs
    {
        private readonly EditorButton _button;

        public ButtonPressedEventArgs(EditorButton button)
        {
            _button = button;
        }

        public EditorButton Button { get { return _button; } }
    }

    public delegate void QueryDisplayTextEventHandler(object sender, QueryDisplayTextEventArgs e);

    public delegate void QueryResultValueEventHandler(object sender, QueryResultValueEventArgs e);

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    /// <summary>Значение редактора вот-вот сменится; Cancel оставляет прежнее.</summary>
    public class ChangingEventArgs : System.ComponentModel.CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public object OldValue { get; private set; }
        public object NewValue { get; private set; }
    }

    /// <summary>Выпадающее окно закрыто: обработчик задает значение, которое оно выбрало.</summary>
    public class QueryResultValueEventArgs : EventArgs
    {
        public QueryResultValueEventArgs(object value)
        {
            Value = value;
        }

        public object Value { get; set; }
    }

    /// <summary>Запрос текста, которым редактор показывает значение.</summary>
    public class QueryDisplayTextEventArgs : EventArgs
    {
        private readonly object _editValue;

        public QueryDisplayTextEventArgs(object editValue, string displayText)
        {
            _editValue = editValue;
            DisplayText = displayText;
        }

        public object EditValue { get { return _editValue; } }

        public string DisplayText { get; set; }
    }

    /// <summary>Колонка списка выбора: поле источника данных, заголовок, ширина и сортировка.</summary>
    public class LookUpColumnInfo
    {
        private string _fieldName;
        private string _caption;
        private int _width = 20;
        private bool _visible = true;
        private readonly ColumnSortOrder _sortOrder;

        public LookUpColumnInfo()
        {
        }

        public LookUpColumnInfo(string fieldName, string caption)
        {
            _fieldName = fieldName;
            _caption = caption;
        }

        public LookUpColumnInfo(string fieldName, string caption, int width)
            : this(fieldName, caption)
        {
            _width = width;
        }

        /// <summary>
        /// This stub ignores formatType, formatString and alignment, while DevExpress keeps them on
        /// the column as its format and alignment settings.
        /// </summary>
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString,
            bool visible, HorzAlignment alignment, ColumnSortOrder sortOrder)
            : this(fieldName, caption)
        {
            _width = width;
            _visible = visible;
            _sortOrder = sortOrder;
        }

        public string FieldName { get { return _fieldName; } set { _fieldName = value; } }
        public string Caption { get { return _caption; } set { _caption = value; } }
        public int Width { get { return _width; } set { _width = value; } }
        public bool Visible { get { return _visible; } set { _visible = value; } }
        /// <summary>
        /// In this stub SortOrder can be given only through the constructor, while DevExpress lets
        /// it be set later as a property.
        /// </summary>
        public ColumnSortOrder SortOrder { get { return _sortOrder; } }
    }

    /// <summary>Колонки списка выбора.</summary>
    public class LookUpColumnInfoCollection : Collection<LookUpColumnInfo>
    {
        /// <summary>Колонка по имени поля или null.</summary>
        public LookUpColumnInfo this[string fieldName]
        {
            get
            {
                foreach (LookUpColumnInfo column in this)
                {
                    if (column.FieldName == fieldName) return column;
                }
                return null;
            }
        }

        public void AddRange(LookUpColumnInfo[] columns)
        {
            foreach (LookUpColumnInfo column in columns) Add(column);
        }
    }

    /// <summary>Вид рамки редактора.</summary>
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }

    /// <summary>Вариант группы переключателей: значение и подпись.</summary>
    public class RadioGroupItem
    {
        public RadioGroupItem(object value, string description)
        {
            Value = value;
            Description = description;
        }

        public object Value { get; set; }

        public string Description { get; set; }
    }

    /// <summary>Варианты группы переключателей; изменение списка поднимает Changed.</summary>
    public class RadioGroupItemCollection : Collection<RadioGroupItem>
    {
        internal event EventHandler Changed;

        public void AddRange(RadioGroupItem[] items)
        {
            foreach (RadioGroupItem item in items) Add(item);
        }

        protected override void InsertItem(int index, RadioGroupItem item)
        {
            base.InsertItem(index, item);
            if (Changed != null) Changed(this, EventArgs.Empty);
        }
    }

    /// <summary>Элемент списка с флажками: значение, подпись и состояние флажка.</summary>
    public class CheckedListBoxItem
    {
        private readonly object _value;
        private readonly string _description;

        public CheckedListBoxItem(object value) : this(value, null)
        {
        }

        public CheckedListBoxItem(object value, string description)
        {
            _value = value;
            _description = description;
        }

        public object Value { get { return _value; } }

        public CheckState CheckState { get; set; }

        /// <summary>Подпись элемента, а без неё — значение.</summary>
        public override string ToString()
        {
            return _description ?? (_value == null ? "" : _value.ToString());
        }
    }

    /// <summary>Элементы списка с флажками.</summary>
    public class CheckedListBoxItemCollection : Collection<CheckedListBoxItem>
    {
        /// <summary>Добавляет элемент или неотмеченный элемент с этим значением.</summary>
        public void Add(object value)
        {
            base.Add(value as CheckedListBoxItem ?? new CheckedListBoxItem(value));
        }
    }

    /// <summary>
    /// Применяет нажатый символ к набранному тексту: Backspace стирает последний символ, печатный
    /// символ дописывается, пока текст не длиннее maxLength (0 — без ограничения).
    /// </summary>
    public class KeyPressHelper
    {
        private readonly int _maxLength;
        private string _text;

        public KeyPressHelper(string text, int maxLength)
        {
            _text = text ?? "";
            _maxLength = maxLength;
        }

        public string Text { get { return _text; } }

        public void ProcessChar(char keyChar)
        {
            if (keyChar == '\b')
            {
                if (_text.Length > 0) _text = _text.Substring(0, _text.Length - 1);
            }
            else if (!char.IsControl(keyChar) && (_maxLength <= 0 || _text.Length < _maxLength))
            {
                _text += keyChar;
            }
        }
    }
    public delegate void ConvertEditValueEventHandler(object sender, ConvertEditValueEventArgs e);

    /// <summary>Разбор набранного значения: обработчик может заменить Value.</summary>
    public class ConvertEditValueEventArgs : EventArgs
    {
        public ConvertEditValueEventArgs(object value)
        {
            Value = value;
        }

        public object Value { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);

    /// <summary>Проверка значения ячейки перед записью в строку.</summary>
    public class BaseContainerValidateEditorEventArgs : EventArgs
    {
        public BaseContainerValidateEditorEventArgs(object value)
        {
            Value = value;
            Valid = true;
        }

        public object Value { get; set; }
        public bool Valid { get; set; }
        public string ErrorText { get; set; }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    /// <summary>Вид маски ввода.</summary>
    public enum MaskType { None, Simple, RegEx, DateTime, Numeric }

    /// <summary>
    /// Маска ввода. Простая маска (0 — цифра, прочие знаки — как есть) ограничивает ввод в поле.
    /// </summary>
    public class MaskProperties
    {
        private string _editMask = "";
        private MaskType _maskType;

        /// <summary>Маска изменилась.</summary>
        public event EventHandler Changed;

        public string EditMask
        {
            get { return _editMask; }
            set { _editMask = value; OnChanged(); }
        }

        public MaskType MaskType
        {
            get { return _maskType; }
            set { _maskType = value; OnChanged(); }
        }

        /// <summary>Звуковой сигнал при неверном вводе.</summary>
        public bool BeepOnError { get; set; }

        /// <summary>Показывать заполнители незаполненных позиций маски.</summary>
        public bool ShowPlaceHolders { get; set; }

        private void OnChanged()
        {
            if (Changed != null) Changed(this, EventArgs.Empty);
        }
    }
}
