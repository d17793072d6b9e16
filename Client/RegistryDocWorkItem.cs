/*
 * Builds a registry document screen by creating its presenter and handing it a registry panel as
 * view.
 */
using GALBERIX.DorroDex.ClientProxy;

namespace Client
{
    class RegistryDocWorkItem : WorkItem
    {
        public RegistryDocWorkItem()
        {
            IView view = new RegistryDocPanel();
            base.Presenter = new RegistryDocPresenter();
            base.Presenter.View = view;
        }
    }
}
