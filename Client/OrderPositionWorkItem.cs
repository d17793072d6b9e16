namespace Client
{
    /// <summary>
    /// Поиск позиций заявок ЛПУ на закупку ЛС
    /// </summary>
    class OrderPositionWorkItem : WorkItem
    {
        public OrderPositionWorkItem()
        {
            Presenter = new OrderPositionPresenter();
            Presenter.View = new OrderPositionPanel();
        }
    }
}
