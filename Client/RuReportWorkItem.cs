/*
 * Pairs a ReportViewPanel with a RuReportPresenter as one work item.
 */
using Client;

namespace Client
{
    /// <summary>
    /// Отчет заявка в МТР
    /// </summary>
    public class RuReportWorkItem : WorkItem
    {
        public RuReportWorkItem()
        {
            IView view = new ReportViewPanel();
            Presenter = new RuReportPresenter();
            Presenter.View = view;
        }
    }
}
