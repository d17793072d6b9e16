/*
 * A user control behind IProductsMovingAndRemainsView for the goods movement and remains
 * statement. Outside code fills the lookups through the exposed binding sources, and the grid is
 * bound to the remains source. RefreshMasterDetailGrid signals that Filters and VisualGrouping
 * should be read. Filters is rebuilt from the editors on every read, so it always reflects the
 * current selections, and changes a caller makes to the returned dictionary are not kept. The
 * print and close buttons only forward to PrintReport and Closing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities.ReportEntities.CustomReports;

namespace Client
{
    /// <summary>
    /// Ведомость движения товаров: период, организация, отдел склада, бюджет, производитель и
    /// группировка; таблица остатков на начало и конец, прихода и расхода
    /// </summary>
    public partial class ProductsMovingAndRemainsPanel : UserControl, IProductsMovingAndRemainsView
    {
        public event EventHandler Closing;
        public event EventHandler PrintReport;
        public event EventHandler RefreshMasterDetailGrid;

        public ProductsMovingAndRemainsPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// BindingData and RemainsBindingSource return the same source, the one the grid displays.
        /// </summary>
        public BindingSource BindingData
        {
            get { return _remainsBindingSource; }
        }

        public bool ShowProgress
        {
            // Setting true disables the control and all its children while work is in progress.
            set { Enabled = !value; }
        }

        public BindingSource RemainsBindingSource
        {
            get { return _remainsBindingSource; }
        }

        public BindingSource DrugBindingSource
        {
            get { return _drugBindingSource; }
        }

        public BindingSource WarehouseDivisionBindingSource
        {
            get { return _divisionBindingSource; }
        }

        public BindingSource BudgetBindingSource
        {
            get { return _budgetBindingSource; }
        }

        public BindingSource OrganizationsBindingSource
        {
            get { return _organizationBindingSource; }
        }

        public BindingSource ProducerBindingSource
        {
            get { return _producerBindingSource; }
        }

        /// <summary>
        /// Группировка таблицы: без группировки, по препаратам или по препаратам и сериям
        /// </summary>
        public CustomReportGrouping VisualGrouping
        {
            // Casts the radio group's edit value, which holds one of the three
            // CustomReportGrouping items added in the designer.
            get { return (CustomReportGrouping)_groupingRadioGroup.EditValue; }
        }

        /// <summary>
        /// Элементы по порядку: период, организация, кнопка обновления, таблица, отдел склада, бюджет,
        /// группировка
        /// </summary>
        public List<Control> GetControls()
        {
            return new List<Control> { _periodInterval, _organizationLookUpEdit, _refreshButton, _gridControl, _divisionLookUpEdit, _budgetLookUpEdit, _groupingRadioGroup };
        }

        /// <summary>
        /// Период (заданные границы), выбранные организация, отдел склада, бюджет и производитель
        /// </summary>
        public Dictionary<CustomReportFilters, object> Filters
        {
            get
            {
                // A new dictionary is created on each read, so Add can never hit a duplicate key.
                var filters = new Dictionary<CustomReportFilters, object>();
                // A missing start or end date is left out rather than defaulted, so an open bound
                // reaches the reader as an absent key.
                if (_periodInterval.Date.HasValue)
                    filters.Add(CustomReportFilters.StartDate, _periodInterval.Date.Value);
                if (_periodInterval.EndDate.HasValue)
                    filters.Add(CustomReportFilters.EndDate, _periodInterval.EndDate.Value);
                // List-valued conditions carry a single selected Id, taken from the lookup's
                // ValueMember; the budget is stored as the bare value.
                if (_organizationLookUpEdit.EditValue != null)
                    filters.Add(CustomReportFilters.OrganizationList, new List<object> { _organizationLookUpEdit.EditValue });
                // The division is included whenever a value is selected, whether or not its editor
                // is visible or enabled.
                if (_divisionLookUpEdit.EditValue != null)
                    filters.Add(CustomReportFilters.WarehouseDivisionList, new List<object> { _divisionLookUpEdit.EditValue });
                if (_budgetLookUpEdit.EditValue != null)
                    filters.Add(CustomReportFilters.Budget, _budgetLookUpEdit.EditValue);
                if (_producerLookUpEdit.EditValue != null)
                    filters.Add(CustomReportFilters.ProducerList, new List<object> { _producerLookUpEdit.EditValue });
                return filters;
            }
        }

        private void _refreshButton_Click(object sender, EventArgs e)
        {
            // Raises the event without reading the editors; subscribers pull the conditions from
            // Filters themselves.
            if (RefreshMasterDetailGrid != null)
                RefreshMasterDetailGrid(this, EventArgs.Empty);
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
