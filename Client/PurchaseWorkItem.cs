/*
 * Builds a work item that pairs a new PurchasePresenter with a new PurchasePanel view. The
 * constructors differ only in the entity the presenter gets: a given Purchase, an empty Purchase
 * bound to Proxy.Instance, an empty one preset with a quarter and year, or a PurchaseView. Each
 * constructor assigns the entity before the view.
 */
using GALBERIX.DorroDex.Entities.Documents.Purchase;
using GALBERIX.DorroDex.ClientProxy;


namespace Client
{
    /// <summary>
    /// Типизированный WorkItem для закупки
    /// </summary>
    [AllowMultiItemsAttribute(false)]
    class PurchaseWorkItem : WorkItem
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="purchase">Закупка</param>
        public PurchaseWorkItem(Purchase purchase)
		{
            Presenter = new PurchasePresenter();
            Presenter.Entity = purchase;
            IView view = new PurchasePanel();
            Presenter.View = view;
		}

        public PurchaseWorkItem()
        {
            Presenter = new PurchasePresenter();
            Presenter.Entity = new Purchase(Proxy.Instance);
            IView view = new PurchasePanel();
            Presenter.View = view;
        }

        public PurchaseWorkItem(byte quarter, int year)
        {
            Presenter = new PurchasePresenter();
            // Quarter and year are written through casts to Purchase, because Presenter.Entity is
            // not typed as Purchase.
            Presenter.Entity = new Purchase(Proxy.Instance);
            ((Purchase)Presenter.Entity).Year = year;
            ((Purchase)Presenter.Entity).Quarter = quarter;
            IView view = new PurchasePanel();
            Presenter.View = view;
        }

        public PurchaseWorkItem(PurchaseView PurchaseView)
        {
            Presenter = new PurchasePresenter();
            // The PurchaseView is handed to the presenter as it is; nothing here converts it to a
            // Purchase.
            Presenter.Entity = PurchaseView;
            IView view = new PurchasePanel();
            Presenter.View = view;
        }
    }
}
