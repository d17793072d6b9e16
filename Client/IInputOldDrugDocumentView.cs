using System;
using System.Windows.Forms;
using Client.Controls;

namespace Client
{
    /// <summary>
    /// Интерфейс, описывающий представление для страницы продукции и остатков
    /// </summary>
    interface IInputOldDrugDocumentView : IView
    {
        /// <summary>
        /// Screen for entering old incoming drug documents; ValueChanged and BudgetChanged let the
        /// presenter reload the dependent lookups.
        /// </summary>
        event EventHandler Saving;
        event EventHandler ValueChanged;
        event EventHandler Print;
        /// <summary>
        /// AddCertificate attaches a certificate to the current item; ViewCertificate opens the
        /// existing one.
        /// </summary>
        event EventHandler AddCertificate;
        event EventHandler ViewCertificate;
        event EventHandler BudgetChanged;
        event EventHandler DeleteDocument;
        /// <summary>
        /// Asks the presenter to create a purchase that the document can then reference.
        /// </summary>
        event EventHandler AddPurchase;

        void CloseView();

        /// <summary>
        /// Источник данных для контрагентов
        /// </summary>
        BindingSource ContractorsBindingSource { get; }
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

        /// <summary>
        /// Source for the states a drug item can have.
        /// </summary>
        BindingSource DrugStateBindingSource { get; }
        /// <summary>
        /// Источник данных для производителей
        /// </summary>
        BindingSource ProducersBindingSource { get; }
        /// <summary>
        /// Источник данных для типов закупок
        /// </summary>
        BindingSource PurchaseTypeBindingSource { get; }
        /// <summary>
        /// Источник данных для бюджета
        /// </summary>
        BindingSource BudgetBindingSource { get; }
        /// <summary>
        /// Данные для поставки
        /// </summary>
        BindingSource PurchaseViewBindingSource { get; }
        /// <summary>
        /// Возвращает журнал сертификатов
        /// </summary>
        Journal CertificateJournal { get; }
        /// <summary>
        /// Делает активной или нет кнопку печатать
        /// </summary>
        bool EnablePrintButton { get; set; }
        /// <summary>
        /// Возвращает выбранный бюджет
        /// </summary>
        Byte? Budget { get; }

        /// <summary>
        /// Write-only: selects the purchase by its integer key in the purchase editor.
        /// </summary>
        int PurchaseEditValue { set; }
    }
}
