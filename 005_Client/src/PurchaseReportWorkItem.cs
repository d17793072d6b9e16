using GALBERIX.DorroDex.Entities.Documents.Purchase;

namespace Client
{
    /// <summary>
    /// Печатная форма закупки; открывается из карточки закупки
    /// </summary>
    [AllowMultiItems(false)]
    class PurchaseReportWorkItem : WorkItem
    {
        public PurchaseReportWorkItem(Purchase purchase)
        {
            IView view = new ReportViewPanel();
            Presenter = new PurchaseReportPresenter();
            Presenter.Entity = purchase;
            Presenter.View = view;
        }
    }
}
