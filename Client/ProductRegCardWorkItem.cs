namespace Client
{
    /// <summary>
    /// Карточка товара: ProductRegCardPresenter со своей панелью.
    /// </summary>
    class ProductRegCardWorkItem : WorkItem
    {
        public ProductRegCardWorkItem()
        {
            Presenter = new ProductRegCardPresenter();
            Presenter.View = new ProductRegCardPanel();
        }
    }
}
