/*
 * Pairs a new prescription journal panel, as the view, with a new not-imported journal presenter
 * when the work item is built.
 */
namespace Client
{
    public class NotImportedPrescriptionJournalWorkItem : WorkItem
    {
        public NotImportedPrescriptionJournalWorkItem()
        {
            IView view = new PrescriptionJournalPanel();
            this.Presenter = new NotImportedPrescriptionJournalPresenter();
            Presenter.View = view;
        }
    }
}
