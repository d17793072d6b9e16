using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Client.Controls.MultiSelector
{
    /// <summary>
    /// Окно выбора нескольких записей флажками; запись подписана значением поля valueFieldName.
    /// Отмеченное запоминается при закрытии окна и снова отмечается при следующем показе.
    /// </summary>
    public partial class MultiSelectorWindow : Form
    {
        private readonly BindingSource _bindingSource;
        private readonly List<object> _selectedList = new List<object>();

        public MultiSelectorWindow(BindingSource bindingSource, string valueFieldName)
        {
            InitializeComponent();
            _bindingSource = bindingSource;
            _list.DisplayMember = valueFieldName;
        }

        /// <summary>
        /// Отмеченные записи.
        /// </summary>
        public IList SelectedList
        {
            get { return _selectedList; }
        }

        /// <summary>
        /// Снимает все отметки.
        /// </summary>
        public void Clean()
        {
            _selectedList.Clear();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (!Visible)
                return;
            _list.Items.Clear();
            foreach (object item in _bindingSource)
            {
                _list.Items.Add(item, _selectedList.Contains(item));
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            _selectedList.Clear();
            foreach (object item in _list.CheckedItems)
            {
                _selectedList.Add(item);
            }
        }
    }
}
