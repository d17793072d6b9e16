/*
 * Builds the all-orders journal work item by pairing a JournalPanel view with an
 * AllOrdersJournalPresenter.
 */
namespace Client
{
    class AllOrdersJournalWorkItem : WorkItem
    {
        public AllOrdersJournalWorkItem()
        {
            IView viewPanel = new JournalPanel();
            Presenter = new AllOrdersJournalPresenter();
            Presenter.View = viewPanel;
        }
    }
}
