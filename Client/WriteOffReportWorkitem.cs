/*
 * Builds the write-off report work item, a ReportViewPanel with a WriteOffReportPresenter given
 * the entity and reason before the view is attached.
 */
using GALBERIX.DorroDex.Entities;

namespace Client
{
    class WriteOffReportWorkitem : WorkItem
    {
       public WriteOffReportWorkitem(Entity entity, byte reason)
        {
            IView viewPanel = new ReportViewPanel();

            Presenter = new WriteOffReportPresenter();
            Presenter.Entity = entity;
            ((WriteOffReportPresenter)Presenter).Reason = reason;
            Presenter.View = viewPanel;
        }
    }
}
