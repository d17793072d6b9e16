/*
 * Builds a work item that pairs a report view panel with a BuhReportsPresenter, giving the
 * presenter its report type before attaching the view.
 */
using GALBERIX.DorroDex.Entities;

namespace Client
{
    internal class BuhReportWorkItem : WorkItem
    {
        public BuhReportWorkItem(int buhType)
        {
            IView view = new ReportViewPanel();
            Presenter = new BuhReportsPresenter();
            ((BuhReportsPresenter)this.Presenter).BuhType = buhType;
            base.Presenter.View = view;
        }
    }
}
