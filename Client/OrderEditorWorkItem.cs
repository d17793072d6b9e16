/*
 * Pairs a new order editor panel with a presenter, giving the presenter the supplied order, if
 * any, before attaching the view.
 */
using GALBERIX.DorroDex.Entities.Orders;

namespace Client
{
    class OrderEditorWorkItem:WorkItem
    {

        public OrderEditorWorkItem(Order order)
            : base()
        {
            IView view = new OrderEditorPanel();
            this.Presenter = new OrderEditorPresenter();
            if( order != null )
                this.Presenter.Entity = order;
            this.Presenter.View = view;            
        }


    }
}
