// Stand-in for the DevExpress WinForms library: DevExpress.XtraEditors (text, button and check
// editors, buttons and labels), built on System.Windows.Forms controls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>Положение картинки на кнопке.</summary>
    public enum ImageLocation { Default, MiddleCenter }

    /// <summary>
    /// Редактор значения: хранит EditValue, сообщает о его смене и перестраивается, когда
    /// меняются его настройки (Properties).
    /// </summary>
    public abstract class BaseEdit : UserControl
    {
        private readonly RepositoryItem _properties;
        private object _editValue;
        private string _toolTip;
        private ToolTip _toolTipWindow;
        private bool _valueRejected;

        /// <summary>Значение изменилось.</summary>
        public event EventHandler EditValueChanged;

        /// <summary>Значение вот-вот сменится; отмена оставляет прежнее.</summary>
        public event ChangingEventHandler EditValueChanging;

        /// <summary>Набранный текст разбирается в значение.</summary>
        public event ConvertEditValueEventHandler ParseEditValue;

        static BaseEdit()
        {
            Application.AddMessageFilter(new ClickFocusFilter());
        }

        protected BaseEdit()
        {
            _properties = CreateProperties();
            _properties.Changed += delegate { OnPropertiesChanged(); };
            // Пустое значение уходит в источник как null: привязка Mono подставляет DBNull, который
            // свойство вида int? не принимает, и фокус не уходит из редактора. Конструктор Binding под
            // Mono теряет formattingEnabled (дизайнер везде дает true): без него неразборчивый текст
            // (стертое число) бросает исключение из привязки, с ним источник хранит прежнее значение,
            // а ошибка приходит в BindingComplete.
            DataBindings.CollectionChanged += delegate(object sender, System.ComponentModel.CollectionChangeEventArgs e)
            {
                if (e.Action != System.ComponentModel.CollectionChangeAction.Add) return;
                Binding binding = (Binding)e.Element;
                binding.DataSourceNullValue = null;
                binding.FormattingEnabled = true;
                binding.BindingComplete += delegate(object s, BindingCompleteEventArgs args)
                {
                    if (args.BindingCompleteContext == BindingCompleteContext.DataSourceUpdate)
                        _valueRejected = args.BindingCompleteState != BindingCompleteState.Success;
                };
            };
            InitializeDefault();
        }

        /// <summary>Настройки редактора.</summary>
        public RepositoryItem Properties { get { return _properties; } }

        /// <summary>
        /// Значение редактора; при смене обновляется текст и поднимается EditValueChanged.
        /// EditValueChanging (отмена смены пользователем) редактору только для чтения не нужен:
        /// его значение меняет лишь код. DBNull (так привязка под Mono передает пустое значение)
        /// хранится как null.
        /// </summary>
        public virtual object EditValue
        {
            get { return _editValue; }
            set
            {
                if (value is DBNull) value = null;
                if (Equals(_editValue, value)) return;
                if (EditValueChanging != null && !Properties.ReadOnly)
                {
                    ChangingEventArgs changing = new ChangingEventArgs(_editValue, value);
                    EditValueChanging(this, changing);
                    if (changing.Cancel)
                    {
                        UpdateDisplayText();
                        return;
                    }
                }
                _editValue = value;
                UpdateDisplayText();
                OnEditValueChanged();
            }
        }

        /// <summary>Enter переводит фокус на следующий элемент.</summary>
        public bool EnterMoveNextControl { get; set; }

        /// <summary>Текст подсказки над редактором.</summary>
        public string ToolTip
        {
            get { return _toolTip; }
            set
            {
                _toolTip = value;
                if (_toolTipWindow == null) _toolTipWindow = new ToolTip();
                foreach (Control control in Controls) _toolTipWindow.SetToolTip(control, value);
            }
        }

        public ToolTipController ToolTipController { get; set; }

        /// <summary>Заново показывает текущее значение.</summary>
        public void RefreshEditValue()
        {
            UpdateDisplayText();
        }

        /// <summary>Создаёт настройки своего вида.</summary>
        protected abstract RepositoryItem CreateProperties();

        /// <summary>Начальная настройка; вызывается из конструктора после создания Properties.</summary>
        protected virtual void InitializeDefault()
        {
        }

        /// <summary>Значение из набранного: то, что даст ParseEditValue.</summary>
        protected object ParseValue(object value)
        {
            if (ParseEditValue == null) return value;
            ConvertEditValueEventArgs args = new ConvertEditValueEventArgs(value);
            ParseEditValue(this, args);
            return args.Value;
        }

        /// <summary>Показывает значение.</summary>
        protected virtual void UpdateDisplayText()
        {
        }

        /// <summary>Применяет настройки к элементам редактора.</summary>
        protected virtual void OnPropertiesChanged()
        {
            UpdateDisplayText();
        }

        protected virtual void OnEditValueChanged()
        {
            if (EditValueChanged != null) EditValueChanged(this, EventArgs.Empty);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            OnPropertiesChanged();
        }

        /// <summary>Значение, которое источник не принял, на выходе сменяется прежним значением источника.</summary>
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            if (!_valueRejected) return;
            foreach (Binding binding in DataBindings) binding.ReadValue();
        }
    }

    /// <summary>Текстовое поле; EditValue — набранный текст. Простая маска ограничивает ввод.</summary>
    public class TextEdit : BaseEdit
    {
        private readonly MaskedTextBox _maskBox = new MaskedTextBox();
        private bool _showingValue;
        private bool _keepText;

        public TextEdit()
        {
            _maskBox.Dock = DockStyle.Fill;
            _maskBox.TextChanged += MaskBoxTextChanged;
            _maskBox.KeyDown += MaskBoxKeyDown;
            _maskBox.KeyUp += delegate(object sender, KeyEventArgs e) { OnKeyUp(e); };
            _maskBox.KeyPress += delegate(object sender, KeyPressEventArgs e) { OnKeyPress(e); };
            _maskBox.ContextMenuStrip = Localizer.CreateTextEditMenu(_maskBox);
            Controls.Add(_maskBox);
            Size = new Size(100, _maskBox.PreferredHeight);
        }

        public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)base.Properties; } }

        /// <summary>Поле ввода внутри редактора.</summary>
        public TextBoxBase MaskBox { get { return _maskBox; } }

        public override string Text
        {
            get { return _maskBox.Text; }
            set { _maskBox.Text = value; }
        }

        /// <summary>Выделяет весь текст.</summary>
        public void SelectAll()
        {
            _maskBox.SelectAll();
        }

        /// <summary>Выделяет часть текста.</summary>
        public void Select(int start, int length)
        {
            _maskBox.Select(start, length);
        }

        /// <summary>Ввод текста запрещён, значение меняют кнопки или выпадающее окно.</summary>
        protected virtual bool TextLocked
        {
            get { return false; }
        }

        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemTextEdit();
        }

        /// <summary>Текст, которым показывается EditValue.</summary>
        protected virtual string GetDisplayText()
        {
            // This stub formats with DisplayFormat whether or not the editor has focus, and
            // EditFormat is never read. DevExpress formats the value with EditFormat while the
            // editor is being edited and with DisplayFormat otherwise.
            return Properties.DisplayFormat.Format(EditValue) ?? (EditValue == null ? "" : EditValue.ToString());
        }

        /// <summary>Пользователь изменил текст; при маске даты значение - дата по маске или null.</summary>
        protected virtual void OnTextEdited(string text)
        {
            DateTime date;
            if (Properties.Mask.MaskType != MaskType.DateTime)
                SetEditValueKeepText(ParseValue(text));
            else if (DateTime.TryParseExact(text, Properties.Mask.EditMask, null, System.Globalization.DateTimeStyles.None, out date))
                SetEditValueKeepText(date);
            else
                SetEditValueKeepText(null);
        }

        /// <summary>Меняет значение, не трогая набранный текст.</summary>
        protected void SetEditValueKeepText(object value)
        {
            _keepText = true;
            try { EditValue = value; }
            finally { _keepText = false; }
        }

        protected override void UpdateDisplayText()
        {
            if (!_keepText) ShowText(GetDisplayText());
        }

        protected override void OnPropertiesChanged()
        {
            RepositoryItemTextEdit properties = Properties;
            _showingValue = true;
            try
            {
                // Only a Simple mask reaches the MaskedTextBox. A DateTime mask is checked only
                // after typing, in OnTextEdited, and Numeric, RegEx and the other mask types put
                // no limit on input in this stub. DevExpress enforces those masks as the user
                // types.
                _maskBox.Mask = properties.Mask.MaskType == MaskType.Simple ? properties.Mask.EditMask : "";
                _maskBox.MaxLength = properties.MaxLength > 0 ? properties.MaxLength : 32767;
                _maskBox.PasswordChar = properties.PasswordChar;
            }
            finally { _showingValue = false; }
            _maskBox.ReadOnly = properties.ReadOnly || TextLocked;
            Color readOnlyColor = properties.AppearanceReadOnly.BackColor;
            _maskBox.BackColor = properties.ReadOnly && !readOnlyColor.IsEmpty ? readOnlyColor : SystemColors.Window;
            base.OnPropertiesChanged();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            _maskBox.Focus();
        }

        private void ShowText(string text)
        {
            _showingValue = true;
            try { _maskBox.Text = text; }
            finally { _showingValue = false; }
        }

        private void MaskBoxTextChanged(object sender, EventArgs e)
        {
            if (!_showingValue) OnTextEdited(_maskBox.Text);
        }

        private void MaskBoxKeyDown(object sender, KeyEventArgs e)
        {
            OnKeyDown(e);
            if (!e.Handled && e.KeyCode == Keys.Enter && EnterMoveNextControl && Parent != null)
                Parent.SelectNextControl(this, true, true, true, true);
        }
    }

    /// <summary>Текстовое поле с кнопками справа; нажатие кнопки поднимает ButtonClick.</summary>
    public class ButtonEdit : TextEdit
    {
        private readonly ToolTip _buttonToolTip = new ToolTip();

        /// <summary>Нажата кнопка редактора.</summary>
        public event ButtonPressedEventHandler ButtonClick;

        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }

        protected override bool TextLocked
        {
            // Any style other than Standard only makes the text read-only in this stub, so the
            // text stays visible. In DevExpress, HideTextEditor hides the text area and leaves
            // only the buttons.
            get { return Properties.TextEditStyle != TextEditStyles.Standard; }
        }

        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemButtonEdit();
        }

        protected virtual void OnButtonClick(ButtonPressedEventArgs e)
        {
            if (ButtonClick != null) ButtonClick(this, e);
            Properties.RaiseButtonClick(this, e);
        }

        /// <summary>Кнопки строятся заново, только когда меняется набор видимых кнопок.</summary>
        protected override void OnPropertiesChanged()
        {
            List<EditorButton> visible = Properties.Buttons.Where(b => b.Visible).ToList();
            List<Button> buttons = Controls.OfType<Button>().ToList();
            if (!visible.SequenceEqual(buttons.Select(b => (EditorButton)b.Tag)))
            {
                buttons.ForEach(b => b.Dispose());
                buttons = visible.Select(CreateButton).ToList();
                buttons.ForEach(b => Controls.Add(b));
                MaskBox.BringToFront();
            }
            buttons.ForEach(b => b.Enabled = !Properties.ReadOnly && ((EditorButton)b.Tag).Enabled);
            base.OnPropertiesChanged();
        }

        private Button CreateButton(EditorButton editorButton)
        {
            GlyphButton button = new GlyphButton();
            button.Dock = DockStyle.Right;
            button.Width = 20;
            button.TabStop = false;
            button.Tag = editorButton;
            button.Image = editorButton.Image;
            button.Glyph = editorButton.Image != null ? "" : string.IsNullOrEmpty(editorButton.Caption) ? ButtonText(editorButton.Kind) : editorButton.Caption;
            if (!string.IsNullOrEmpty(editorButton.Caption)) button.Width = 35;
            button.Click += delegate { OnButtonClick(new ButtonPressedEventArgs(editorButton)); };
            if (!string.IsNullOrEmpty(editorButton.ToolTip)) _buttonToolTip.SetToolTip(button, editorButton.ToolTip);
            return button;
        }

        /// <summary>Кнопка, рисующая свой знак по центру без отступов: поле редактора низкое.</summary>
        private class GlyphButton : Button
        {
            public string Glyph;

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                TextRenderer.DrawText(e.Graphics, Glyph, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }

        private static string ButtonText(ButtonPredefines kind)
        {
            switch (kind)
            {
                case ButtonPredefines.Combo: return "▼";
                case ButtonPredefines.Delete: return "×";
                case ButtonPredefines.OK: return "OK";
                case ButtonPredefines.Plus: return "+";
                case ButtonPredefines.Minus: return "-";
                case ButtonPredefines.Up: return "▲";
                case ButtonPredefines.Glyph: return "";
                default: return "…";
            }
        }
    }

    /// <summary>Флажок; EditValue — отмечен ли он (сначала снят: false).</summary>
    public class CheckEdit : BaseEdit
    {
        private readonly CheckBox _checkBox = new CheckBox();

        /// <summary>Флажок отмечен или снят.</summary>
        public event EventHandler CheckedChanged;

        public CheckEdit()
        {
            EditValue = false;
            _checkBox.Dock = DockStyle.Fill;
            _checkBox.CheckedChanged += delegate { EditValue = _checkBox.Checked; };
            Controls.Add(_checkBox);
            Size = new Size(75, 19);
        }

        public new RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)base.Properties; } }

        public bool Checked
        {
            get { return Equals(EditValue, true); }
            set { EditValue = value; }
        }

        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemCheckEdit();
        }

        protected override void UpdateDisplayText()
        {
            _checkBox.Checked = Checked;
        }

        protected override void OnPropertiesChanged()
        {
            _checkBox.Text = Properties.Caption;
            _checkBox.AutoCheck = !Properties.ReadOnly;
            base.OnPropertiesChanged();
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            if (CheckedChanged != null) CheckedChanged(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Группа переключателей: по переключателю на вариант; EditValue — значение выбранного варианта,
    /// SelectedIndex — его номер (-1 — ни один).
    /// </summary>
    public class RadioGroup : BaseEdit
    {
        private readonly FlowLayoutPanel _panel = new FlowLayoutPanel();
        private int _selectedIndex = -1;

        /// <summary>Выбран другой вариант.</summary>
        public event EventHandler SelectedIndexChanged;

        public RadioGroup()
        {
            _panel.Dock = DockStyle.Fill;
            _panel.FlowDirection = FlowDirection.TopDown;
            Controls.Add(_panel);
        }

        public new RepositoryItemRadioGroup Properties { get { return (RepositoryItemRadioGroup)base.Properties; } }

        public int SelectedIndex
        {
            get { return _selectedIndex; }
            set
            {
                if (_selectedIndex == value) return;
                _selectedIndex = value;
                EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null;
                UpdateDisplayText();
                if (SelectedIndexChanged != null) SelectedIndexChanged(this, EventArgs.Empty);
            }
        }

        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemRadioGroup();
        }

        /// <summary>Отмечается вариант SelectedIndex, а если EditValue задано извне — вариант с этим значением.</summary>
        protected override void UpdateDisplayText()
        {
            if (EditValue != null && (_selectedIndex < 0 || _selectedIndex >= Properties.Items.Count || !Equals(Properties.Items[_selectedIndex].Value, EditValue)))
            {
                _selectedIndex = -1;
                for (int i = 0; i < Properties.Items.Count && _selectedIndex < 0; i++)
                    if (Equals(Properties.Items[i].Value, EditValue)) _selectedIndex = i;
            }
            for (int i = 0; i < _panel.Controls.Count; i++)
            {
                ((RadioButton)_panel.Controls[i]).Checked = i == _selectedIndex;
                _panel.Controls[i].Enabled = !Properties.ReadOnly;
            }
        }

        protected override void OnPropertiesChanged()
        {
            if (_panel.Controls.Count != Properties.Items.Count)
            {
                _panel.Controls.Clear();
                for (int i = 0; i < Properties.Items.Count; i++)
                {
                    int index = i;
                    var button = new RadioButton { Text = Properties.Items[i].Description, AutoSize = true };
                    button.CheckedChanged += delegate { if (button.Checked) SelectedIndex = index; };
                    _panel.Controls.Add(button);
                }
            }
            base.OnPropertiesChanged();
        }
    }

    /// <summary>Кнопка.</summary>
    public class SimpleButton : Button
    {
        /// <summary>
        /// In this stub, SimpleButton is a plain WinForms Button, and nothing in the class reads
        /// LookAndFeel. DevExpress paints SimpleButton itself, using the skin chosen through
        /// LookAndFeel.
        /// </summary>
        private readonly UserLookAndFeel _lookAndFeel = new UserLookAndFeel();

        public UserLookAndFeel LookAndFeel { get { return _lookAndFeel; } }
    }

    /// <summary>Надпись, подстраивающая размер под текст; оформление переносится на неё.</summary>
    public class LabelControl : Label
    {
        /// <summary>
        /// LabelControl here is a WinForms Label with AutoSize switched on. Appearance reaches it
        /// only through ApplyTo, which runs when the appearance raises Changed. In DevExpress,
        /// LabelControl is a control of the library's own that paints itself.
        /// </summary>
        private readonly AppearanceObject _appearance = new AppearanceObject();

        public LabelControl()
        {
            AutoSize = true;
            _appearance.Changed += delegate { _appearance.ApplyTo(this); };
        }

        public AppearanceObject Appearance { get { return _appearance; } }
    }

    /// <summary>Многострочное текстовое поле; EditValue — набранный текст.</summary>
    public class MemoEdit : BaseEdit
    {
        private readonly TextBox _textBox = new TextBox();
        private bool _showingValue;

        public MemoEdit()
        {
            _textBox.Multiline = true;
            _textBox.ScrollBars = ScrollBars.Vertical;
            _textBox.Dock = DockStyle.Fill;
            _textBox.TextChanged += delegate { if (!_showingValue) EditValue = _textBox.Text; };
            Controls.Add(_textBox);
        }

        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }

        public override string Text
        {
            get { return _textBox.Text; }
            set { EditValue = value; }
        }

        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemMemoEdit();
        }

        protected override void UpdateDisplayText()
        {
            _showingValue = true;
            try { _textBox.Text = EditValue == null ? "" : EditValue.ToString(); }
            finally { _showingValue = false; }
        }

        protected override void OnPropertiesChanged()
        {
            _textBox.ReadOnly = Properties.ReadOnly;
            base.OnPropertiesChanged();
        }
    }

    /// <summary>
    /// Под Mono без оконного менеджера фокус пропадает, когда закрывается окно, в котором он был
    /// (сообщение, карточка, выпадающее окно, редактор ячейки), и щелчок по полю его не
    /// возвращает: ContainerControl отдаёт фокус полю, только если форма уже держит его. Щелчок,
    /// когда фокуса нет ни в одном окне, отдаёт его элементу под указателем.
    /// </summary>
    internal class ClickFocusFilter : IMessageFilter
    {
        private const int WM_LBUTTONDOWN = 0x201;

        public bool PreFilterMessage(ref Message m)
        {
            Control control = m.Msg == WM_LBUTTONDOWN ? Control.FromHandle(m.HWnd) : null;
            if (control != null && control.CanSelect && !Application.OpenForms.Cast<Form>().Any(f => f.ContainsFocus)) control.Focus();
            return false;
        }
    }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    using DevExpress.XtraEditors.Repository;

    /// <summary>Сведения о разметке редактора.</summary>
    public class BaseControlViewInfo
    {
        private readonly RepositoryItem _item;

        public BaseControlViewInfo(RepositoryItem item)
        {
            _item = item;
        }

        public RepositoryItem Item { get { return _item; } }
    }

    /// <summary>Сведения о разметке текстового поля.</summary>
    public class TextEditViewInfo : BaseControlViewInfo
    {
        public TextEditViewInfo(RepositoryItem item) : base(item)
        {
        }

        /// <summary>Оставлять ли поле ввода у отключённого редактора.</summary>
        protected virtual bool AllowMaskBoxWhenDisabled
        {
            get { return false; }
        }
    }
}
