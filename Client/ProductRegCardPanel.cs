/*
 * A user control behind IProductRegCardView that gathers the conditions for a product card report
 * and passes them on through events. The constructor presets the period. Outside code fills the
 * lookups and grids through the binding sources exposed as properties. The refresh button rebuilds
 * the shared Filters dictionary from the current selections before raising RefreshReport, so a
 * handler that reads Filters sees the values just chosen. ShowProgress disables the whole control
 * while work runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities.ReportEntities.CustomReports;

namespace Client
{
    /// <summary>
    /// Карточка товара: период, организация, отдел склада, товар и бюджет; приход и расход товара
    /// по документам и остаток на конец периода.
    /// </summary>
    public partial class ProductRegCardPanel : UserControl, IProductRegCardView
    {
        public event EventHandler Closing;
        public event EventHandler PrintReport;
        public event EventHandler RefreshReport;

        public ProductRegCardPanel()
        {
            InitializeComponent();
            // Puts the date editor into start-and-end mode, so both Date and EndDate carry values.
            _periodIntervalDateTime.IsInterval = true;
            _periodIntervalDateTime.FixedState = true;
            // The default period runs from the first day of the current month through today.
            _periodIntervalDateTime.Date = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            _periodIntervalDateTime.EndDate = DateTime.Today;
        }

        /// <summary>
        /// Returns the same drug binding source as DrugBindingSource.
        /// </summary>
        public BindingSource BindingData
        {
            get { return _drugBindingSource; }
        }

        public BindingSource DrugBindingSource
        {
            get { return _drugBindingSource; }
        }

        public BindingSource PharmacyInputOutputViewBindingSource1
        {
            get { return _inputBindingSource; }
        }

        public BindingSource PharmacyInputOutputViewBindingSource2
        {
            get { return _outputBindingSource; }
        }

        public BindingSource PharmacyRemainsBindingSource
        {
            get { return _remainsBindingSource; }
        }

        public BindingSource WarehouseDivisionBindingSource
        {
            get { return _warehouseDivisionBindingSource; }
        }

        public BindingSource BudgetBindingSource
        {
            get { return _budgetBindingSource; }
        }

        public BindingSource OrganizationsBindingSource
        {
            get { return _organizationsBindingSource; }
        }

        public bool ShowProgress
        {
            // Setting true disables the control and every child, which blocks new clicks until it
            // is set back to false.
            set { Enabled = !value; }
        }

        /// <summary>
        /// Элементы в порядке, в котором их читает презентер: период, организация, отдел склада,
        /// товар, приход, расход, бюджет, остаток.
        /// </summary>
        public List<Control> GetControls()
        {
            return new List<Control> { _periodIntervalDateTime, _organizationLookUpEdit, _warehouseDivisionLookUpEdit, _drugLookUpEdit,
                _inputGridControl, _outputGridControl, _budgetLookUpEdit, _remainsGridControl };
        }

        /// <summary>
        /// Условия отчета, заданные при последнем обновлении (презентер может их поменять)
        /// </summary>
        public Dictionary<CustomReportFilters, object> Filters
        {
            get { return _filters; }
        }

        /// <summary>
        /// One dictionary instance lives as long as the control, so a caller that kept the
        /// reference sees the contents of each later refresh.
        /// </summary>
        private readonly Dictionary<CustomReportFilters, object> _filters = new Dictionary<CustomReportFilters, object>();

        /// <summary>
        /// Условия из выбранных значений; отдел склада - только пока его поле доступно.
        /// </summary>
        private void _refreshButton_Click(object sender, EventArgs e)
        {
            // Clearing first drops conditions left from the previous refresh, so a lookup emptied
            // since then no longer filters.
            _filters.Clear();
            // An unset start or end falls back to today; if both are unset, the period is a single
            // day.
            _filters[CustomReportFilters.StartDate] = _periodIntervalDateTime.Date ?? DateTime.Today;
            _filters[CustomReportFilters.EndDate] = _periodIntervalDateTime.EndDate ?? DateTime.Today;
            // Organization, division and drug are wrapped in one-element lists, while the budget
            // goes in as the bare value.
            if (_organizationLookUpEdit.EditValue != null)
                _filters[CustomReportFilters.OrganizationList] = new List<object> { _organizationLookUpEdit.EditValue };
            // A division chosen earlier is skipped once its editor is hidden or disabled.
            if (_warehouseDivisionLookUpEdit.Visible && _warehouseDivisionLookUpEdit.Enabled && _warehouseDivisionLookUpEdit.EditValue != null)
                _filters[CustomReportFilters.WarehouseDivisionList] = new List<object> { _warehouseDivisionLookUpEdit.EditValue };
            if (_budgetLookUpEdit.EditValue != null)
                _filters[CustomReportFilters.Budget] = _budgetLookUpEdit.EditValue;
            if (_drugLookUpEdit.EditValue != null)
                _filters[CustomReportFilters.DrugGroupList] = new List<object> { _drugLookUpEdit.EditValue };
            // Raised only after every condition is written, so handlers read the complete set.
            if (RefreshReport != null)
                RefreshReport(this, EventArgs.Empty);
        }

        private void _printButton_Click(object sender, EventArgs e)
        {
            if (PrintReport != null)
                PrintReport(this, EventArgs.Empty);
        }
    }
}
