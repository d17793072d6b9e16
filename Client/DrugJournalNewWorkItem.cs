namespace Client
{
    /// <summary>
    /// Журнал остатков ЛС, из которого склад или аптека выбирает остатки и создаёт накладные
    /// перемещения, возврата и списания.
    /// </summary>
    [AllowMultiItems(false)]
    class DrugJournalNewWorkItem : WorkItem
    {
        public DrugJournalNewWorkItem()
        {
            IView view = new DrugJournalPanel();
            Presenter = new DrugJournalPresenterNew();
            Presenter.View = view;
        }
    }
}
