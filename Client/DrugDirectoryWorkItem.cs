/*
 * Builds a work item that pairs a new DrugDirectoryPresenter with a DrugDirectoryPanel as its
 * view. The parameterless constructor passes false to the panel, while the other forwards the
 * caller's loadGlobalNameLookUp.
 */
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.ClientProxy;

namespace Client
{
    class DrugDirectoryWorkItem : WorkItem 
    {
       public DrugDirectoryWorkItem() 
        {
           Presenter = new DrugDirectoryPresenter();
            IView view = new DrugDirectoryPanel(false);
            Presenter.View = view;
        }

        public DrugDirectoryWorkItem(bool loadGlobalNameLookUp)
        {
            Presenter = new DrugDirectoryPresenter();
            IView view = new DrugDirectoryPanel(loadGlobalNameLookUp);
            Presenter.View = view;
        }
    }
}
