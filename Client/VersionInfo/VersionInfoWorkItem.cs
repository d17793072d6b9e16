
/*
 * Opens a VersionInfoPanel driven by VersionInfoPresenter, with the view attached last.
 */
namespace Client.VersionInfo
{
    [AllowMultiItems(false)]
    class VersionInfoWorkItem : WorkItem
    {
        public VersionInfoWorkItem()
        {
            Presenter = new VersionInfoPresenter();
            IView view = new VersionInfoPanel();
            Presenter.View = view;
        }
    }
}
