using GALBERIX.DorroDex.Entities.Orders;

namespace Client
{
    /// <summary>
    /// Заявка ЛПУ на закупку ЛС с ее позициями
    /// </summary>
    class OrderWorkItem : WorkItem
    {
        public OrderWorkItem(Order order)
        {
            Presenter = new OrderPresenter();
            Presenter.Entity = order;
            Presenter.View = new OrderPanel();
        }
    }
}
