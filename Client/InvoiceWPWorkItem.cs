/*
 * Sets up an invoice editing unit: each constructor creates an InvoiceWPPresenter, subscribes to
 * its SaveComplete, gives it an entity and then a new InvoiceWPPanel as its view. The constructors
 * differ only in the entity: a new InvoiceDocumentWP built from Proxy.Instance, the same with
 * drugs preloaded, an existing document, or a document view. A finished save is passed on to
 * outside listeners as SaveCompleted.
 */
using System;

using System.Collections.Generic;
using System.Windows.Forms;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Documents;
using GALBERIX.DorroDex.Entities.Drug;


namespace Client
{
    [AllowMultiItems(false)]
    internal class InvoiceWPWorkItem : WorkItem
    {
        public event System.EventHandler SaveCompleted;

        public InvoiceWPWorkItem()
        {
            Presenter = new InvoiceWPPresenter();
            InvoiceWPPresenter presenter = (InvoiceWPPresenter)Presenter;
            presenter.SaveComplete += new EventHandler(InvoiceWorkItem_SaveComplete);

            Presenter.Entity = new InvoiceDocumentWP(Proxy.Instance);           IView invoiceWPView = new InvoiceWPPanel();
            Presenter.View = invoiceWPView;
        }

        /// <summary>
        /// Re-raises the presenter's save notification with this work item as sender and null event
        /// args; the null check skips raising when nobody has subscribed.
        /// </summary>
        private void InvoiceWorkItem_SaveComplete(object sender, EventArgs e)
        {
            if (SaveCompleted != null)
                SaveCompleted(this, null);
        }

        public InvoiceWPWorkItem(System.Collections.Generic.List<WarehouseDrugs> drugs)
        {
            Presenter = new InvoiceWPPresenter();
            InvoiceWPPresenter presenter = (InvoiceWPPresenter)Presenter;
            presenter.SaveComplete += new EventHandler(InvoiceWorkItem_SaveComplete);
            // The drugs are handed over before the entity and view are assigned.
            presenter.InputDrugs = drugs;

            Presenter.Entity = new InvoiceDocumentWP(Proxy.Instance);            IView invoiceWPView = new InvoiceWPPanel();
            Presenter.View = invoiceWPView;
        }

        public InvoiceWPWorkItem(InvoiceDocumentWP invoiceDocument)
        {
            Presenter = new InvoiceWPPresenter();
            InvoiceWPPresenter presenter = (InvoiceWPPresenter)Presenter;
            presenter.SaveComplete += new EventHandler(InvoiceWorkItem_SaveComplete);
            Presenter.Entity = invoiceDocument;
            IView invoiceWPView = new InvoiceWPPanel();
            Presenter.View = invoiceWPView;
        }

        public InvoiceWPWorkItem(InvoiceDocumentWPView invoiceDocumentView)
        {
            Presenter = new InvoiceWPPresenter();
            InvoiceWPPresenter presenter = (InvoiceWPPresenter)Presenter;
            presenter.SaveComplete += new EventHandler(InvoiceWorkItem_SaveComplete);
            // The view object is stored in Entity directly, in place of a document.
            Presenter.Entity = invoiceDocumentView;
            IView invoiceWPView = new InvoiceWPPanel();
            Presenter.View = invoiceWPView;
        }
    }
}
