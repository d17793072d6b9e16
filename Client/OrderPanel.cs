/*
 * Shows one order: header labels bound to the order and a grid of its positions. Assigning an
 * Order as the DataSource of BindingData repoints the positions list to that order's
 * OrderPositions. The save, accept, cancel and print buttons all go through Raise, which commits
 * the grid edit before the event fires. DrugGroupChange hands the current position to the owner so
 * it can fill in remains and price.
 */
using System;
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities.Orders;

namespace Client
{
    /// <summary>
    /// Заявка ЛПУ на закупку ЛС: шапка заявки и позиции (группа ЛС, фарм. группа, количество)
    /// </summary>
    public partial class OrderPanel : UserControl, IOrderView
    {
        public event EventHandler Closing;
        public event EventHandler Save;
        public event EventHandler Accept;
        public event EventHandler Cancelled;
        public event EventHandler Print;
        public event EventHandler DrugGroupChange;

        public OrderPanel()
        {
            InitializeComponent();
            // Позиции - список заявки, которую показывает представление.
            _orderBindingSource.DataSourceChanged += delegate
            {
                Order order = _orderBindingSource.DataSource as Order;
                if (order != null)
                    _positionsBindingSource.DataSource = order.OrderPositions;
            };
            // Остаток и цена позиции берутся по ее группе ЛС, когда позиция изменилась.
            _positionsBindingSource.CurrentItemChanged += delegate
            {
                // The sender is the current position, not the panel, so handlers must cast sender
                // to the position. A BindingSource raises this both when the row changes and when
                // a property of the current item changes.
                if (DrugGroupChange != null && _positionsBindingSource.Current != null)
                    DrugGroupChange(_positionsBindingSource.Current, EventArgs.Empty);
            };
        }

        public BindingSource BindingData
        {
            get { return _orderBindingSource; }
        }

        public bool ShowProgress
        {
            // Disables the whole control while work runs; no overlay is shown.
            set { Enabled = !value; }
        }

        /// <summary>
        /// Принятую заявку нельзя менять
        /// </summary>
        public bool ReadOnly
        {
            set
            {
                // Cancel, print and close stay enabled, so an accepted order can still be printed
                // or closed.
                _positionsGridControl.Enabled = !value;
                _saveButton.Enabled = !value;
                _addPositionButton.Enabled = !value;
                _acceptButton.Enabled = !value;
            }
        }

        public BindingSource OrderPositionsBindingSource
        {
            get { return _positionsBindingSource; }
        }

        public BindingSource PharmGroupBindingSource
        {
            get { return _pharmGroupBindingSource; }
        }

        public BindingSource DrugBindingSource
        {
            get { return _drugGroupBindingSource; }
        }

        private void Raise(EventHandler handler)
        {
            // Commits a cell edit still in progress to the position, so handlers see the latest
            // values. This runs even when the event has no subscriber.
            _positionsBindingSource.EndEdit();
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        private void _saveButton_Click(object sender, EventArgs e)
        {
            Raise(Save);
        }

        private void _acceptButton_Click(object sender, EventArgs e)
        {
            Raise(Accept);
        }

        private void _cancelButton_Click(object sender, EventArgs e)
        {
            Raise(Cancelled);
        }

        private void _printButton_Click(object sender, EventArgs e)
        {
            Raise(Print);
        }

        /// <summary>
        /// Новая позиция в конце списка заявки (не через AddNew: таблица в Mono добавляет при
        /// этом вторую, пустую строку)
        /// </summary>
        private void _addPositionButton_Click(object sender, EventArgs e)
        {
            ((Order)_orderBindingSource.DataSource).OrderPositions.Add(new OrderPosition());
            // Requires an Order as the DataSource; otherwise the cast above throws. The list was
            // changed behind the binding source, so it must re-read the list before the new row
            // can be selected. For example, with 3 positions Count becomes 4 and Position becomes
            // 3, which also raises DrugGroupChange for the new, empty position.
            _positionsBindingSource.ResetBindings(false);
            _positionsBindingSource.Position = _positionsBindingSource.Count - 1;
        }

        private void _closeButton_Click(object sender, EventArgs e)
        {
            if (Closing != null)
                Closing(this, EventArgs.Empty);
        }
    }
}
