namespace Client
{
    /// <summary>
    /// Журнал ошибок (клиентской активности) в панели журнала.
    /// </summary>
    [AllowMultiItems(false)]
    class ErrorJournalWorkItem : WorkItem
    {
        public ErrorJournalWorkItem()
        {
            IView viewPanel = new JournalPanel();
            Presenter = new ErrorJournalPresenter();
            Presenter.View = viewPanel;
        }
    }
}
