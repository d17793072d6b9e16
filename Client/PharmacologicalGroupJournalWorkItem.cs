/*
 * Opens the pharmacological group journal by pairing a PharmacologicalGroupJournalPresenter with a
 * PharmacologicalGroupJournalPanel, under AllowMultiItemsAttribute(false). The presenter is
 * created first and then receives the view.
 */
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.Directories.Framework;

namespace Client
{
    [AllowMultiItemsAttribute(false)]
    class PharmacologicalGroupJournalWorkItem : WorkItem
    {
        public PharmacologicalGroupJournalWorkItem()
        {
            this.Presenter = new PharmacologicalGroupJournalPresenter();
            IView view = new PharmacologicalGroupJournalPanel();
            Presenter.View = view;
        }
    }
}
