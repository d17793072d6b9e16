/*
 * Opens the PW invoice editor from one of four starting points: a fresh document, a fresh document
 * plus a warehouse drug list, an existing document, or a document view row. Every constructor
 * creates an InvoicePWPresenter, subscribes to its SaveComplete, assigns Entity and only then
 * assigns the panel as View. The work item re-raises the presenter's save notification as its own
 * SaveCompleted event.
 */
using System;
using System.Collections.Generic;
using GALBERIX.DorroDex.Entities.Documents;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities;

namespace Client
{
    [AllowMultiItems(false)]
    class InvoicePWWorkItem : WorkItem
    {
        public InvoicePWWorkItem()
        {
            base.Presenter = new InvoicePWPresenter();
            ((InvoicePWPresenter)base.Presenter).SaveComplete += new EventHandler(InvoiceWorkItem_SaveComplete);
            base.Presenter.Entity = new InvoiceDocumentPW(Proxy.Instance);
            IView view = new InvoicePWPanel();
            base.Presenter.View = view;
        }

        public event EventHandler SaveCompleted;
        /// <summary>
        /// Relays the presenter's save under this work item as sender, with null event args; when
        /// nothing is subscribed it does nothing.
        /// </summary>
        private void InvoiceWorkItem_SaveComplete(object sender, EventArgs e)
        {
            if (SaveCompleted != null)
            {
                SaveCompleted.Invoke(this, null);
            }
        }

        /// <summary>
        /// Same steps as the default constructor, but InputDrugs is handed to the presenter before
        /// the entity and view are set.
        /// </summary>
        public InvoicePWWorkItem(List<GALBERIX.DorroDex.Entities.Drug.WarehouseDrugs> drugs)
        {
            base.Presenter = new InvoicePWPresenter();
            ((InvoicePWPresenter)base.Presenter).SaveComplete += new EventHandler(InvoiceWorkItem_SaveComplete);
            ((InvoicePWPresenter)base.Presenter).InputDrugs = drugs;
            base.Presenter.Entity = new InvoiceDocumentPW(Proxy.Instance);
            IView view = new InvoicePWPanel();
            base.Presenter.View = view;            
        }

        public InvoicePWWorkItem(InvoiceDocumentPW invoiceDocument)
        {
            base.Presenter = new InvoicePWPresenter();
            ((InvoicePWPresenter)base.Presenter).SaveComplete += new EventHandler(InvoiceWorkItem_SaveComplete);
            base.Presenter.Entity = invoiceDocument;
            IView view = new InvoicePWPanel();
            base.Presenter.View = view;
        }

        public InvoicePWWorkItem(InvoiceDocumentPWView invoiceDocumentView)
        {
            base.Presenter = new InvoicePWPresenter();
            ((InvoicePWPresenter)base.Presenter).SaveComplete += new EventHandler(InvoiceWorkItem_SaveComplete);
            // The view row itself becomes the entity, not a loaded full document.
            base.Presenter.Entity = invoiceDocumentView;
            IView view = new InvoicePWPanel();
            base.Presenter.View = view;
        }
    }
}
