/*
 * Attaches a DisabledReportPresenter to a new ReportViewPanel, setting the view only once the
 * presenter exists.
 */
using Client;

namespace Client
{
    class DisabledReportWorkItem : WorkItem
    {
        public DisabledReportWorkItem()
        {
            IView view = new ReportViewPanel();
            Presenter = new DisabledReportPresenter();
            Presenter.View = view;
        }
    }
}
