using Client;
namespace Client {
    /// <summary>
    /// Рабочий потк "Список льготников"
    /// </summary>
    class PensionersReportWorkItem : WorkItem {
        public PensionersReportWorkItem() {
            ReportViewPanel reportViewPanel = new ReportViewPanel();
            
            // The view is assigned after the presenter exists, so the presenter's view-set logic
            // runs once the presenter is fully constructed.
            base.Presenter = new PensionersReportPresenter();

            // Set the presenter's view
            base.Presenter.View = reportViewPanel;
        }
    }
}
