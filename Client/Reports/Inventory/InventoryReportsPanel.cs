/*
 * Shows an inventory report in a grid with a caption. A caller first sets Report and PrintCounts,
 * then calls ActivateReport. That call passes the document and positions from the two binding
 * sources into the report and copies the PrintCounts flag. The grid is then bound to the report's
 * Positions. The close button only raises Closing.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace Client.Reports.Inventory
{
    /// <summary>
    /// Отчет инвентаризации: название отчета, номер и дата документа и таблица позиций
    /// </summary>
    public partial class InventoryReportsPanel : UserControl, IInventoryReportsView, IView
    {
        public event EventHandler Closing;

        private XtraReport _report;
        private bool _printCounts;

        public InventoryReportsPanel()
        {
            InitializeComponent();
        }

        public BindingSource BindingData
        {
            get { return _bindingData; }
        }

        public BindingSource BindingDocument
        {
            get { return _bindingDocument; }
        }

        public bool ShowProgress
        {
            // While progress is shown, the whole panel is disabled.
            set { Enabled = !value; }
        }

        public XtraReport Report
        {
            set { _report = value; }
        }

        public bool PrintCounts
        {
            get { return _printCounts; }
            set { _printCounts = value; }
        }

        /// <summary>
        /// Передает отчету документ и позиции и показывает его; фактическое количество видно, если
        /// отчет его печатает
        /// </summary>
        public void ActivateReport()
        {
            // Report must already be set to a report that implements IInventoryReport, or this
            // cast fails.
            IInventoryReport report = (IInventoryReport)_report;
            report.Document.DataSource = _bindingDocument.DataSource;
            report.Positions.DataSource = _bindingData.DataSource;
            report.PrintCounts = _printCounts;
            // The column follows the report's PrintCounts as read back after assignment, not the
            // _printCounts field directly.
            _realCountColumn.Visible = report.PrintCounts;
            GALBERIX.DorroDex.Entities.Inventory.InventoryDocument document = report.Document.DataSource as GALBERIX.DorroDex.Entities.Inventory.InventoryDocument;
            // If the document is null, the caption is just DisplayName. Otherwise it reads like
            // "DisplayName №12 от <short date>".
            _captionLabel.Text = _report.DisplayName + (document == null ? "" : " №" + document.DocNumber + " от " + document.DocDate.ToShortDateString());
            // The grid shows the report's own Positions object, so it matches what the report
            // prints.
            _gridControl.DataSource = report.Positions;
        }

        private void _closeButton_Click(object sender, EventArgs e)
        {
            if (Closing != null)
                Closing(this, EventArgs.Empty);
        }
    }
}
