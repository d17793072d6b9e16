/*
 * Builds the benefit journal work item by pairing a journal panel view with its presenter.
 */
namespace Client
{
    public class BenefitJournalWorkItem : WorkItem
    {
        public BenefitJournalWorkItem()
            : base()
        {
            IView view = new JournalPanel();
            this.Presenter = new BenefitJournalPresenter();
            Presenter.View = view;
        }
    }
}
