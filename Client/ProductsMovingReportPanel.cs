/*
 * A WinForms user control that serves as the view for a products-movement report. The caller fills
 * the drug, warehouse-division, budget and organization lists and the result table through the
 * exposed binding sources. Button clicks are turned into events for the caller to handle, and the
 * control takes no action of its own. When refresh is raised, the caller reads Filters, which is
 * rebuilt from whatever the editors hold at that moment.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities.ReportEntities.CustomReports;

namespace Client
{
    /// <summary>
    /// Движение товаров: период, организация, отдел склада и бюджет; таблица прихода и расхода по
    /// препаратам и организациям
    /// </summary>
    public partial class ProductsMovingReportPanel : UserControl, IProductsMovingReportView
    {
        /// <summary>
        /// Raised by the close button only; the control never hides or disposes itself.
        /// </summary>
        public event EventHandler Closing;
        public event EventHandler PrintReport;
        /// <summary>
        /// Raised by the refresh button; reading Filters in the handler gives the selection at the
        /// moment of the click.
        /// </summary>
        public event EventHandler RefreshPharmacyInputOutput;

        public ProductsMovingReportPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the same object as RemainsBindingSource, so data set through either property
        /// lands in one source.
        /// </summary>
        public BindingSource BindingData
        {
            get { return _remainsBindingSource; }
        }

        public bool ShowProgress
        {
            // Write-only; setting true disables the control and every child in it until set back
            // to false.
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

        /// <summary>
        /// Элементы по порядку: период, организация, кнопка обновления, таблица, отдел склада, бюджет
        /// </summary>
        public List<Control> GetControls()
        {
            // A new list on each call in a fixed order, so any caller that indexes into it depends
            // on this order.
            return new List<Control> { _periodInterval, _organizationLookUpEdit, _refreshButton, _gridControl, _divisionLookUpEdit, _budgetLookUpEdit };
        }

        /// <summary>
        /// Период (заданные границы), выбранные организация, отдел склада и бюджет
        /// </summary>
        public Dictionary<CustomReportFilters, object> Filters
        {
            get
            {
                // Built fresh on every read, and a key is added only when its editor holds a
                // value, so an empty choice means a missing key rather than a null entry. With
                // only the period start set, the result has a single StartDate entry.
                var filters = new Dictionary<CustomReportFilters, object>();
                if (_periodInterval.Date.HasValue)
                    filters.Add(CustomReportFilters.StartDate, _periodInterval.Date.Value);
                if (_periodInterval.EndDate.HasValue)
                    filters.Add(CustomReportFilters.EndDate, _periodInterval.EndDate.Value);
                // Organization and division are wrapped in one-element lists, but budget is stored
                // as the bare value, so consumers must read each key by its own shape.
                if (_organizationLookUpEdit.EditValue != null)
                    filters.Add(CustomReportFilters.OrganizationList, new List<object> { _organizationLookUpEdit.EditValue });
                if (_divisionLookUpEdit.EditValue != null)
                    filters.Add(CustomReportFilters.WarehouseDivisionList, new List<object> { _divisionLookUpEdit.EditValue });
                if (_budgetLookUpEdit.EditValue != null)
                    filters.Add(CustomReportFilters.Budget, _budgetLookUpEdit.EditValue);
                return filters;
            }
        }

        private void _refreshButton_Click(object sender, EventArgs e)
        {
            // The null check skips raising the event when nothing has subscribed.
            if (RefreshPharmacyInputOutput != null)
                RefreshPharmacyInputOutput(this, EventArgs.Empty);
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
