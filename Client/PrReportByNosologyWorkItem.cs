namespace Client
{
    /// <summary>
    /// Рабочий элемент отчета о количестве рецептов по нозологиям
    /// </summary>
    class PrReportByNosologyWorkItem : WorkItem
    {
        public PrReportByNosologyWorkItem()
        {
            IView view = new ReportViewPanel();
            Presenter = new PrReportByNosologyPresenter();
            Presenter.View = view;
        }
    }
}
