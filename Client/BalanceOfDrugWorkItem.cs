/*
 * Builds the balance-of-drug screen by pairing a new BalanceOfDrugPresenter with a
 * BalanceOfDrugPanel view.
 */
using GALBERIX.DorroDex.Entities;

namespace Client
{
    class BalanceOfDrugWorkItem : WorkItem
    {
        public BalanceOfDrugWorkItem()
        {
            this.Presenter = new BalanceOfDrugPresenter();
            IView view = new BalanceOfDrugPanel();
            Presenter.View = view;
        }

    }
}
