using System;
using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// Интерфейс, описывающий представление для страницы продукции и остатков
    /// </summary>
    interface IInvoiceWCView : IView
    {
        /// <summary>
        /// Screen for issuing stock from a warehouse.
        /// </summary>
        event EventHandler Saving;
        event EventHandler ValueChanged;
        event EventHandler Print;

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

        /// <summary>
        /// Tells the view the presenter has finished with the document; the meaning of the flag is
        /// set by the implementation.
        /// </summary>
        void WCComplete(bool p);
    }
}
