/*
 * Hosts an InvoicePHCUPresenter over an InvoicePHCUPanel for one invoice document. Each of the
 * four constructors creates the presenter, subscribes to its SaveComplete and sets Entity before
 * View. SaveComplete is re-raised as this work item's SaveCompleted.
 */
using System;
using System.Collections.Generic;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities.Documents;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities;

namespace Client
{
    [AllowMultiItems(false)]
    class InvoicePHCUWorkItem : WorkItem
    {
        public event EventHandler SaveCompleted;

        public InvoicePHCUWorkItem()
        {
            Presenter = new InvoicePHCUPresenter();
            ((InvoicePHCUPresenter)Presenter).SaveComplete += InvoiceWorkItem_SaveComplete;
            Presenter.Entity = new InvoiceDocumentPHCU(Proxy.Instance);
            IView view = new InvoicePHCUPanel();
            Presenter.View = view;
        }

        /// <summary>
        /// Relays the presenter's save notification with this work item as sender and null event
        /// args. Nothing is raised when there are no subscribers.
        /// </summary>
        void InvoiceWorkItem_SaveComplete(object sender, EventArgs e)
        {
            if (SaveCompleted != null)
                SaveCompleted(this, null);
        }

        /// <summary>
        /// Starts a new invoice prefilled from warehouse drugs. The list goes to the presenter's
        /// InputDrugs and sourceHcuId to the new document, both before the view is attached.
        /// </summary>
        public InvoicePHCUWorkItem(List<WarehouseDrugs> drugs, Guid? sourceHcuId)
        {
            Presenter = new InvoicePHCUPresenter();            
            ((InvoicePHCUPresenter)Presenter).SaveComplete += InvoiceWorkItem_SaveComplete;
            ((InvoicePHCUPresenter)Presenter).InputDrugs = drugs;
            Presenter.Entity = new InvoiceDocumentPHCU (Proxy.Instance);
            ((InvoiceDocumentPHCU)Presenter.Entity).SourceHcuId = sourceHcuId;
                     
            IView view = new InvoicePHCUPanel();
            Presenter.View = view;
        }

        public InvoicePHCUWorkItem(InvoiceDocumentPHCU invoiceDocument)
        {
            Presenter = new InvoicePHCUPresenter();
            ((InvoicePHCUPresenter)Presenter).SaveComplete += InvoiceWorkItem_SaveComplete;
            Presenter.Entity = invoiceDocument;
            IView view = new InvoicePHCUPanel();
            Presenter.View = view;
        }

        /// <summary>
        /// Opens an existing invoice through its view object rather than the document entity.
        /// </summary>
        public InvoicePHCUWorkItem(InvoiceDocumentPHCUView invoiceDocumentView)
        {
            Presenter = new InvoicePHCUPresenter();
            ((InvoicePHCUPresenter)Presenter).SaveComplete += InvoiceWorkItem_SaveComplete;
            Presenter.Entity = invoiceDocumentView;
            IView view = new InvoicePHCUPanel();
            Presenter.View = view;
        }

    }
}
