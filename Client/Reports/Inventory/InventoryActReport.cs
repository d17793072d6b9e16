using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace Client.Reports.Inventory
{
    /// <summary>
    /// Акт инвентаризации: документ инвентаризации и его позиции
    /// </summary>
    class InventoryActReport : XtraReport, IInventoryReport
    {
        private readonly BindingSource _document = new BindingSource();
        private readonly BindingSource _positions = new BindingSource();

        public InventoryActReport()
        {
            DisplayName = "Акт инвентаризации";
        }

        public BindingSource Document
        {
            get { return _document; }
        }

        public BindingSource Positions
        {
            get { return _positions; }
        }

        /// <summary>
        /// Акт сравнивает учетное и фактическое количество, поэтому печатает их всегда
        /// </summary>
        public bool PrintCounts
        {
            get { return true; }
            set { }
        }
    }
}
