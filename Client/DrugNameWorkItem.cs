/*
 * Pairs a DrugNamePresenter with a new DrugNamePanel for one drug name: one constructor creates a
 * fresh DrugName with Saved false and passes the isMnn flag, the other wraps a given DrugName with
 * Saved true.
 */
namespace Client
{
    using GALBERIX.DorroDex.Entities.Drug.Directory;

    internal class DrugNameWorkItem : WorkItem
    {
        public DrugNameWorkItem(bool isMnn)
        {
            Presenter = new DrugNamePresenter();
            ((DrugNamePresenter)Presenter).IsMnn = isMnn;
            Presenter.Entity = new DrugName(GALBERIX.DorroDex.ClientProxy.Proxy.Instance);
            Presenter.Entity.Saved = false;
            Presenter.View = new DrugNamePanel();
        }

        public DrugNameWorkItem(DrugName drugName)
        {
            Presenter = new DrugNamePresenter();
            Presenter.Entity = drugName;
            Presenter.Entity.Saved = true;
            Presenter.View = new DrugNamePanel();
        }
    }
}
