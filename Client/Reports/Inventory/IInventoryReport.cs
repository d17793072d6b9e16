/*
 * Declares an inventory report as a document binding, a positions binding and a readable and
 * settable print-counts flag.
 */
using System.Windows.Forms;

namespace Client.Reports.Inventory
{
    interface IInventoryReport
    {
        BindingSource Document
        {
            get;
        }

        BindingSource Positions
        {
            get;
        }

        bool PrintCounts
        {
            get;
            set;
        }
    }
}
