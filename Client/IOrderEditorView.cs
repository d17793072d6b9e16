/*
 * Contract for an order editor that exposes an organization binding, its year and budget editors
 * directly, and a save event.
 */
using System;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace Client
{
    interface IOrderEditorView : IView
    {
        event EventHandler Save;
        BindingSource OrgViewBindingSource { get; }
        TextEdit Year { get; }
        LookUpEdit Budget { get; }
    }
}
