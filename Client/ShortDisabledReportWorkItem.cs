/*
 * Builds a work item that pairs a report view panel with a ShortDisabledReportPresenter, creating
 * the presenter before attaching the view.
 */
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.Directories.Framework;

namespace Client
{
    internal class ShortDisabledReportWorkItem: WorkItem
    {
        public ShortDisabledReportWorkItem()
        {
            IView view = new ReportViewPanel();
            Presenter = new ShortDisabledReportPresenter();
            base.Presenter.View = view;
        }
    }
}
