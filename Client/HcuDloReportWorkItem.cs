/*
 * Builds a work item that pairs a new ReportViewPanel with an HcuDloPresenter, attaching the view
 * to the presenter.
 */
namespace Client
{
    [AllowMultiItemsAttribute(false)]
    class HcuDloReportWorkItem : WorkItem
    {
        public HcuDloReportWorkItem()
        {
            IView view = new ReportViewPanel();
            Presenter = new HcuDloPresenter();
            // Доавл6ение робочий айтему представления
            this.Presenter.View = view;
        }
    }
}
