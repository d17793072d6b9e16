// Stand-in for the DevExpress WinForms library: DevExpress.Utils, DevExpress.Data and
// DevExpress.LookAndFeel (appearance, hints, shared enums), built on System.Windows.Forms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>Да, нет или значение по умолчанию.</summary>
    public enum DefaultBoolean { Default, True, False }

    /// <summary>Горизонтальное выравнивание.</summary>
    public enum HorzAlignment { Default, Near, Center, Far }

    /// <summary>Вид форматирования значения.</summary>
    public enum FormatType { None, Numeric, DateTime, Custom }

    /// <summary>Какие свойства оформления применяются.</summary>
    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    /// <summary>
    /// Оформление: шрифт и цвета. Заданные значения переносятся на обычный элемент WinForms.
    /// </summary>
    public class AppearanceObject
    {
        private readonly AppearanceOptions _options = new AppearanceOptions();
        private Font _font;
        private Color _foreColor = Color.Empty;
        private Color _backColor = Color.Empty;

        /// <summary>Изменилось одно из свойств.</summary>
        public event EventHandler Changed;

        public AppearanceOptions Options { get { return _options; } }

        public Font Font
        {
            get { return _font; }
            set { _font = value; OnChanged(); }
        }

        public Color ForeColor
        {
            get { return _foreColor; }
            set { _foreColor = value; OnChanged(); }
        }

        public Color BackColor
        {
            get { return _backColor; }
            set { _backColor = value; OnChanged(); }
        }

        // Второй цвет градиента и цвет рамки (элементы этой библиотеки их не рисуют).
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public System.Drawing.Drawing2D.LinearGradientMode GradientMode { get; set; }

        /// <summary>Переносит заданные шрифт и цвета на элемент.</summary>
        public void ApplyTo(Control control)
        {
            if (_font != null) control.Font = _font;
            if (!_foreColor.IsEmpty) control.ForeColor = _foreColor;
            if (!_backColor.IsEmpty) control.BackColor = _backColor;
        }

        private void OnChanged()
        {
            if (Changed != null) Changed(this, EventArgs.Empty);
        }
    }

    /// <summary>Оформление, которое дизайнер сохраняет в коде.</summary>
    public class SerializableAppearanceObject : AppearanceObject
    {
    }

    /// <summary>Сочетание клавиш.</summary>
    public class KeyShortcut
    {
        private readonly Keys _key;

        public KeyShortcut(Keys key)
        {
            _key = key;
        }

        public Keys Key { get { return _key; } }
    }

    /// <summary>
    /// Всплывающие подсказки: показывает текст у указателя мыши над активной формой.
    /// </summary>
    public class ToolTipController : Component
    {
        private readonly ToolTip _toolTip = new ToolTip();
        private IWin32Window _shownOn;

        /// <summary>Показывает подсказку у указателя мыши.</summary>
        public void ShowHint(string text)
        {
            HideHint();
            Form form = Form.ActiveForm;
            if (form == null || string.IsNullOrEmpty(text)) return;
            Point point = form.PointToClient(Cursor.Position);
            _toolTip.Show(text, form, point.X + 12, point.Y + 16, 3000);
            _shownOn = form;
        }

        /// <summary>Скрывает показанную подсказку.</summary>
        public void HideHint()
        {
            if (_shownOn != null) _toolTip.Hide(_shownOn);
            _shownOn = null;
        }
    }
}

namespace DevExpress.Data
{
    /// <summary>Порядок сортировки колонки.</summary>
    public enum ColumnSortOrder { None, Ascending, Descending }
}

namespace DevExpress.LookAndFeel
{
    /// <summary>Оформление элемента; стандартные элементы WinForms рисуются системной темой.</summary>
    public class UserLookAndFeel
    {
        public string SkinName { get; set; }
        public bool UseDefaultLookAndFeel { get; set; }
    }
}
