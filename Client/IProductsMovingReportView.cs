/*
 * Contract for the products moving report, with five binding sources, print and pharmacy
 * input-output refresh events, the view's controls and filters keyed by CustomReportFilters.
 */
using GALBERIX.DorroDex.Entities.ReportEntities.CustomReports;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Client
{
    interface IProductsMovingReportView : IView
    {
        BindingSource RemainsBindingSource { get; }
        BindingSource DrugBindingSource { get; }
        BindingSource WarehouseDivisionBindingSource { get; }
        BindingSource BudgetBindingSource { get; }
        BindingSource OrganizationsBindingSource { get; }

        event EventHandler PrintReport;
        event EventHandler RefreshPharmacyInputOutput;

        List<Control> GetControls();

        Dictionary<CustomReportFilters, Object> Filters { get; }

    }
}
