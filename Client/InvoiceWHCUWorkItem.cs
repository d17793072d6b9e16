/*
 * Builds the work item for a WHCU invoice document in four ways: empty, prefilled with warehouse
 * drugs, or wrapped around an existing document or document view. Each constructor follows the
 * same order. It creates an InvoiceWHCUPresenter, subscribes to its SaveComplete and sets the
 * entity (and, for the drugs overload, InputDrugs). It then attaches a new InvoiceWHCUPanel as the
 * view, so the view is always assigned last. The presenter's save notification is passed on as
 * this work item's SaveCompleted event.
 */
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Documents;
using GALBERIX.DorroDex.Entities.Drug;

namespace Client
{
    using System;
    using System.Collections.Generic;

    [AllowMultiItems(false)]
    class InvoiceWHCUWorkItem : WorkItem
    {
        public InvoiceWHCUWorkItem()
        {
            Presenter = new InvoiceWHCUPresenter();
            ((InvoiceWHCUPresenter)Presenter).SaveComplete += InvoiceWorkItem_SaveComplete;
            Presenter.Entity = new InvoiceDocumentWHCU(Proxy.Instance);
            IView view = new InvoiceWHCUPanel();
            Presenter.View = view;
        }

        public event EventHandler SaveCompleted;

        /// <summary>
        /// Passes the presenter's SaveComplete on as SaveCompleted, with this work item as sender
        /// and null event args. It does nothing when no handler is subscribed.
        /// </summary>
        void InvoiceWorkItem_SaveComplete(object sender, EventArgs e)
        {
            if (SaveCompleted != null)
            {
                SaveCompleted(this, null);
            }
        }

        /// <summary>
        /// The drugs list is handed to the presenter as InputDrugs before the entity and view are
        /// set. The entity is still a fresh document, as in the parameterless constructor.
        /// </summary>
        public InvoiceWHCUWorkItem(List<WarehouseDrugs> drugs)
        {
            Presenter = new InvoiceWHCUPresenter();
            ((InvoiceWHCUPresenter)Presenter).SaveComplete += InvoiceWorkItem_SaveComplete;
            ((InvoiceWHCUPresenter)Presenter).InputDrugs = drugs;
            Presenter.Entity = new InvoiceDocumentWHCU(Proxy.Instance);
            IView view = new InvoiceWHCUPanel();
            Presenter.View = view;
        }

        public InvoiceWHCUWorkItem(InvoiceDocumentWHCU invoiceDocument)
        {
            Presenter = new InvoiceWHCUPresenter();
            ((InvoiceWHCUPresenter)Presenter).SaveComplete += InvoiceWorkItem_SaveComplete;
            Presenter.Entity = invoiceDocument;
            IView view = new InvoiceWHCUPanel();
            Presenter.View = view;
        }
        /// <summary>
        /// A document view object is passed straight in as the presenter's entity, in place of a
        /// full InvoiceDocumentWHCU.
        /// </summary>
        public InvoiceWHCUWorkItem(InvoiceDocumentWHCUView invoiceDocumentView)
        {
            Presenter = new InvoiceWHCUPresenter();
            ((InvoiceWHCUPresenter)Presenter).SaveComplete += InvoiceWorkItem_SaveComplete;
            Presenter.Entity = invoiceDocumentView;
            IView view = new InvoiceWHCUPanel();
            Presenter.View = view;
        }
    }
}
