/*
 * Builds a work item whose new EmployeeToRolePresenter gets a new EmployeeToRoleEditor as its
 * view.
 */
namespace Client
{
    class EmployeeToRoleWorkItem : WorkItem
    {
        public EmployeeToRoleWorkItem()
        {
            IView view = new EmployeeToRoleEditor();
            Presenter = new EmployeeToRolePresenter();
            Presenter.View = view;
        }
    }
}
