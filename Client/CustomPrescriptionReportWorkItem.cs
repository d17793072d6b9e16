/*
 * Creates the prescription report view with its parameters panel and hands it to a new presenter.
 */
using Client;

namespace Client
{
    [AllowMultiItemsAttribute(true)]
	class CustomPrescriptionReportWorkItem : WorkItem
    {
        public CustomPrescriptionReportWorkItem()
        {
            IView view = new CustomPrescriptionsReportPanel(new PrescriptionParametersPanel());
            Presenter = new CustomPrescriptionReportPresenter();
            // This must follow the presenter's creation, since the view is set through Presenter.
            Presenter.View = view; 
        }
    }
}
