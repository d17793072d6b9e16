/*
 * Opens the surplus invoice editor for a new document, one created from inventory results, an
 * existing document, or a document view row. Each constructor creates an InvoiceSurplusPresenter,
 * assigns Entity and then the panel as View. Only the inventory constructor subscribes to the
 * presenter's SaveComplete and DeleteComplete. So SaveCompleted and DeleteCompleted on this work
 * item fire only for work items built that way.
 */
using System;
using System.Collections.Generic;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities.Documents;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Inventory;

namespace Client
{
    [AllowMultiItems(false)]
    class InvoiceSurplusWorkItem : WorkItem
    {
        public InvoiceSurplusWorkItem()
        {
            base.Presenter = new InvoiceSurplusPresenter();
            base.Presenter.Entity = new InvoiceDocumentSurplus(Proxy.Instance);
            IView view = new InvoiceSurplusPanel();
            base.Presenter.View = view;
        }

        public event EventHandler SaveCompleted;
        private void InvoiceWorkItem_SaveComplete(object sender, EventArgs e)
        {
            if (SaveCompleted != null)
            {
                SaveCompleted.Invoke(this, null);
            }
        }

        public event EventHandler DeleteCompleted;
        private void InvoiceWorkItem_DeleteComplete(object sender, EventArgs e)
        {
            if (DeleteCompleted != null)
            {
                DeleteCompleted.Invoke(this, null);
            }
        }

        /// <summary>
        /// The new document takes the inventory document's Id and Budget, linking the surplus to
        /// that inventory. A null inventoryDocument throws on reading Id. The positions reach the
        /// presenter as InputPositions before the view is assigned.
        /// </summary>
        public InvoiceSurplusWorkItem(List<InventoryPosition> positions, InventoryDocument inventoryDocument)
        {
            base.Presenter = new InvoiceSurplusPresenter();
            base.Presenter.Entity = new InvoiceDocumentSurplus(Proxy.Instance);
            ((InvoiceDocumentSurplus)base.Presenter.Entity).InventoryId = inventoryDocument.Id;
            ((InvoiceDocumentSurplus)base.Presenter.Entity).Budget = inventoryDocument.Budget;
            ((InvoiceSurplusPresenter)base.Presenter).SaveComplete += new EventHandler(InvoiceWorkItem_SaveComplete);
            ((InvoiceSurplusPresenter)base.Presenter).DeleteComplete += new EventHandler(InvoiceWorkItem_DeleteComplete);
            ((InvoiceSurplusPresenter)base.Presenter).InputPositions = positions;
            IView view = new InvoiceSurplusPanel();
            base.Presenter.View = view;
        }

        public InvoiceSurplusWorkItem(InvoiceDocumentSurplus document)
        {
            base.Presenter = new InvoiceSurplusPresenter();
            base.Presenter.Entity = document;
            IView view = new InvoiceSurplusPanel();
            base.Presenter.View = view;
        }

        public InvoiceSurplusWorkItem(InvoiceDocumentSurplusView documentView)
        {
            base.Presenter = new InvoiceSurplusPresenter();
            // The view row is passed through as the entity unchanged.
            base.Presenter.Entity = documentView;
            IView view = new InvoiceSurplusPanel();
            base.Presenter.View = view;
        }
    }
}
