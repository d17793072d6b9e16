namespace Client
{
    /// <summary>
    /// Журнал пользователей (учетных записей) в панели журнала.
    /// </summary>
    [AllowMultiItems(false)]
    class UserRoleManagementWorkItem : WorkItem
    {
        public UserRoleManagementWorkItem()
        {
            IView viewPanel = new JournalPanel();
            Presenter = new UserRoleManagementPresenter();
            Presenter.View = viewPanel;
        }
    }
}
