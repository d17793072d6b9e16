/*
 * Shows stock remains on one date as a passive view. A shared parameters panel supplies the
 * organization, division, budget, drug, producer and purchase-period selections. This control
 * exposes that panel's binding sources and the remains grid, so a presenter can fill them and read
 * ReportParameters. The buttons only raise events, and the presenter does the loading and
 * printing.
 */
using System;
using System.Windows.Forms;
using Client.Controls;
using GALBERIX.DorroDex.Entities;
using DevExpress.XtraGrid;

namespace Client
{
    /// <summary>
    /// Остатки товаров на дату: параметры отчета (организация, отделы, бюджет, фильтр препаратов
    /// и производителей) и таблица остатков
    /// </summary>
    public partial class BalanceOfDrugPanel : UserControl, IBalanceOfDrugView
    {
        public event EventHandler Closing;
        public event EventHandler PrintPrice;
        public event EventHandler PrintReport;
        public event EventHandler RefreshReport;

        public BalanceOfDrugPanel()
        {
            InitializeComponent();
            // Set after InitializeComponent, because the parameters panel is created there.
            _parametersPanel.OneDate = true;
            // Passes the current user's actions to the parameters panel.
            _parametersPanel.SetAccess(User.Instance.Actions);
        }

        public BindingSource BindingData
        {
            get { return _bindingData; }
        }

        public bool ShowProgress
        {
            // Disables the control and all its children while a load runs.
            set { Enabled = !value; }
        }

        public BindingSource PharmacyRemainsBindingSource
        {
            get { return _pharmacyRemainsBindingSource; }
        }

        public BindingSource DrugBindingSource
        {
            // These getters return the parameters panel's own sources, so data the presenter
            // assigns appears in that panel's editors.
            get { return _parametersPanel.DrugBindingSource; }
        }

        public BindingSource WarehouseDivisionBindingSource
        {
            get { return _parametersPanel.WarehouseDivisionBindingSource; }
        }

        public BindingSource BudgetBindingSource
        {
            get { return _parametersPanel.BudgetBindingSource; }
        }

        public BindingSource OrganizationDrugProducerBindingSource
        {
            get { return _parametersPanel.ProducerBindingSource; }
        }

        public BindingSource OrganizationsBindingSource
        {
            get { return _parametersPanel.OrganizationBindingSource; }
        }

        public BindingSource PurchasePeriodBindingSource
        {
            get { return _parametersPanel.PurchasePeriodBindingSource; }
        }

        public ReportParameters ReportParameters
        {
            get { return _parametersPanel.ReportParameters; }
        }

        public GridControl ReportGrid
        {
            // Exposes the grid control itself rather than only its data source.
            get { return _gridControl; }
        }

        public Guid DefaultOrganizationId
        {
            // Write-only: the value is forwarded to the parameters panel and nothing is kept here.
            set { _parametersPanel.DefaultOrganizationId = value; }
        }

        public byte DefaultBudget
        {
            set { _parametersPanel.DefaultBudget = value; }
        }

        private void _refreshButton_Click(object sender, EventArgs e)
        {
            // Each button handler raises its event only when a subscriber exists; otherwise the
            // click does nothing.
            if (RefreshReport != null)
                RefreshReport(this, EventArgs.Empty);
        }

        private void _printButton_Click(object sender, EventArgs e)
        {
            if (PrintReport != null)
                PrintReport(this, EventArgs.Empty);
        }

        private void _printPriceButton_Click(object sender, EventArgs e)
        {
            if (PrintPrice != null)
                PrintPrice(this, EventArgs.Empty);
        }

        private void _closeButton_Click(object sender, EventArgs e)
        {
            if (Closing != null)
                Closing(this, EventArgs.Empty);
        }
    }
}
