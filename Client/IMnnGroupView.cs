/*
 * Contract shaped like IDrugView, with the same save and drug-name events, GetDrugName and Close.
 * It has only four lookup binding sources, plus a write-only switch for editing all fields.
 */
using System;
using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// Интерфейс, описывающий представление для списка
    /// </summary>
    interface IMnnGroupView : IView
    {
        event EventHandler Saving;
        event EventHandler GetDrugNameEvent;

        void Close();

        string GetDrugName();

        BindingSource DrugNameBindingSource { get; }
        BindingSource DosageFormBindingSource { get; }
        BindingSource ByteRefBindingSource { get; }
        BindingSource PackingNameBindingSource { get; }

        bool CanEditAllField { set; }
    }
}
