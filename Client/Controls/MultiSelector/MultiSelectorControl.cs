/*
 * Lets the user pick several records in a separate window and shows their values as one
 * comma-joined line in a button editor. The ellipsis button lazily creates a single
 * MultiSelectorWindow from the current binding source and field name, shows it modally, then
 * copies its selection and rebuilds the text. The delete button empties the text, drops the
 * selection and asks the window to clean itself. The window is built only once, so BindingSource
 * and ValueFieldName must be set before the first edit.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace Client.Controls.MultiSelector
{
    public partial class MultiSelectorControl : UserControl
    {
        // Имена полей для свойства Value
        private string _valueFieldName;
        // Окно для выбора значений
        private MultiSelectorWindow _selector;
        // Выбранный список
        private IList _selectedList;

        // Binding source
        private BindingSource _bindingSource = new BindingSource();

        public MultiSelectorControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Имя поля, значение которого выводится в тексте
        /// </summary>
        public string ValueFieldName
        {
            get { return _valueFieldName; }
            // Read by GetText through reflection, so it must name a public property of the listed
            // objects.
            set { _valueFieldName = value; }
        }

        /// <summary>
        /// Обеспечивает быстрый доступ к набору записей
        /// </summary>
        public BindingSource BindingSource
        {
            get { return _bindingSource; }
            // Replacing this after the window exists has no effect on it, because the window keeps
            // the source it was given at creation.
            set { _bindingSource = value; }
        }

        /// <summary>
        /// Список выбранных значений
        /// </summary>
        public IList SelectedList
        {
            // Stays null until the window has been shown once, and becomes null again after
            // clearing.
            get { return _selectedList; }
        }

        /// <summary> 
        /// Redaction or clean list selected
        /// </summary> 
        private void TextEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Index 0 is the ellipsis button and index 1 the delete button, in the order the
            // designer adds them.
            switch (e.Button.Index)
            {
                case 0: // редактирование списка
                    // Reusing one window keeps its selection between openings instead of starting
                    // empty each time.
                    if (_selector == null)
                    {
                        _selector = new MultiSelectorWindow(_bindingSource, _valueFieldName);
                    }
                    _selector.ShowDialog();
                    _selectedList = _selector.SelectedList; 
                    _textEdit.Text = GetText();
                    break;
                case 1: // очистка списка
                    // Before the window has ever been opened there is nothing to clear, so the
                    // button does nothing.
                    if (_selector != null)
                    {
                        _textEdit.EditValue = "";
                        _selectedList = null;
                        _selector.Clean();
                    }
                    break;
            }
        }

        /// <summary>
        /// Возвращает текстовое представление выбранного списка
        /// </summary>
        private string GetText()
        {
            var text = string.Empty;
            // An empty or missing selection yields an empty string.
            if (SelectedList == null || SelectedList.Count == 0)
            {
                return text;
            }
            foreach (var obj in _selector.SelectedList)
            {
                // Each value is followed by ", "; for values "A" and "B" the text grows to "A, B,
                // " and the last two characters are trimmed to "A, B".
                text += obj.GetType().GetProperty(_valueFieldName).GetValue(obj, null) + ", ";
                // Once the text passes 100 characters the loop stops early, so long selections
                // show only their first values.
                if (text.Length > 100)
                {
                    return text.Remove(text.Length - 2, 2);
                }
            }
            return text.Remove(text.Length - 2, 2);
        }
    }
}
