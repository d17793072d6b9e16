/*
 * Contract for a registry document report view. Callers fill the division, budget, remains and
 * organization binding sources, read the filters, the IsInput flag and the controls list, and
 * handle print and refresh events.
 */
using GALBERIX.DorroDex.Entities.ReportEntities.CustomReports;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Client
{
    interface IRegistryDocView : IView
    {
        BindingSource WarehouseDivisionBindingSource { get; }
        BindingSource BudgetBindingSource { get; }
        BindingSource RemainsBindingSource { get; }
        BindingSource OrganizationBindingSource { get; }

        event EventHandler PrintReport;
        event EventHandler RefreshReport;

        Boolean IsInput { get; }

        List<Control> GetControls();

        Dictionary<CustomReportFilters, Object> Filters { get; }


    }
}
