/*
 * Pairs a new report view panel with an ONLSPresenter.
 */
using Client.Properties;

namespace Client
{
	class ONLSWorkItem : WorkItem
	{
		public ONLSWorkItem()
		{
			IView view = new ReportViewPanel();
			Presenter = new ONLSPresenter();
			Presenter.View = view;
		}
    }
}
