using System;
using GALBERIX.DorroDex.Entities.Drug;

namespace Client
{
    using System;
    using System.Windows.Forms;

    using GALBERIX.DorroDex.Entities.Person;

    /// <summary>
    /// Интерфейс, описывающий представление для страницы продукции и остатков
    /// </summary>
    interface IInvoiceWPView : IView
    {
        /// <summary>
        /// Screen for a transfer from a warehouse to a pharmacy, accepted by the receiving
        /// pharmacy.
        /// </summary>
        event EventHandler Saving;
        event EventHandler ValueChanged;
        event EventHandler Print;
        event EventHandler Accept;
        event EventHandler DeleteDocumen;
        /// <summary>
        /// Raised with the identifier of the newly chosen pharmacy so its units can be reloaded.
        /// </summary>
        event Action<Guid> NewPharmacy;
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
        /// Источник данных для подразделений на которые осуществляется перемещение
        /// </summary>
        BindingSource ToHcuBindingSource { get; }
        /// <summary>
        /// Источник данных для бюджета
        /// </summary>
        BindingSource BudgetBindingSource { get; }

        BindingSource PurchaseTypeBindingSource { get; }

        bool ReadOnly { set; }

        bool CanEditAcceptDate { set; }

        bool CanAccept { set; }

        void Close();

        /// <summary>
        /// Returns the grid row index of the given stock entry.
        /// </summary>
        int GetRowPosition(WarehouseDrugs drug);
    }
}
