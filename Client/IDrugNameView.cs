using System;
using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// Интерфейс, описывающий представление для списка
    /// </summary>
    interface IDrugNameView : IView
    {
        /// <summary>
        /// Raised when the user saves the drug name; the presenter closes the view afterwards.
        /// </summary>
        event EventHandler Saving;

        BindingSource DrugNameBindingSource { get; }
        BindingSource PharmTerGroupBindingSource { get; }

        void Close();
    }
}
