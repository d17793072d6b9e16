/*
 * Contract for a report view that exposes seven binding sources for lookups and results, raises
 * print-price, print-report and refresh events, and hands out its report parameters and grid.
 */
using System;
using System.Windows.Forms;
using Client.Controls;
using DevExpress.XtraGrid;
using GALBERIX.DorroDex.Entities.ReportEntities.CustomReports;

namespace Client
{
    interface IBalanceOfDrugView : IView
    {
        BindingSource PharmacyRemainsBindingSource { get; }
        BindingSource DrugBindingSource { get; }
        BindingSource WarehouseDivisionBindingSource { get; }
        BindingSource BudgetBindingSource { get; }
        BindingSource OrganizationDrugProducerBindingSource { get; }
        BindingSource OrganizationsBindingSource { get; }
        BindingSource PurchasePeriodBindingSource { get; }

        event EventHandler PrintPrice;
        event EventHandler PrintReport;
        event EventHandler RefreshReport;

        ReportParameters ReportParameters { get; }
        GridControl ReportGrid { get; }

        /// <summary>
        /// Write-only, like DefaultBudget: callers can push the default organization and budget in,
        /// but this interface gives them no way to read them back.
        /// </summary>
        Guid DefaultOrganizationId { set; }
        Byte DefaultBudget { set; }
    }
}
