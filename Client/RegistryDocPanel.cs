/*
 * User control that collects the filters for a registry of incoming or outgoing documents and
 * passes work to its presenter through three events. The presenter reads the filter values through
 * Filters and IsInput and binds data through the exposed binding sources. The buttons only raise
 * the refresh, print and close events to any subscribers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities.ReportEntities.CustomReports;

namespace Client
{
    /// <summary>
    /// Реестр приходных или расходных документов организации за период
    /// </summary>
    public partial class RegistryDocPanel : UserControl, IRegistryDocView
    {
        public event EventHandler Closing;
        public event EventHandler PrintReport;
        public event EventHandler RefreshReport;

        public RegistryDocPanel()
        {
            InitializeComponent();
        }

        public BindingSource BindingData
        {
            get { return _bindingData; }
        }

        public bool ShowProgress
        {
            // Disables the whole control, header and grid together, while work is in progress;
            // there is no getter.
            set { Enabled = !value; }
        }

        public BindingSource WarehouseDivisionBindingSource
        {
            get { return _warehouseDivisionBindingSource; }
        }

        public BindingSource BudgetBindingSource
        {
            get { return _budgetBindingSource; }
        }

        public BindingSource RemainsBindingSource
        {
            get { return _remainsBindingSource; }
        }

        public BindingSource OrganizationBindingSource
        {
            get { return _organizationBindingSource; }
        }

        /// <summary>
        /// Приходные документы (иначе расходные)
        /// </summary>
        public bool IsInput
        {
            // Incoming is checked by default, so a freshly created panel reports true.
            get { return _inputRadioButton.Checked; }
        }

        /// <summary>
        /// Элементы в порядке, в котором их читает представитель: 0 период, 1 организация,
        /// 2 кнопка обновления, 3 таблица, 4 отделы, 5 бюджет
        /// </summary>
        public List<Control> GetControls()
        {
            // Callers index this list, so inserting or reordering entries shifts every index after
            // the change.
            return new List<Control> { _intervalDateTime, _organizationLookUpEdit, _refreshButton, _gridControl, _divisionCheckedComboBoxEdit, _budgetLookUpEdit };
        }

        /// <summary>
        /// Фильтры отчета: период (незаданная граница - сегодня), организация, отмеченные отделы
        /// и бюджет
        /// </summary>
        public Dictionary<CustomReportFilters, object> Filters
        {
            get
            {
                var filters = new Dictionary<CustomReportFilters, object>();
                // An unset bound falls back to today, so with both bounds unset the range runs
                // from today to today.
                filters.Add(CustomReportFilters.StartDate, _intervalDateTime.Date ?? DateTime.Today);
                filters.Add(CustomReportFilters.EndDate, _intervalDateTime.EndDate ?? DateTime.Today);
                // This is always a one-element list, and it holds null when no organization is
                // picked.
                filters.Add(CustomReportFilters.OrganizationList, new List<object> { _organizationLookUpEdit.EditValue });
                // The checked Ids arrive as comma-separated text. For example, "3, 7" splits into
                // "3" and " 7", and int.Parse accepts the leading space, giving [3, 7]. Null or
                // blank text leaves no entries, so the division filter is omitted.
                List<object> divisions = (Convert.ToString(_divisionCheckedComboBoxEdit.EditValue) ?? "").Split(',')
                    .Where(v => v.Trim().Length > 0).Select(v => (object)int.Parse(v)).ToList();
                if (divisions.Count > 0)
                    filters.Add(CustomReportFilters.WarehouseDivisionList, divisions);
                if (_budgetLookUpEdit.EditValue != null)
                    filters.Add(CustomReportFilters.Budget, Convert.ToByte(_budgetLookUpEdit.EditValue));
                return filters;
            }
        }

        private void _refreshButton_Click(object sender, EventArgs e)
        {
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
