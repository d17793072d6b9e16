/*
 * Contract for a configurable report view that raises print and master-detail refresh events and
 * exposes the chosen filters, totals, groupings and dates. It declares these members itself rather
 * than inheriting IParametersPanel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities.ReportEntities.CustomReports;
using DevExpress.XtraGrid;

namespace Client
{
    interface ICustomReportView : IView
    {
        BindingSource RemainsBindingSource { get; }

        Dictionary<String, BindingSource> BindingList { get; }
        event EventHandler PrintReport;
        event EventHandler RefreshMasterDetailGrid;

        GridControl ReportGrid { get; }

        Dictionary<CustomReportFilters, Object> Filters { get; }
        List<CustomReportTotals> TotalFields { get; }

        List<CustomReportGrouping> Grouping { get; }
        CustomReportGrouping VisualGrouping { get; }
        /// <summary>
        /// StartDate is nullable while EndDate is not, so callers must handle a missing start.
        /// </summary>
        DateTime? StartDate { get; }
        DateTime EndDate { get; }
    }
}
