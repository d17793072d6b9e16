/*
 * Opens the purchase type journal by pairing a PurchaseTypeJournalPresenter with a
 * PurchaseTypeJournalPanel, under AllowMultiItemsAttribute(false). The view is attached after the
 * presenter exists.
 */
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.Directories.Framework;

namespace Client
{
    [AllowMultiItemsAttribute(false)]
    class PurchaseTypeJournalWorkItem : WorkItem
    {
        public PurchaseTypeJournalWorkItem()
        {
            this.Presenter = new PurchaseTypeJournalPresenter();
            IView view = new PurchaseTypeJournalPanel();
            Presenter.View = view;
        }
    }
}
