/*
 * Pairs a new products-moving report panel with its presenter, creating the presenter before
 * assigning its View.
 */
namespace Client
{
    class ProductsMovingReportWorkItem : WorkItem
    {
        public ProductsMovingReportWorkItem()
            : base()
        {
            IView typedView = new ProductsMovingReportPanel();
            base.Presenter = new ProductsMovingReportPresenter();
            base.Presenter.View = typedView;
        }
    }
}
