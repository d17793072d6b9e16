/*
 * Inventory list report that exposes two binding sources, one for the inventory document and one
 * for its positions, plus a flag for printing counts.
 */
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace Client.Reports.Inventory
{
    /// <summary>
    /// Инвентаризационная опись товаров: документ инвентаризации и его позиции
    /// </summary>
    class GoodsInventoryReport : XtraReport, IInventoryReport
    {
        /// <summary>
        /// Both sources are created with the report, and their properties have no setters, so
        /// callers fill these instances rather than replacing them.
        /// </summary>
        private readonly BindingSource _document = new BindingSource();
        private readonly BindingSource _positions = new BindingSource();
        /// <summary>
        /// Defaults to true, so counts are printed unless a caller turns them off.
        /// </summary>
        private bool _printCounts = true;

        public GoodsInventoryReport()
        {
            DisplayName = "Инвентаризационная опись товаров";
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
        /// Печатать фактическое количество
        /// </summary>
        public bool PrintCounts
        {
            get { return _printCounts; }
            set { _printCounts = value; }
        }
    }
}
