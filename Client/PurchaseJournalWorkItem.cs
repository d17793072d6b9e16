/*
 * Creates a work item that attaches a fresh JournalPanel as the view of a new
 * PurchaseJournalPresenter.
 */
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities;

namespace Client
{
    class PurchaseJournalWorkItem : WorkItem
    {
        public PurchaseJournalWorkItem()
        {
            IView jouranalView = new JournalPanel();
            Presenter = new PurchaseJournalPresenter();
            Presenter.View = jouranalView;
        }
        
    }
}
