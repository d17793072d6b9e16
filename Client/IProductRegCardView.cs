/*
 * Contract for the ProductRegCard report view. Callers fill the drug, two pharmacy input-output,
 * remains, division, budget and organization binding sources, read filters keyed by
 * CustomReportFilters, and handle print and refresh events. GetControls returns the view's
 * controls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities.ReportEntities.CustomReports;

namespace Client
{
    interface IProductRegCardView : IView
    {
        BindingSource DrugBindingSource { get; }
        BindingSource PharmacyInputOutputViewBindingSource1 { get; }
        BindingSource PharmacyInputOutputViewBindingSource2 { get; }
        BindingSource PharmacyRemainsBindingSource { get; }
        BindingSource WarehouseDivisionBindingSource { get; }
        BindingSource BudgetBindingSource { get; }
        BindingSource OrganizationsBindingSource { get; }

        event EventHandler PrintReport;
        event EventHandler RefreshReport;

        List<Control> GetControls();

        Dictionary<CustomReportFilters, Object> Filters { get; }
    }
}
