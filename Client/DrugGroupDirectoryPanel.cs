/*
 * A search-and-edit panel for drug groups that holds no data logic itself: the grid shows whatever
 * the subscriber puts into BindingData, and every button or cell edit only raises an event
 * carrying the current row or a search condition. A committed cell edit enables the Save button
 * and SaveCompleted disables it again, so the subscriber should call SaveCompleted once its save
 * succeeds. Checkbox edits are committed as soon as they are clicked, so RowChanged fires without
 * the user leaving the cell.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Client.Controls;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Orders;

namespace Client
{
    /// <summary>
    /// Справочник наименований ЛС для закупок (групп МНН): поиск по части наименования, таблица
    /// групп, в которой правятся признаки ЖНВЛС и "Удален", добавление, изменение и копирование
    /// группы в ее карточке.
    /// </summary>
    public partial class DrugGroupDirectoryPanel : UserControl, IDrugGroupDirectoryView
    {
        public event EventHandler Closing;
        public event Action<DrugGroup> RowChanged;
        public event Action<DrugGroup> EditRow;
        public event Action<DrugGroup> CopyRow;
        public event EventHandler AddRow;
        public event EventHandler SaveChanges;
        public event SearchEventHandler SearchBegin;

        public DrugGroupDirectoryPanel()
        {
            InitializeComponent();
        }

        public BindingSource BindingData
        {
            get { return _bindingSource; }
        }

        public bool ShowProgress
        {
            // While true the whole panel is disabled, so no button or cell can raise an event
            // during a load.
            set { Enabled = !value; }
        }

        /// <summary>
        /// Изменения сохранены: сохранять нечего до следующей правки
        /// </summary>
        public void SaveCompleted()
        {
            _saveButton.Enabled = false;
        }

        /// <summary>
        /// Делает текущей строку группы с тем же идентификатором
        /// </summary>
        public void MakeRowVisible(DrugGroup _setVisibleRow)
        {
            // Each item is cast to DrugGroup and matched by Id; the first match becomes current,
            // and with no match the position stays where it was.
            IList rows = _bindingSource.List;
            for (int i = 0; i < rows.Count; i++)
            {
                if (((DrugGroup)rows[i]).Id == _setVisibleRow.Id)
                {
                    _bindingSource.Position = i;
                    return;
                }
            }
        }

        /// <summary>
        /// Условие: не удаленные группы, наименование которых содержит введенный текст
        /// </summary>
        private void _searchButton_Click(object sender, EventArgs e)
        {
            if (SearchBegin == null)
                return;
            SearchEventArgs args = new SearchEventArgs();
            // Deleted groups are always excluded, and the name condition is added only for
            // non-blank text, so an empty box lists every non-deleted group.
            args.Condition.Conditions.Add(new Condition("_deleted", Comparison.Equal, false));
            if (_nameTextEdit.Text.Trim().Length > 0)
                args.Condition.Conditions.Add(new Condition("_name", Comparison.Equal, "%" + _nameTextEdit.Text.Trim() + "%"));
            SearchBegin(args);
        }

        private void _addButton_Click(object sender, EventArgs e)
        {
            if (AddRow != null)
                AddRow(this, EventArgs.Empty);
        }

        private void _editButton_Click(object sender, EventArgs e)
        {
            // With no current row, as in an empty grid, nothing is raised.
            DrugGroup row = _bindingSource.Current as DrugGroup;
            if (row != null && EditRow != null)
                EditRow(row);
        }

        private void _copyButton_Click(object sender, EventArgs e)
        {
            DrugGroup row = _bindingSource.Current as DrugGroup;
            if (row != null && CopyRow != null)
                CopyRow(row);
        }

        private void _saveButton_Click(object sender, EventArgs e)
        {
            // Ending the edit on the grid and then on the binding source pushes a pending cell
            // value into its DrugGroup before the subscriber saves.
            _grid.EndEdit();
            _bindingSource.EndEdit();
            if (SaveChanges != null)
                SaveChanges(this, EventArgs.Empty);
        }

        private void _grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // A row index of -1 or one past the grid's rows has no bound item, so it is ignored.
            if (e.RowIndex < 0 || e.RowIndex >= _grid.Rows.Count)
                return;
            _saveButton.Enabled = true;
            if (RowChanged != null)
                RowChanged((DrugGroup)_grid.Rows[e.RowIndex].DataBoundItem);
        }

        /// <summary>
        /// Флажок в ячейке применяется сразу, а не при уходе из нее
        /// </summary>
        private void _grid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (_grid.IsCurrentCellDirty)
                _grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }
    }
}
