/*
 * Creates the panel view and its presenter, then links them by assigning the view to the
 * presenter's View.
 */
using GALBERIX.DorroDex.Entities.Person.UserRoleManagement;

namespace Client
{
    [AllowMultiItems(true)]
    class ProductsMovingAndRemainsWorkItem : WorkItem
    {
        public ProductsMovingAndRemainsWorkItem()
        {
            IView view = new ProductsMovingAndRemainsPanel();
            Presenter = new ProductsMovingAndRemainsPresenter();
            Presenter.View = view;
        }
    }
}
