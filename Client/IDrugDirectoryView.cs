/*
 * Contract for a drug directory view that exposes drug type, global name and PharmTerGroup lookup
 * sources, a flag for loading the global-name lookup, and delete and edit requests.
 */
using System;
using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// Интерфейс, описывающий представление для списка
    /// </summary>
    interface IDrugDirectoryView : IView
    {
        BindingSource DrugTypeBindingSource { get; }
        BindingSource DrugGlobalBindingSource { get; }
        BindingSource PharmTerGroupBindingSource { get; }

        bool LoadGlobalNameLookUp { get; set;}

        event EventHandler DeleteDrug;
        event EventHandler EditDrug;
    }
}
