/*
 * Lists arrivals for a period and budget as a passive view. The period control, read-only
 * organization field, budget lookup and grid are handed to a presenter, and the refresh, print and
 * close buttons only raise events for it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// Список поступлений организации пользователя за период и по бюджету
    /// </summary>
    public partial class ArrivalListPanel : UserControl, IArrivalListView
    {
        public event EventHandler Closing;
        public event EventHandler PrintReport;
        public event EventHandler RefreshReport;

        public ArrivalListPanel()
        {
            InitializeComponent();
        }

        public BindingSource BindingData
        {
            get { return _bindingData; }
        }

        public bool ShowProgress
        {
            // Disables the whole panel, children included, while true, so no button can raise a
            // second request during a load.
            set { Enabled = !value; }
        }

        public BindingSource BudgetBindingSource
        {
            get { return _budgetBindingSource; }
        }

        public BindingSource InputOutputViewBindingSource
        {
            get { return _inputOutputViewBindingSource; }
        }

        /// <summary>
        /// Элементы в порядке, в котором их читает представитель: 0 период, 1 организация,
        /// 2 кнопка обновления, 3 таблица, 4 кнопка печати, 5 бюджет
        /// </summary>
        public List<Control> GetControls()
        {
            // A new list is built on each call, and callers index it by position, so the order
            // must stay as described.
            return new List<Control> { _intervalDateTime, _organizationTextEdit, _refreshButton, _gridControl, _printButton, _budgetLookUpEdit };
        }

        private void _refreshButton_Click(object sender, EventArgs e)
        {
            // Without a subscriber the click does nothing.
            if (RefreshReport != null)
                RefreshReport(this, EventArgs.Empty);
        }

        private void _printButton_Click(object sender, EventArgs e)
        {
            if (PrintReport != null)
                PrintReport(this, EventArgs.Empty);
        }

        private void _closeButton_Click(object sender, EventArgs e)
        {
            if (Closing != null)
                Closing(this, EventArgs.Empty);
        }
    }
}
