/*
 * Public contract for a panel that supplies report groupings, totals, filters, a visual grouping
 * and named binding sources. Unlike the view contracts alongside it, it does not extend IView.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities.ReportEntities.CustomReports;

namespace Client
{
    public interface IParametersPanel
    {
        List<CustomReportGrouping> Grouping { get; }
        List<CustomReportTotals> TotalFields { get; }
        Dictionary<CustomReportFilters, Object> Filters { get; }
        CustomReportGrouping VisualGrouping { get; }
        Dictionary<String, BindingSource> BindingList { get; }
    }
}
