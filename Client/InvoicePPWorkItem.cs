/*
 * Builds a unit of work for one invoice by joining an InvoicePPPresenter, an entity and an
 * InvoicePPPanel view, and passes the presenter's save notice on to outside listeners. Every
 * constructor runs the same steps: create the presenter, subscribe to its SaveComplete, set
 * Entity, then create and set the view. The constructors differ only in where the entity comes
 * from: a new InvoiceDocumentPP built on Proxy.Instance, one preloaded with warehouse drugs and a
 * source id, a given document, or a given document view.
 */
using System;
using System.Collections.Generic;
using GALBERIX.DorroDex.Entities.Documents;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.ClientProxy;

namespace Client
{
    [AllowMultiItems(false)]
    class InvoicePPWorkItem : WorkItem
    {
        public event EventHandler SaveCompleted;

        public InvoicePPWorkItem()
        {
            this.Presenter = new InvoicePPPresenter();
            ((InvoicePPPresenter)Presenter).SaveComplete += new EventHandler(InvoiceWorkItem_SaveComplete);
            this.Presenter.Entity = new InvoiceDocumentPP(Proxy.Instance);

            IView view = new InvoicePPPanel();
            this.Presenter.View = view;
        }

        /// <summary>
        /// Raises SaveCompleted again with this work item as sender and null event args, so
        /// handlers must not read e; with no subscribers nothing is raised.
        /// </summary>
        private void InvoiceWorkItem_SaveComplete(object sender, EventArgs e)
        {
            if (SaveCompleted != null)
            {
                SaveCompleted(this, null);
            }
        }

        public InvoicePPWorkItem(List<WarehouseDrugs> drugs, Guid? fromHcuId)
        {
            this.Presenter = new InvoicePPPresenter();
            ((InvoicePPPresenter)Presenter).SaveComplete += new EventHandler(InvoiceWorkItem_SaveComplete);
            ((InvoicePPPresenter)Presenter).InputDrugs = drugs;
            // The cast on the next line works only because Entity was just set to an
            // InvoiceDocumentPP; a null fromHcuId is stored as given.
            this.Presenter.Entity = new InvoiceDocumentPP(Proxy.Instance);
            ((InvoiceDocumentPP)this.Presenter.Entity).SourceHcuId = fromHcuId;

            IView view = new InvoicePPPanel();
            this.Presenter.View = view;
        }

        // Pokazanie pustej faktury
        public InvoicePPWorkItem(InvoiceDocumentPP invoiceDocument)
        {
            this.Presenter = new InvoicePPPresenter();
            ((InvoicePPPresenter)Presenter).SaveComplete += new EventHandler(InvoiceWorkItem_SaveComplete);
            this.Presenter.Entity = invoiceDocument;
            IView view = new InvoicePPPanel();
            this.Presenter.View = view;
        }

        // Pokazanie istniejącej faktury
        public InvoicePPWorkItem(GALBERIX.DorroDex.Entities.InvoiceDocumentPPView invoiceDocumentView)
        {
            this.Presenter = new InvoicePPPresenter();
            ((InvoicePPPresenter)Presenter).SaveComplete += new EventHandler(InvoiceWorkItem_SaveComplete);
            this.Presenter.Entity = invoiceDocumentView;
            IView view = new InvoicePPPanel();
            this.Presenter.View = view;
        }
    }
}
