/*
 * Wires a custom remains report: the panel is constructed with a new RemainsParametersPanel, then
 * given to a CustomRemainsReportPresenter.
 */
namespace Client
{
    [AllowMultiItemsAttribute(true)]
    class CustomRemainsReportWorkItem : WorkItem
    {
        public CustomRemainsReportWorkItem()
        {
            IView view = new CustomRemainsReportPanel(new RemainsParametersPanel());
            this.Presenter = new CustomRemainsReportPresenter();
            this.Presenter.View = view;
        }

    }
}
