/*
 * Builds a work item that shows a ReportViewPanel driven by a WriteOutPrMonitoringPresenter.
 * Unlike the purchase work item, it creates the view before the presenter and assigns no entity.
 */
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities.ConstRefs;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Warehouse;

namespace Client
{
    class WriteOutPrMonitoringWorkItem : WorkItem
    {
        public WriteOutPrMonitoringWorkItem()
        {
            IView view = new ReportViewPanel();
            Presenter = new WriteOutPrMonitoringPresenter();
            Presenter.View = view;
        }
    }
}
