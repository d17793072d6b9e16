/*
 * Creates a work item marked AllowMultiItems(false) that attaches a fresh JournalPanel as the view
 * of a new OrganizationJournalPresenter.
 */
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.ClientProxy;

namespace Client
{
    [AllowMultiItems(false)]
    class OrganizationJournalWorkItem : WorkItem
    {
        public OrganizationJournalWorkItem()
        {
            IView jouranalView = new JournalPanel();
            Presenter = new OrganizationJournalPresenter();
            Presenter.View = jouranalView;
        }   
    }
}
