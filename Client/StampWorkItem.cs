namespace Client
{
    /// <summary>
    /// Штамп организации на печатных рецептах: свой текст или автоматический (из реквизитов
    /// организации пользователя).
    /// </summary>
    [AllowMultiItems(false)]
    public class StampWorkItem : WorkItem
    {
        public StampWorkItem()
        {
            IView view = new StampPanel();
            Presenter = new StampPresenter();
            Presenter.View = view;
        }
    }
}
