/*
 * Holds one list entry: a string value with a custom report grouping, a totals object and a
 * WinForms check state.
 */
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities.ReportEntities.CustomReports;

namespace Client.Controls
{
    public class MyListBoxItem
    {
        public string Value { get; set; }

        public CustomReportGrouping CustomReportGrouping { get; set; }

        public CustomReportTotals ReportTotal { get; set; }

        public CheckState CheckState { get; set; }
    }
}
