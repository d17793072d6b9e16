using System;
using System.Windows.Forms;
using Client.Controls;

namespace Client
{
    /// <summary>
    /// Интерфейс, описывающий представление для страницы продукции и остатков
    /// </summary>
    interface IInvoiceSurplusView : IView
    {
        /// <summary>
        /// Screen for posting surplus stock found during inventory.
        /// </summary>
        event EventHandler Saving;
        event EventHandler ValueChanged;
        event EventHandler Print;
        event EventHandler AddCertificate;
        event EventHandler Delete;
        /// <summary>
        /// Enables adding certificates to the surplus items.
        /// </summary>
        bool CanCertificate { set; }
        /// <summary>
        /// Источник данных для подразделений
        /// </summary>
        BindingSource WarehouseDivisionsBindingSource { get; }
        /// <summary>
        /// Источник данных для лекарств
        /// </summary>
        BindingSource DrugsBindingSource { get; }
        /// <summary>
        /// Источник данных для позиций
        /// </summary>
        BindingSource DocumentDrugItemBindingSource { get; }
        /// <summary>
        /// Источник данных для сертификатов
        /// </summary>
        BindingSource CertificatesBindingSource { get; }

        BindingSource DrugStateBindingSource { get; }
        /// <summary>
        /// Источник данных для производителей
        /// </summary>
        BindingSource ProducersBindingSource { get; }
        /// <summary>
        /// Источник данных для бюджета
        /// </summary>
        BindingSource BudgetBindingSource { get; }

        /// <summary>
        /// Возвращает журнал сертификатов
        /// </summary>
        Journal CertificateJournal { get; }
        /// <summary>
        /// Делает активной или нет кнопку печатать
        /// </summary>
        bool EnablePrintButton { get; set; }
        /// <summary>
        /// Write-only: allows or blocks changing the warehouse division.
        /// </summary>
        bool EnableWarehoudeDivision { set; }

        void Close();
    }
}
