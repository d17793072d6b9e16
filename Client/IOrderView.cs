/*
 * Contract for an order view that raises save, accept, cancel, print and drug group change events.
 * It has a write-only ReadOnly switch and three binding sources.
 */
using System;
using System.Windows.Forms;

namespace Client
{
    interface IOrderView : IView
    {
        event EventHandler Save;
        event EventHandler Accept;
        event EventHandler Cancelled;
        event EventHandler Print;
        event EventHandler DrugGroupChange;
        
        bool ReadOnly { set; }

        
        BindingSource OrderPositionsBindingSource { get; }
        
        BindingSource PharmGroupBindingSource { get; }

        BindingSource DrugBindingSource { get; }
    }
}
