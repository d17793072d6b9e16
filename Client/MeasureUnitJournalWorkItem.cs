/*
 * Builds the single-instance measure unit journal by creating its presenter and panel and
 * attaching the panel as the view.
 */
namespace Client
{
    [AllowMultiItems(false)]
    class MeasureUnitJournalWorkItem: WorkItem
    {
        public MeasureUnitJournalWorkItem()
            : base()
        {
            Presenter = new MeasureUnitJournalPresenter();
            IView view = new MeasureUnitJournalPanel();
            Presenter.View = view;
        }
    }
}
