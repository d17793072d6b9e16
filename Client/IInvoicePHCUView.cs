using System;
using System.Windows.Forms;
using Client.Controls;

namespace Client
{
    /// <summary>
    /// Интерфейс, описывающий представление для страницы продукции и остатков
    /// </summary>
    interface IInvoicePHCUView : IView
    {
        /// <summary>
        /// Screen for an invoice that moves stock from a pharmacy to a healthcare unit.
        /// </summary>
        event EventHandler Saving;
        /// <summary>
        /// Raised when the selected drug changes so the presenter can refresh the stock available.
        /// </summary>
        event EventHandler DrugChanged;
        event EventHandler Delete;
        event EventHandler Print;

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
        BindingSource BudgetBindingSource { get; }
        BindingSource HcuBindingSource { get; }

        /// <summary>
        /// Write-only: locks the document once it can no longer be edited.
        /// </summary>
        bool ReadOnly { set; }

        void Close();
    }
}
