
/*
 * Builds a work item that creates a file update panel and assigns it as the view of a new
 * presenter.
 */
namespace Client
{
    [AllowMultiItemsAttribute(false)]
    class FileUpdateWorkItem : WorkItem
    {
        public FileUpdateWorkItem()
        {
            IView view = new FileUpdatePanel();
            this.Presenter = new FileUpdatePresenter();
            this.Presenter.View = view;
        }
    }
}
