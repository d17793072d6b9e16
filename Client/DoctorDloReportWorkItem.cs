namespace Client
{
    /// <summary>
    /// Отчет «Справочник врачей и фельдшеров» (DoctorDloReportPresenter)
    /// </summary>
    [AllowMultiItems(false)]
    class DoctorDloReportWorkItem : WorkItem
    {
        public DoctorDloReportWorkItem()
        {
            IView view = new ReportViewPanel();
            Presenter = new DoctorDloReportPresenter();
            Presenter.View = view;
        }
    }
}
