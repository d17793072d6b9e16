
/*
 * Pairs PrReportByCatPresenter with a generic ReportViewPanel.
 */
namespace Client
{
    class PrReportByCatWorkItem: WorkItem
    {
        public PrReportByCatWorkItem()
        {
            IView view = new ReportViewPanel();
            Presenter = new PrReportByCatPresenter();
            Presenter.View = view;
        }
    }
}
