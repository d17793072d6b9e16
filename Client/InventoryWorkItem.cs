/*
 * Wraps an inventory document in a presenter and panel pair and passes the presenter's save notice
 * outward. Each constructor builds an InventoryPresenter and hooks its SaveComplete. It then sets
 * the entity (either a new InventoryDocument on the shared Proxy.Instance or an existing
 * InventoryView), and then an InventoryPanel as the view. When the presenter reports a save, the
 * handler re-raises it as SaveCompleted.
 */
using System;
using GALBERIX.DorroDex.Entities.Inventory;
using GALBERIX.DorroDex.ClientProxy;

namespace Client
{
    [AllowMultiItemsAttribute(false)]
    class InventoryWorkItem : WorkItem
    {
        public InventoryWorkItem()
        {
            this.Presenter = new InventoryPresenter();
            ((InventoryPresenter)this.Presenter).SaveComplete += new EventHandler(InventoryWorkItem_SaveComplete);
            this.Presenter.Entity = new InventoryDocument(Proxy.Instance);
            IView panel = new InventoryPanel();
            this.Presenter.View = panel;
        }

        /// <summary>
        /// Opens an existing inventory view rather than a new document; the object is handed to the
        /// presenter as its Entity as is.
        /// </summary>
        public InventoryWorkItem(InventoryView inventoryDocumentView)
        {
            this.Presenter = new InventoryPresenter();
            ((InventoryPresenter)this.Presenter).SaveComplete += new EventHandler(InventoryWorkItem_SaveComplete);
            this.Presenter.Entity = inventoryDocumentView;
            IView panel = new InventoryPanel();
            this.Presenter.View = panel;
        }

        private event EventHandler saveCompleted;
        public event EventHandler SaveCompleted
        {
            add
            {
                // Subscription changes lock on the work item instance, so adds and removes from
                // different threads are serialized.
                lock (this)
                {
                    saveCompleted += value;
                }
            }
            remove
            {
                lock (this)
                {
                    saveCompleted -= value;
                }
            }
        }

        /// <summary>
        /// Listeners get this work item as sender, not the presenter, and null instead of
        /// EventArgs.
        /// </summary>
        void  InventoryWorkItem_SaveComplete(object sender, EventArgs e)
        {
            if (saveCompleted != null)
            {
                saveCompleted(this, null);
            }
        }
    }
}
