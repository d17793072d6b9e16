/*
 * Opens a purchase editor by pairing a TmpPurchasePresenter with a TmpPurchaseView, either empty,
 * with a preset budget, or for an existing purchase.
 */
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Directories.Framework;

namespace Client
{
    public class TmpPurchaseWorkItem : WorkItem
    {
        public TmpPurchaseWorkItem()
        {
            this.Presenter = new TmpPurchasePresenter();
            this.Presenter.View = new TmpPurchaseView();
        }
        public TmpPurchaseWorkItem(byte? budget)
        {
            this.Presenter = new TmpPurchasePresenter();
            ((TmpPurchasePresenter)Presenter).Budget = budget;
            this.Presenter.View = new TmpPurchaseView();
        }
        public TmpPurchaseWorkItem(GALBERIX.DorroDex.Entities.Documents.Purchase.PurchaseView purchaseView)
        {
            this.Presenter = new TmpPurchasePresenter();
            // The existing purchase is expanded to its full entity and marked Saved before the
            // view is attached.
            Presenter.Entity = purchaseView.GetExtendEntity();
            Presenter.Entity.Saved = true;
            this.Presenter.View = new TmpPurchaseView();
        }
    }
}
