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
    interface IInvoiceWWView : IView
    {
        /// <summary>
        /// Screen for a transfer between warehouses or their divisions.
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
        /// Источник данных для бюджета
        /// </summary>
        BindingSource BudgetBindingSource { get; }
        /// <summary>
        /// Источник данных для пользователей создавших документ
        /// </summary>
        BindingSource ReleaseEmployeeBindingSource { get; }

        /// <summary>
        /// Write-only: allows or blocks editing the whole document.
        /// </summary>
        bool CanEdit { set; }
    }
}
