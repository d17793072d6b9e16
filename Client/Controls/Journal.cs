using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GALBERIX.DorroDex.Entities;

namespace Client.Controls
{
    /// <summary>
    /// Журнал: панель поиска, навигатор по записям и таблица записей. Колонки таблицы — свойства
    /// записей с атрибутом Field (заголовок — его название), кроме скрытых в HideColumns.
    /// </summary>
    public partial class Journal : UserControl
    {
        private readonly List<string> _hideColumns = new List<string>();
        private readonly ToolStripItem _addButton;
        private readonly ToolStripItem _deleteButton;
        private IEntitySearch _journalSearch;

        /// <summary>
        /// Двойной щелчок по записи.
        /// </summary>
        public event EventHandler JournalDoubleClick;

        /// <summary>
        /// Нажата кнопка добавления записи.
        /// </summary>
        public event EventHandler<EventArgs> AddNewJournalElement;

        /// <summary>
        /// Нажата кнопка удаления записи.
        /// </summary>
        public event EventHandler DeleteElement;

        /// <summary>
        /// Сменилась текущая запись.
        /// </summary>
        public event EventHandler ElementPositionChanged;

        public Journal()
        {
            InitializeComponent();
            // Кнопки навигатора только сообщают о нажатии: записи добавляет и удаляет презентер.
            // Обе скрыты, пока их не покажут.
            _addButton = _bindingNavigator.AddNewItem;
            _deleteButton = _bindingNavigator.DeleteItem;
            _bindingNavigator.AddNewItem = null;
            _bindingNavigator.DeleteItem = null;
            // Навигатор отключил кнопку удаления при пустом списке и больше ее не включает.
            _deleteButton.Enabled = true;
            _addButton.Visible = false;
            _deleteButton.Visible = false;
            _addButton.ToolTipText = "Добавить";
            _deleteButton.ToolTipText = "Удалить";
            _bindingNavigator.MoveFirstItem.ToolTipText = "В начало";
            _bindingNavigator.MovePreviousItem.ToolTipText = "Назад";
            _bindingNavigator.MoveNextItem.ToolTipText = "Вперёд";
            _bindingNavigator.MoveLastItem.ToolTipText = "В конец";
            _bindingNavigator.PositionItem.ToolTipText = "Текущая запись";
            _bindingNavigator.CountItem.ToolTipText = "Всего записей";
            _addButton.Click += delegate { if (AddNewJournalElement != null) AddNewJournalElement(this, EventArgs.Empty); };
            _deleteButton.Click += delegate { if (DeleteElement != null) DeleteElement(this, EventArgs.Empty); };
            _bindingSource.PositionChanged += delegate { if (ElementPositionChanged != null) ElementPositionChanged(this, EventArgs.Empty); };
        }

        /// <summary>
        /// Панель поиска над таблицей.
        /// </summary>
        public IEntitySearch JournalSearch
        {
            get { return _journalSearch; }
            set
            {
                _searchPanelHost.Controls.Clear();
                _journalSearch = value;
                Control panel = value as Control;
                if (panel != null)
                {
                    _searchPanelHost.Height = panel.Height;
                    panel.Dock = DockStyle.Fill;
                    _searchPanelHost.Controls.Add(panel);
                }
            }
        }

        public bool IsSearchPanelVisible
        {
            get { return _searchPanelHost.Visible; }
            set { _searchPanelHost.Visible = value; }
        }

        public bool ShowBindingNavigator
        {
            get { return _bindingNavigator.Visible; }
            set { _bindingNavigator.Visible = value; }
        }

        /// <summary>
        /// Показывать ли кнопку добавления записи.
        /// </summary>
        public bool CanAddJournalElement
        {
            get { return _addButton.Visible; }
            set { _addButton.Visible = value; }
        }

        /// <summary>
        /// Показывать ли кнопку удаления записи.
        /// </summary>
        public bool DeleteVisible
        {
            get { return _deleteButton.Visible; }
            set { _deleteButton.Visible = value; }
        }

        public bool MultiSelect
        {
            get { return _gridView.OptionsSelection.MultiSelect; }
            set { _gridView.OptionsSelection.MultiSelect = value; }
        }

        public bool ShowGroupPanel
        {
            get { return _gridView.OptionsView.ShowGroupPanel; }
            set { _gridView.OptionsView.ShowGroupPanel = value; }
        }

        /// <summary>
        /// Показывать ли индикатор загрузки; пока он виден, таблица недоступна.
        /// </summary>
        public bool ShowProgression
        {
            set
            {
                _progressBar.Visible = value;
                _gridControl.Enabled = !value;
            }
        }

        /// <summary>
        /// Свойства записей, для которых колонки не создаются.
        /// </summary>
        public List<string> HideColumns
        {
            get { return _hideColumns; }
        }

        public BindingNavigator JournalDataNavigator
        {
            get { return _bindingNavigator; }
        }

        public BindingSource JournalBindingSource
        {
            get { return _bindingSource; }
        }

        public GridView JournalGridView
        {
            get { return _gridView; }
        }

        /// <summary>
        /// Показывает записи. Колонки строятся заново, когда меняется тип записей.
        /// </summary>
        public void SetData<T>(List<T> data)
        {
            // Колонки раскладываются заново при каждой загрузке: презентеры после нее добавляют,
            // скрывают и сортируют их.
            _gridView.Columns.Clear();
            _gridView.SortInfo.Clear();
            // Таблица под Mono падает, если текущая строка прежнего списка за концом нового.
            _bindingSource.Position = 0;
            _bindingSource.DataSource = data;
            foreach (PropertyInfo property in typeof(T).GetProperties())
            {
                FieldAttribute field = (FieldAttribute)Attribute.GetCustomAttribute(property, typeof(FieldAttribute));
                if (field == null || _hideColumns.Contains(property.Name))
                    continue;
                GridColumn column = new GridColumn();
                column.FieldName = property.Name;
                column.Caption = field.ViewName;
                column.Width = 120;
                column.OptionsColumn.AllowEdit = field.Editable;
                _gridView.Columns.Add(column);
            }
        }

        /// <summary>
        /// Текущая запись или null.
        /// </summary>
        public object GetSelected()
        {
            // Пока список подменяется, позиция (под Mono) бывает вне его, и Current бросает исключение.
            if (_bindingSource.Position < 0 || _bindingSource.Position >= _bindingSource.Count)
                return null;
            return _bindingSource.Current;
        }

        /// <summary>
        /// Делает запись текущей, если она есть в журнале.
        /// </summary>
        public void SetSelected(object element)
        {
            int index = element == null ? -1 : _bindingSource.IndexOf(element);
            if (index >= 0)
                _bindingSource.Position = index;
        }

        /// <summary>
        /// Переводит фокус на таблицу.
        /// </summary>
        public void FocusFrid()
        {
            _gridControl.Focus();
        }

        private void GridControl_DoubleClick(object sender, EventArgs e)
        {
            if (JournalDoubleClick != null)
                JournalDoubleClick(this, EventArgs.Empty);
        }

        private void GridControl_KeyUp(object sender, KeyEventArgs e)
        {
            OnKeyUp(e);
        }
    }
}
