/*
 * Builds a dosage form journal presenter and gives it a new journal panel as its view when the
 * work item is created.
 */
using GALBERIX.DorroDex.Entities;

         

namespace Client
{
    [AllowMultiItems(false)]
    class DosageFormJournalWorkItem : WorkItem
    {
        public DosageFormJournalWorkItem()
        {
            Presenter = new DosageFormJournalPresenter();

            IView view = new DosageFormJournalPanel();            
            Presenter.View = view;
        }
        
    }
}
