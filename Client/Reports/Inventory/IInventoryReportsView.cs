/*
 * Declares a view that receives an XtraReport through a write-only setter. It exposes the document
 * binding and a print-counts flag and offers ActivateReport.
 */
using DevExpress.XtraReports.UI;
using System.Windows.Forms;

namespace Client.Reports.Inventory
{
    interface IInventoryReportsView : IView
    {
        void ActivateReport();

        DevExpress.XtraReports.UI.XtraReport Report
        { set; }

        bool PrintCounts
        {
            set;
            get;
        }

        BindingSource BindingDocument
        {
            get;
        }
    }
}
