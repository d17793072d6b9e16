using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// Представление справочника, который правится прямо в таблице: строки из BindingData и
    /// кнопки "Добавить", "Удалить", "Сохранить". Каждая правленая или новая строка передается
    /// презентеру через RowChanged; удаляемая строка помечается Deleted и убирается из таблицы.
    /// </summary>
    /// <typeparam name="T">Тип записи справочника</typeparam>
    public partial class DirectoryGridPanel<T> : UserControl
        where T : class
    {
        public event EventHandler Closing;

        /// <summary>
        /// Строка добавлена, изменена или удалена
        /// </summary>
        public event Action<T> RowChanged;

        public event EventHandler SaveChanges;

        public DirectoryGridPanel()
        {
            InitializeComponent();
            _bindingSource.DataSource = typeof(T);
        }

        public BindingSource BindingData
        {
            get { return _bindingSource; }
        }

        public bool ShowProgress
        {
            set
            {
                _progressPanel.Visible = value;
                _progressPanel.BringToFront();
            }
        }

        /// <summary>
        /// Добавляет колонку для свойства записи
        /// </summary>
        protected void AddColumn(string property, string caption, int width)
        {
            _grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = property, HeaderText = caption, Width = width });
        }

        /// <summary>
        /// Изменения сохранены: сохранять нечего до следующей правки
        /// </summary>
        public void SaveCompleted()
        {
            _saveButton.Enabled = false;
        }

        /// <summary>
        /// Просит презентер закрыть справочник
        /// </summary>
        public void Close()
        {
            if (Closing != null)
                Closing(this, EventArgs.Empty);
        }

        private void OnRowChanged(T row)
        {
            _saveButton.Enabled = true;
            if (RowChanged != null)
                RowChanged(row);
        }

        private void AddButton_Click(object sender, EventArgs e)
        {
            T row = (T)_bindingSource.AddNew();
            _bindingSource.EndEdit();
            _bindingSource.Position = _bindingSource.IndexOf(row);
            OnRowChanged(row);
        }

        private void DeleteButton_Click(object sender, EventArgs e)
        {
            T row = _bindingSource.Current as T;
            if (row == null)
                return;
            TypeDescriptor.GetProperties(row)["Deleted"].SetValue(row, true);
            _bindingSource.RemoveCurrent();
            OnRowChanged(row);
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            _grid.EndEdit();
            _bindingSource.EndEdit();
            if (SaveChanges != null)
                SaveChanges(this, EventArgs.Empty);
        }

        private void Grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.RowIndex < _grid.Rows.Count)
                OnRowChanged((T)_grid.Rows[e.RowIndex].DataBoundItem);
        }
    }
}
