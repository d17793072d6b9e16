using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Client.Controls;
using GALBERIX.DorroDex.Entities.Drug;

namespace Client
{
    /// <summary>
    /// Интерфейс, описывающий представление для страницы продукции и остатков
    /// </summary>
    interface IInvoiceView : IView
    {
        /// <summary>
        /// Screen for the main incoming invoice with its purchase, lots and certificates.
        /// </summary>
        event EventHandler Saving;
        event EventHandler ValueChanged;
        event EventHandler Print;
        /// <summary>
        /// Uses its own handler type, so it carries arguments that a plain EventHandler lacks.
        /// </summary>
        event AddCertificateEventHandler AddCertificate;
        event EventHandler BudgetChanged;
        /// <summary>
        /// The three deduct events write off items for breakage, for analysis or for another
        /// reason.
        /// </summary>
        event EventHandler DeductBreak;
        event EventHandler DeductAnalysis;
        event EventHandler DeductOtherReason;
        event EventHandler ViewCertificate;
        /// <summary>
        /// Raised when the selected purchase changes so the presenter can reload the purchase
        /// positions.
        /// </summary>
        event EventHandler PurchaseViewChanged;
        event EventHandler WriteOffClick;
        event EventHandler AddPurchase;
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

        BindingSource DrugStateBindingSource { get; }
        /// <summary>
        /// Источник данных для производителей
        /// </summary>
        BindingSource ProducersBindingSource { get; }
        /// <summary>
        /// Источник данных для Типов закупок
        /// </summary>
        BindingSource PurchaseTypeBindingSource { get; }
        /// <summary>
        /// Источник данных для Бюджетов
        /// </summary>
        BindingSource BudgetBindingSource { get; }

        /// <summary>
        /// Sources for the purchase lookups by protocol number and by lot.
        /// </summary>
        BindingSource ProtocolNumberPurchaseViewBindingSource { get; }

        BindingSource LotPurchaseViewBindingSource { get; }
        /// <summary>
        /// Источник данных для Поставок
        /// </summary>
        BindingSource PurchaseViewBindingSource { get; }
        /// <summary>
        /// Источник данных для Позиций в закупках
        /// </summary>
        BindingSource PurchasePositionBindingSource { get; }

        BindingSource DrugNameBindingSource { get; }

        /// <summary>
        /// Write-only: sets the selected purchase; it is typed as object and the view interprets
        /// the value.
        /// </summary>
        object Purchase { set; }

        /// <summary>
        /// Возвращает журнал сертификатов
        /// </summary>
        Journal CertificateJournal { get; }
        /// <summary>
        /// Делает активной или нет кнопку печатать
        /// </summary>
        bool EnablePrintButton { get; set; }

        /// <summary>
        /// Each flag enables one deduction or certificate action for the current document.
        /// </summary>
        bool CanDeduct { set; }

        bool CanWriteOffBreak { set; }

        bool CanWriteOffAnalysis { set; }

        bool CanWriteOffOtherReason { set; }

        bool CanCertificate { set; }

        /// <summary>
        /// Enables or disables editing of the document header fields.
        /// </summary>
        void CanEditShapka(bool can);

        /// <summary>
        /// Selected budget code; null when none is chosen.
        /// </summary>
        Byte? Budget { get; set; }

        /// <summary>
        /// Positions the user can still edit, read by the presenter before saving.
        /// </summary>
        List<InvoiceCWDrugItem> EditableActivePositions { get; }

        /// <summary>
        /// Write-only: selects the purchase by its integer key.
        /// </summary>
        int PurchaseEditValue { set; }
    }
}
