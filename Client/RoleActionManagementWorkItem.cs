/*
 * Connects a new role action management panel to its presenter; marked AllowMultiItems(false).
 */
namespace Client
{
  [AllowMultiItems(false)]
  class RoleActionManagementWorkItem : WorkItem
  {
    public RoleActionManagementWorkItem()
    {
      IView panel = new RoleActionManagementPanel();
      Presenter = new RoleActionManagementPresenter();
      Presenter.View = panel;
    }
  }

}
