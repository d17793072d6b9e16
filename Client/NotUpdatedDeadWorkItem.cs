/*
 * Builds a work item that shows a JournalPanel driven by a NotUpdatedDeadPresenter.
 */
using GALBERIX.DorroDex.Entities;

namespace Client
{
    class NotUpdatedDeadWorkItem : WorkItem
    {
        public NotUpdatedDeadWorkItem()
        {
            IView viewPanel = new JournalPanel();

            Presenter = new NotUpdatedDeadPresenter();
            Presenter.View = viewPanel;
        }
    }
}
