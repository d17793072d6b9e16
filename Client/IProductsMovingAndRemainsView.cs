/*
 * Contract for the products moving and remains report, with six binding sources, print and
 * master-detail refresh events, a controls list, filters and one visual grouping. It differs from
 * IProductsMovingReportView by its producer source, its grouping and its refresh event.
 */
using GALBERIX.DorroDex.Entities.ReportEntities.CustomReports;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Client
{
    interface IProductsMovingAndRemainsView : IView
    {
        BindingSource RemainsBindingSource { get; }
        BindingSource DrugBindingSource { get; }
        BindingSource WarehouseDivisionBindingSource { get; }
        BindingSource BudgetBindingSource { get; }
        BindingSource ProducerBindingSource { get; }
        BindingSource OrganizationsBindingSource { get; }

        event EventHandler PrintReport;
        event EventHandler RefreshMasterDetailGrid;

        List<Control> GetControls();

        Dictionary<CustomReportFilters, Object> Filters { get; }
        CustomReportGrouping VisualGrouping { get; }
    }
}
