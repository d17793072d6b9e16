/*
 * Contract for a certificate editing view: it raises events for saving, for finding an invoice
 * drug item, and for adding or editing cert organs and declarants, and it exposes three binding
 * sources.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using Client.Controls;
using GALBERIX.DorroDex.Entities.Organizations;

namespace Client
{
    /// <summary>
    /// Интерфейс, описывающий представление для страницы продукции и остатков
    /// </summary>
    interface ICertificateView : IView
    {
        event EventHandler Saving;
        event EventHandler FindInvoiceDrugItem;
        event EventHandler AddNewCertOrgan;
        event EventHandler EditCertOrgan;
        event EventHandler AddNewDeclarant;
        event EventHandler EditDeclarant;

        /// <summary>
        /// Write-only toggle, so callers set it but cannot query its current state through this
        /// interface.
        /// </summary>
        bool ShowDrugProgress { set; }

        void CloseView();

        BindingSource DeclaratorBindingSource { get; }
        BindingSource OrganizationViewBindingSource { get; }
        BindingSource InvoiceDrugItemBindingSource { get; }
    }
}
