/*
 * Builds the drug journal work item, marked AllowMultiItems(false), by pairing a JournalPanel view
 * with a DrugJournalPresenter and attaching the view last.
 */
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities;

namespace Client
{
    [AllowMultiItems(false)]
    class DrugJournalWorkItem : WorkItem
    {
        public DrugJournalWorkItem()
        {
            IView viewPanel = new JournalPanel();

            Presenter = new DrugJournalPresenter();
            Presenter.View = viewPanel;
        }
    }
}
