/*
 * Builds the disease directory screen by creating its presenter and panel and making the panel the
 * presenter's view.
 */
using GALBERIX.DorroDex.Entities.Drug;

namespace Client
{
    [AllowMultiItems(false)]
    class DiseaseDirectoryWorkItem:WorkItem
    {
        public DiseaseDirectoryWorkItem()
        {
            Presenter = new DiseaseDirectoryPresenter();
            IView v = new DiseaseDirectoryPanel();
            Presenter.View = v;
        }
    }
}
