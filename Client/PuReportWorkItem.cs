namespace Client
{
    /// <summary>
    /// Отчет 0-39 ПУ: рецепты врача за период
    /// </summary>
    public class PuReportWorkItem : WorkItem
    {
        public PuReportWorkItem()
        {
            IView view = new ReportViewPanel();
            Presenter = new PuReportPresenter();
            Presenter.View = view;
        }
    }
}
