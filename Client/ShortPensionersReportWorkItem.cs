/*
 * Builds a work item that connects a report view panel to the short pensioners report presenter.
 */
namespace Client
{
    class ShortPensionersReportWorkItem : WorkItem
    {
        public ShortPensionersReportWorkItem()
        {
            var view = (IView)new ReportViewPanel();
            Presenter = new ShortPensionersReportPresenter();
            // Presenter must be assigned first, because the view is set on that instance.
            Presenter.View = view;
        }
    }
}
