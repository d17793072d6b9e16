/*
 * Opens a role editor by pairing a new panel and presenter, handing the presenter the role before
 * its view.
 */
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.Person.UserRoleManagement;

namespace Client
{
    class RoleEditorWorkItem : WorkItem
    {
        public RoleEditorWorkItem(Role role)
        {
            IView view = new RoleEditorPanel();
            Presenter= new RoleEditorPresenter();
            Presenter.Entity = role;
            Presenter.View = view;

        }
    }
}
