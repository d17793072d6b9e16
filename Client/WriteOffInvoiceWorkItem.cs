/*
 * Builds write-off invoice editors from several starting points and passes the presenter's
 * completion events outward. Every constructor creates a WriteOffInvoicePresenter and hooks its
 * SaveComplete. It may pass extra inputs (drugs, an inventory id, a locked reason), then sets the
 * entity and finally a WriteOffInvoicePanel as the view. The two handlers re-raise presenter
 * events as SaveCompleted and DeleteCompleted, with the work item as sender and null arguments.
 */
using System;
using System.Collections.Generic;
using GALBERIX.DorroDex.Entities.Documents.WriteOff;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.ClientProxy;

namespace Client
{
    [AllowMultiItemsAttribute(false)]
    class WriteOffInvoiceWorkItem : WorkItem
    {
        public WriteOffInvoiceWorkItem()
        {
            this.Presenter = new WriteOffInvoicePresenter();
            ((WriteOffInvoicePresenter)this.Presenter).SaveComplete += new EventHandler(WriteOffInvoiceWorkItem_SaveComplete);
            this.Presenter.Entity = new WriteOffInvoice(Proxy.Instance);
            IView panel = new WriteOffInvoicePanel();
            this.Presenter.View = panel;
        }

        void WriteOffInvoiceWorkItem_SaveComplete(object sender, EventArgs e)
        {
            if (saveCompleted != null)
            {
                saveCompleted(this, null);
            }
        }

        /// <summary>
        /// Only reached for items made with the drugs-and-inventoryId constructor, the only one
        /// that hooks the presenter's DeleteComplete; for all other items DeleteCompleted never
        /// fires.
        /// </summary>
        void WriteOffInvoiceWorkItem_DeleteComplete(object sender, EventArgs e)
        {
            if (deleteCompleted != null)
            {
                deleteCompleted(this, null);
            }
        }

        /// <summary>
        /// Backing field for DeleteCompleted; add and remove lock on the instance, like
        /// SaveCompleted.
        /// </summary>
        private event EventHandler deleteCompleted;
        public event EventHandler DeleteCompleted
        {
            add
            {
                lock (this)
                {
                    deleteCompleted += value;
                }
            }
            remove
            {
                lock (this)
                {
                    deleteCompleted -= value;
                }
            }
        }

        /// <summary>
        /// Starts a new invoice and hands the given drug list to the presenter as InputDrugs.
        /// </summary>
        public WriteOffInvoiceWorkItem(List<WarehouseDrugs> drugs)
        {
            this.Presenter = new WriteOffInvoicePresenter();
            ((WriteOffInvoicePresenter)this.Presenter).SaveComplete += new EventHandler(WriteOffInvoiceWorkItem_SaveComplete);
            ((WriteOffInvoicePresenter)this.Presenter).InputDrugs = drugs;
            this.Presenter.Entity = new WriteOffInvoice(Proxy.Instance);
            IView panel = new WriteOffInvoicePanel();
            this.Presenter.View = panel;
        }

        /// <summary>
        /// Like the drugs-only constructor, but also passes the inventory id and is the only
        /// constructor that hooks DeleteComplete. With an int argument such as 5, overload
        /// resolution picks this constructor over the byte one.
        /// </summary>
        public WriteOffInvoiceWorkItem(List<WarehouseDrugs> drugs, int inventoryId)
        {
            this.Presenter = new WriteOffInvoicePresenter();
            ((WriteOffInvoicePresenter)this.Presenter).SaveComplete += new EventHandler(WriteOffInvoiceWorkItem_SaveComplete);
            ((WriteOffInvoicePresenter)this.Presenter).DeleteComplete += new EventHandler(WriteOffInvoiceWorkItem_DeleteComplete);
            ((WriteOffInvoicePresenter)this.Presenter).InputDrugs = drugs;
            ((WriteOffInvoicePresenter)this.Presenter).InventoryId = inventoryId;
            this.Presenter.Entity = new WriteOffInvoice(Proxy.Instance);
            IView panel = new WriteOffInvoicePanel();
            this.Presenter.View = panel;
        }

        /// <summary>
        /// Fixes the write-off reason: the presenter is told the reason can't be edited, and the id
        /// is written onto the new invoice. A caller must pass a byte-typed value, for example
        /// (byte)2, to reach this overload rather than the inventoryId one.
        /// </summary>
        public WriteOffInvoiceWorkItem(List<WarehouseDrugs> drugs, byte reason)
        {
            this.Presenter = new WriteOffInvoicePresenter();
            ((WriteOffInvoicePresenter)this.Presenter).SaveComplete += new EventHandler(WriteOffInvoiceWorkItem_SaveComplete);
            ((WriteOffInvoicePresenter)this.Presenter).InputDrugs = drugs;
            ((WriteOffInvoicePresenter)this.Presenter).CanEditReason = false;
            // The entity must exist before WriteOffReasonId can be set on it through the cast on
            // the next line.
            this.Presenter.Entity = new WriteOffInvoice(Proxy.Instance);
            ((WriteOffInvoice)this.Presenter.Entity).WriteOffReasonId=reason;
            IView panel = new WriteOffInvoicePanel();
            this.Presenter.View = panel;
        }

        /// <summary>
        /// Backing field for SaveCompleted, raised by WriteOffInvoiceWorkItem_SaveComplete.
        /// </summary>
        private event EventHandler saveCompleted;

        public event EventHandler SaveCompleted
        {
            add
            {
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
        /// Edits a given invoice object instead of creating one on Proxy.Instance; no drugs or
        /// reason are passed to the presenter.
        /// </summary>
        public WriteOffInvoiceWorkItem(WriteOffInvoice writeOffInvoice)
        {
            this.Presenter = new WriteOffInvoicePresenter();
            ((WriteOffInvoicePresenter)this.Presenter).SaveComplete += new EventHandler(WriteOffInvoiceWorkItem_SaveComplete);
            this.Presenter.Entity = writeOffInvoice;
            IView panel = new WriteOffInvoicePanel();
            this.Presenter.View = panel;
        }

        /// <summary>
        /// Opens an existing invoice view; the view object itself becomes the presenter's Entity.
        /// </summary>
        public WriteOffInvoiceWorkItem(WriteOffInvoiceView writeOffInvoiceView)
        {
            this.Presenter = new WriteOffInvoicePresenter();
            ((WriteOffInvoicePresenter)this.Presenter).SaveComplete += new EventHandler(WriteOffInvoiceWorkItem_SaveComplete);
            this.Presenter.Entity = writeOffInvoiceView;
            IView panel = new WriteOffInvoicePanel();
            this.Presenter.View = panel;
        }
    }
}
