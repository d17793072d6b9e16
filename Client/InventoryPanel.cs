/*
 * Hosts the editors and grid for one inventory document and leaves all the work to subscribers of
 * its events. The binding sources are exposed so that outside code can fill and read them. Each
 * command button runs Raise, which commits pending grid and header edits, fires the event, and
 * then refreshes the header editors from the document. The positions source follows whichever list
 * the document currently holds, so replacing that list shows up in the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Inventory;

namespace Client
{
    /// <summary>
    /// Инвентаризация: шапка документа (организация, отделы, бюджет), позиции с учетным и
    /// фактическим количеством, списание недостачи и оприходование излишков
    /// </summary>
    public partial class InventoryPanel : UserControl, IInventoryView
    {
        /// <summary>
        /// All events pass the panel as sender with empty arguments, except two: Print carries a
        /// bool, and RequestRemains passes a LogicalOperation filter as sender.
        /// </summary>
        public event EventHandler Closing;
        public event EventHandler Saving;
        public event EventHandler ValueChanged;
        public event Action<bool> Print;
        public event EventHandler RequestRemains;
        public event EventHandler TransactDeficit;
        public event EventHandler TransactSurplus;
        public event EventHandler CopyCount;

        public InventoryPanel()
        {
            InitializeComponent();
            // Позиции - список документа, который показывает представление; после запроса
            // остатков документ получает новый список.
            _inventoryBindingSource.ListChanged += delegate
            {
                // DataSource may be something other than an InventoryDocument, and then the cast
                // gives null and nothing changes. The reference check avoids re-assigning the same
                // list, since assigning a DataSource resets the positions source and its current
                // row.
                InventoryDocument document = _inventoryBindingSource.DataSource as InventoryDocument;
                if (document != null && _inventoryPositionBindingSource.DataSource != document.InventoryPositions)
                    _inventoryPositionBindingSource.DataSource = document.InventoryPositions;
            };
            // Moving to another document or position, or editing one, raises ValueChanged with the
            // panel as sender.
            _inventoryBindingSource.CurrentItemChanged += RaiseValueChanged;
            _inventoryPositionBindingSource.CurrentItemChanged += RaiseValueChanged;
        }

        public BindingSource BindingData
        {
            get { return _inventoryBindingSource; }
        }

        public bool ShowProgress
        {
            // True disables the whole control, so no editor or button accepts input during a long
            // operation. False enables it again.
            set { Enabled = !value; }
        }

        public BindingSource WarehouseDivisionsBindingSource
        {
            get { return _warehouseDivisionsBindingSource; }
        }

        public BindingSource ProducersBindingSource
        {
            get { return _producersBindingSource; }
        }

        public BindingSource BudgetBindingSource
        {
            get { return _budgetBindingSource; }
        }

        public BindingSource InventoryPositionBindingSource
        {
            get { return _inventoryPositionBindingSource; }
        }

        public BindingSource InvoicePositionsBindingSource
        {
            get { return _invoicePositionsBindingSource; }
        }

        public BindingSource HcuBindingSource
        {
            get { return _hcuBindingSource; }
        }

        public BindingSource OrganizationBindingSource
        {
            get { return _organizationBindingSource; }
        }

        public bool CanChangeOrganization
        {
            set { _organizationLookUpEdit.Enabled = value; }
        }

        /// <summary>
        /// Элементы в порядке, в котором их читает представитель: 0 номер, 1 дата, 2 бюджет,
        /// 3 организация, 4 отделы, 5 копирование количества, 6 заполнение остатками, 7 списание
        /// недостачи, 8 оприходование излишков
        /// </summary>
        public List<Control> GetControls()
        {
            // Because callers read this list by index, new controls belong at the end so that
            // indexes 0–8 keep their meaning.
            return new List<Control> { _docNumberTextEdit, _docDateEdit, _budgetLookUpEdit, _organizationLookUpEdit, _divisionsCheckedComboBoxEdit,
                _copyCountButton, _requestRemainsButton, _deficitButton, _surplusButton };
        }

        public void HideHcuColumn()
        {
            _hcuColumn.Visible = false;
        }

        private void RaiseValueChanged(object sender, EventArgs e)
        {
            if (ValueChanged != null)
                ValueChanged(this, EventArgs.Empty);
        }

        private void Raise(EventHandler handler, object sender)
        {
            // Pending cell and header edits are written into the objects before the handler reads
            // them. Without this step, the last value typed would not reach the document.
            _inventoryPositionBindingSource.EndEdit();
            _inventoryBindingSource.EndEdit();
            if (handler != null)
                handler(sender, EventArgs.Empty);
            // Представитель меняет документ и без уведомлений (номер после сохранения, организация
            // нового документа), поэтому шапка перечитывает документ после каждой команды (не
            // записывая прочитанное обратно).
            foreach (Control editor in new Control[] { _docNumberTextEdit, _docDateEdit, _budgetLookUpEdit, _organizationLookUpEdit })
                foreach (Binding binding in editor.DataBindings)
                {
                    // Saving and restoring each binding's own update mode lets ReadValue copy the
                    // document value into the editor without pushing the editor's value back.
                    DataSourceUpdateMode mode = binding.DataSourceUpdateMode;
                    binding.DataSourceUpdateMode = DataSourceUpdateMode.Never;
                    binding.ReadValue();
                    binding.DataSourceUpdateMode = mode;
                }
        }

        private void _saveButton_Click(object sender, EventArgs e)
        {
            Raise(Saving, this);
        }

        /// <summary>
        /// Остатки запрашиваются по отмеченным отделам (если отмечены) и бюджету документа
        /// </summary>
        private void _requestRemainsButton_Click(object sender, EventArgs e)
        {
            var operation = new LogicalOperation(LogicalOperationType.And);
            // "3, 7" splits into "3" and " 7", and int.Parse accepts the surrounding spaces,
            // giving [3, 7]. A null or empty EditValue leaves only empty pieces, which are
            // filtered out, giving no divisions.
            List<int> divisions = (Convert.ToString(_divisionsCheckedComboBoxEdit.EditValue) ?? "").Split(',')
                .Where(v => v.Trim().Length > 0).Select(v => int.Parse(v)).ToList();
            // When no division is checked, the filter has no division condition, so remains are
            // not limited by division.
            if (divisions.Count > 0)
                operation.Conditions.Add(new Condition("_warehouseDivisionID", Comparison.In, divisions));
            // When no budget is selected, no budget condition is added.
            if (_budgetLookUpEdit.EditValue != null)
                operation.Conditions.Add(new Condition("_budget", Comparison.Equal, Convert.ToByte(_budgetLookUpEdit.EditValue)));
            // The filter is passed as sender, in place of the panel.
            Raise(RequestRemains, operation);
        }

        private void _copyCountButton_Click(object sender, EventArgs e)
        {
            Raise(CopyCount, this);
        }

        private void _deficitButton_Click(object sender, EventArgs e)
        {
            Raise(TransactDeficit, this);
        }

        private void _surplusButton_Click(object sender, EventArgs e)
        {
            Raise(TransactSurplus, this);
        }

        private void _printButton_Click(object sender, EventArgs e)
        {
            // Only the position edits are committed here. Header edits are not ended, and the
            // header is not re-read afterwards.
            _inventoryPositionBindingSource.EndEdit();
            if (Print != null)
                Print(true);
        }

        private void _printWithoutCountButton_Click(object sender, EventArgs e)
        {
            _inventoryPositionBindingSource.EndEdit();
            // False separates this button's printing from the plain print button, which passes
            // true.
            if (Print != null)
                Print(false);
        }

        private void _closeButton_Click(object sender, EventArgs e)
        {
            // No EndEdit runs before Closing, so edits still pending in the grid or header are not
            // committed.
            if (Closing != null)
                Closing(this, EventArgs.Empty);
        }
    }
}
