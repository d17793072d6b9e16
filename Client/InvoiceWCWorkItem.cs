/*
 * Builds a unit of work for one invoice by joining an InvoiceWCPresenter, an entity and an
 * InvoiceWCPanel view, and passes the presenter's save notice on to outside listeners. Every
 * constructor runs the same steps: create the presenter, subscribe to its SaveComplete, set
 * Entity, then create and set the view. The two overloads that take drugs hand them to the
 * presenter as InputDrugs and start from a new InvoiceDocumentWC built on Proxy.Instance. The last
 * two overloads show a given document or a given document view instead.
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
    class InvoiceWCWorkItem : WorkItem
    {
        public event EventHandler SaveCompleted;

        public InvoiceWCWorkItem()
        {
            this.Presenter = new InvoiceWCPresenter();
            ((InvoiceWCPresenter)Presenter).SaveComplete += new EventHandler(InvoiceWorkItem_SaveComplete);
            this.Presenter.Entity = new InvoiceDocumentWC(Proxy.Instance);

            IView view = new InvoiceWCPanel();
            this.Presenter.View = view;
        }

        /// <summary>
        /// Raises SaveCompleted again with this work item as sender and null event args, so
        /// handlers must not read e; when nothing is subscribed the event is not raised.
        /// </summary>
        private void InvoiceWorkItem_SaveComplete(object sender, EventArgs e)
        {
            if (SaveCompleted != null)
            {
                SaveCompleted(this, null);
            }
        }

        /// <summary>
        /// Hands the drugs to the presenter and never sets ContractorId, unlike the overload below.
        /// </summary>
        public InvoiceWCWorkItem(List<WarehouseDrugs> drugs)
        {
            this.Presenter = new InvoiceWCPresenter();
            ((InvoiceWCPresenter)Presenter).SaveComplete += new EventHandler(InvoiceWorkItem_SaveComplete);
            ((InvoiceWCPresenter)Presenter).InputDrugs = drugs;
            this.Presenter.Entity = new InvoiceDocumentWC(Proxy.Instance);

            IView view = new InvoiceWCPanel();
            this.Presenter.View = view;
        }

        /// <summary>
        /// Works like the drugs-only overload, but also sets a contractor id on the presenter
        /// rather than on the document; a null id is passed on as given.
        /// </summary>
        public InvoiceWCWorkItem(List<WarehouseDrugs> drugs, Guid? contractorId)
        {
            this.Presenter = new InvoiceWCPresenter();
            ((InvoiceWCPresenter)Presenter).SaveComplete += new EventHandler(InvoiceWorkItem_SaveComplete);
            ((InvoiceWCPresenter)Presenter).InputDrugs = drugs;
            ((InvoiceWCPresenter)Presenter).ContractorId = contractorId;
            this.Presenter.Entity = new InvoiceDocumentWC(Proxy.Instance);

            IView view = new InvoiceWCPanel();
            this.Presenter.View = view;
        }
      
        // Pokazanie pustej faktury
        public InvoiceWCWorkItem(InvoiceDocumentWC invoiceDocument)
        {
            this.Presenter = new InvoiceWCPresenter();
            ((InvoiceWCPresenter)Presenter).SaveComplete += new EventHandler(InvoiceWorkItem_SaveComplete);
            this.Presenter.Entity = invoiceDocument;
            IView view = new InvoiceWCPanel();
            this.Presenter.View = view;
        }

        // Pokazanie istniejącej faktury
        public InvoiceWCWorkItem(InvoiceDocumentWCView invoiceDocumentView)
        {
            this.Presenter = new InvoiceWCPresenter();
            ((InvoiceWCPresenter)Presenter).SaveComplete += new EventHandler(InvoiceWorkItem_SaveComplete);
            // A view object is set as Entity here, so the presenter gets an InvoiceDocumentWCView
            // in place of an InvoiceDocumentWC.
            this.Presenter.Entity = invoiceDocumentView;
            IView view = new InvoiceWCPanel();
            this.Presenter.View = view;
        }
       
    }
}
