using System;
using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// Интерфейс, описывающий представление для страницы продукции и остатков
    /// </summary>
    interface IInvoicePPView : IView
    {
        /// <summary>
        /// Screen for a transfer between pharmacies; Accept records receipt at the destination.
        /// </summary>
        event EventHandler Saving;
        event EventHandler DrugChanged;
        event EventHandler Print;
        event EventHandler Accept;
        event EventHandler DeleteDocument;
        /// <summary>
        /// Raised when the destination pharmacy changes so the presenter can reload its units.
        /// </summary>
        event EventHandler DestPharmacyChanged;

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
        /// Источник данных для пользователей создавших документ
        /// </summary>
        BindingSource ReleaseEmployeeBindingSource { get; }
        /// <summary>
        /// Источник данных для пользователей принявших документ
        /// </summary>
        BindingSource AcceptedEmployeeBindingSource { get; }
        /// <summary>
        /// Источник данных для подразделений с которых осуществляется перемещение
        /// </summary>
        BindingSource SourceHcuBindingSource { get; }
        /// <summary>
        /// Источник данных для подразделений на которые осуществляется перемещение
        /// </summary>
        BindingSource DestHcuBindingSource { get; }

        bool ReadOnly { set; }

        /// <summary>
        /// The flags below enable single fields according to the document state and the user's
        /// rights.
        /// </summary>
        bool CanEditAcceptDate { set; }

        bool CanEditDestinationHCU { set; }

        bool CanAccept { set; }

        /// <summary>
        /// Preselect the source and destination units; null leaves them empty.
        /// </summary>
        Guid? SourceHCUEditValue { set; }

        Guid? DestHCUEditValue { set; }

        void Close();
    }
}
