/*
 * Work item that pairs a new JournalPanel view with a DoctorJournalPresenter when it is
 * constructed.
 */
using GALBERIX.DorroDex.Entities.Directories.Framework;

namespace Client
{
    public class DoctorJournalWorkItem : WorkItem
    {
        public DoctorJournalWorkItem()
        {
            IView view = new JournalPanel();
            this.Presenter = new DoctorJournalPresenter();
            Presenter.View = view;
        }
    }
}
