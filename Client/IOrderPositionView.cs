/*
 * Contract for an order position view that hands out its year, quarter and budget editors together
 * with drug and organization binding sources, and raises Find.
 */
using System;
using DevExpress.XtraEditors;
using GALBERIX.DorroDex.Entities.Organizations;
using System.Windows.Forms;

namespace Client
{
    interface IOrderPositionView : IView
    {
        event EventHandler Find;
        TextEdit Year { get; }
        ComboBox Quarter { get; }
        LookUpEdit Budget { get; }
        BindingSource DrugBindingSource { get; }
        BindingSource OrganizationBindingSource { get; }

    }
}
