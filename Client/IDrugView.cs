/*
 * Contract for a drug editing view that raises save and drug-name events, returns the entered drug
 * name through a method, can close itself, and exposes nine lookup binding sources.
 */
using System;
using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// Интерфейс, описывающий представление для списка
    /// </summary>
    interface IDrugView : IView
    {
        event EventHandler Saving;
        event EventHandler GetDrugNameEvent;

        string GetDrugName();

        void Close();

        BindingSource DrugNameBindingSource { get; }
        BindingSource PackingNameBindingSource { get; }
        BindingSource PharmacologicalGroupBindingSource { get; }
        BindingSource DosageFormBindingSource { get; }
        BindingSource MeasureUnitBindingSource { get; }
        BindingSource CountryBindingSource { get; }
        BindingSource OrganizationViewBindingSource { get; }
        BindingSource ByteRefBindingSource { get; }
        BindingSource PharmGroup665BindingSource { get; }
    }
}
