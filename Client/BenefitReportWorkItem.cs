/*
 * Builds a report view panel and hands it to a new benefit report presenter as its view.
 */
namespace Client
{
    /// <summary>
    /// Рабочий элемент списка льготников
    /// </summary>
    class BenefitReportWorkItem : WorkItem
    {
        public BenefitReportWorkItem()
        {
            IView view = new ReportViewPanel();
            Presenter = new BenefitReportPresenter();
            Presenter.View = view;
        }
    }
}
