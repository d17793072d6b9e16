using System;
using System.Windows.Forms;
using Client.Controls;

namespace Client
{
    /// <summary>
    /// Интерфейс, описывающий представление для страницы продукции и остатков
    /// </summary>
    interface IInvoicePWView : IView
    {
        /// <summary>
        /// Screen for a transfer from a pharmacy to a warehouse that the warehouse must accept.
        /// </summary>
        event EventHandler Saving;
        event EventHandler ValueChanged;
        event EventHandler Print;
        event EventHandler Accept;
        event EventHandler DeleteDocument;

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

        BindingSource OrganizationViewBindingSource { get; }

        BindingSource BudgetBindingSource { get; }
        BindingSource ReleaseEmployeeBindingSource { get; }

        BindingSource AcceptedEmployeeBindingSource { get; }

        /// <summary>
        /// Write-only: marks the document as accepted, which the view reflects in its editors.
        /// </summary>
        bool Accepted { set; }

        /// <summary>
        /// Write-only: shows or hides the Accept action for the current user.
        /// </summary>
        bool CanAccept { set; }

        void Close();
    }
}
