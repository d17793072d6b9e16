/*
 * Builds the packing-name journal screen, attaching a new PackingNameJournalPanel as the view of a
 * new presenter.
 */
using GALBERIX.DorroDex.Entities.Drug;

namespace Client
{
    [AllowMultiItems(false)]
    class PackingNameJournalWorkItem : WorkItem
    {
        public PackingNameJournalWorkItem()
        {
            Presenter = new PackingNameJournalPresenter();
            IView v = new PackingNameJournalPanel();
            Presenter.View = v;
        }
    }
}
