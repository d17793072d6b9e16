using System;
using GALBERIX.DorroDex.Entities.Drug;

namespace Client
{
    using System;
    using System.Windows.Forms;

    using GALBERIX.DorroDex.Entities.Person;

    /// <summary>
    /// Screen for a transfer from a warehouse to a healthcare unit.
    /// </summary>
    interface IInvoiceWHCUView : IView
    {
        event EventHandler Saving;
        event EventHandler ValueChanged;
        event EventHandler Print;
        /// <summary>
        /// Raised when the user asks to delete the document.
        /// </summary>
        event EventHandler DeleteDocumen;

        /// <summary>
        /// Источник данных для подразделений
        /// </summary>
        BindingSource WarehouseDivisionsBindingSource { get; }

        /// <summary>
        /// Источник данных для лекарств
        /// </summary>
        BindingSource DrugsBindingSource { get; }
        /// <summary>
        /// Источник данных для производителей
        /// </summary>
        BindingSource ProducersBindingSource { get; }
        /// <summary>
        /// Источник данных для для лекарств на фармации
        /// </summary>
        BindingSource WarehouseDrugsBindingSource { get; }
        /// <summary>
        /// Источник данных для организаций
        /// </summary>
        BindingSource OrganizationViewBindingSource { get; }
        /// <summary>
        /// Источник данных для бюджета
        /// </summary>
        BindingSource BudgetBindingSource { get; }

        BindingSource PurchaseTypeBindingSource { get; }

        void Close();

        /// <summary>
        /// Returns the grid row index of the given stock entry so the presenter can focus it.
        /// </summary>
        int GetRowPosition(WarehouseDrugs drug);
    }
}
