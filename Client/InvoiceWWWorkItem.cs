/*
 * Builds a warehouse-to-warehouse invoice work item by wiring an InvoiceWWPresenter to a document
 * entity and a new InvoiceWWPanel view. The four constructors differ only in the entity they
 * supply: a fresh InvoiceDocumentWW, a fresh one with a preloaded drug list, an existing document,
 * or a document view. Each constructor subscribes to the presenter's SaveComplete and relays it
 * outward as SaveCompleted.
 */
using System;
using System.Collections.Generic;

using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities.Documents;
using GALBERIX.DorroDex.Entities.Drug;

namespace Client
{
    /// <summary>
    /// Рабочий элемент накладной склад-склад
    /// </summary>
    [AllowMultiItems(false)]
    internal class InvoiceWWWorkItem : WorkItem
    {
        public event EventHandler SaveCompleted;

        public InvoiceWWWorkItem()
        {
            Presenter = new InvoiceWWPresenter();
            ((InvoiceWWPresenter)Presenter).SaveComplete += new EventHandler(InvoiceWorkItem_SaveComplete);
            Presenter.Entity = new InvoiceDocumentWW(Proxy.Instance);
            IView view = new InvoiceWWPanel();
            Presenter.View = view;
        }

        public InvoiceWWWorkItem(List<WarehouseDrugs> drugs)
        {
            Presenter = new InvoiceWWPresenter();
            ((InvoiceWWPresenter)Presenter).SaveComplete += new EventHandler(InvoiceWorkItem_SaveComplete);
            ((InvoiceWWPresenter)Presenter).InputDrugs = drugs;
            Presenter.Entity = new InvoiceDocumentWW(Proxy.Instance);
            IView view = new InvoiceWWPanel();
            Presenter.View = view;
        }

        public InvoiceWWWorkItem(InvoiceDocumentWW invoiceDocument)
        {
            Presenter = new InvoiceWWPresenter();
            ((InvoiceWWPresenter)Presenter).SaveComplete += new EventHandler(InvoiceWorkItem_SaveComplete);
            Presenter.Entity = invoiceDocument;
            IView view = new InvoiceWWPanel();
            Presenter.View = view;
        }

        public InvoiceWWWorkItem(InvoiceDocumentWWView invoiceDocumentView)
        {
            Presenter = new InvoiceWWPresenter();
            ((InvoiceWWPresenter)Presenter).SaveComplete += new EventHandler(InvoiceWorkItem_SaveComplete);
            Presenter.Entity = invoiceDocumentView;
            IView view = new InvoiceWWPanel();
            Presenter.View = view;
        }

        private void InvoiceWorkItem_SaveComplete(object sender, EventArgs e)
        {
            // The event is re-raised with this work item as sender and null event args; the null
            // check skips raising it when nobody has subscribed.
            if (SaveCompleted != null)
                SaveCompleted(this, null);
        }
    }
}
