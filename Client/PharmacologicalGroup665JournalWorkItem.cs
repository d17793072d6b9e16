/*
 * Builds the single-instance pharmacological group 665 journal by creating its presenter and
 * panel, then assigning the panel as the view.
 */
namespace Client
{
    [AllowMultiItems(false)]
    class PharmacologicalGroup665JournalWorkItem : WorkItem     
    {
        public PharmacologicalGroup665JournalWorkItem()
            : base()
        {
            Presenter = new PharmacologicalGroup665JournalPresenter();
            IView view = new PharmacologicalGroup665JournalPanel();
            Presenter.View = view;
        }
    }
}
