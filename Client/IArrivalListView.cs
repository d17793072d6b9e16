/*
 * Contract for a view that exposes budget and input-output binding sources, raises print and
 * refresh requests, and returns its controls.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System;

namespace Client
{
    interface IArrivalListView : IView
    {
        BindingSource BudgetBindingSource { get; }
        BindingSource InputOutputViewBindingSource { get; }

        event EventHandler PrintReport;
        event EventHandler RefreshReport;

        List<Control> GetControls();
    }
}
