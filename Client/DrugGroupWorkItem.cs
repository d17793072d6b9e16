/*
 * Defines the work items for the drug group directory and for a single MNN group; each creates its
 * presenter, assigns any entity, and then attaches a new panel as the view. Both classes carry
 * AllowMultiItemsAttribute(false).
 */
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Orders;
using GALBERIX.DorroDex.ClientProxy;

namespace Client
{
    [AllowMultiItemsAttribute(false)]
    internal class DrugGroupDirectoryWorkItem : WorkItem
    {
        public DrugGroupDirectoryWorkItem()
        {
            base.Presenter = new DrugGroupDirectoryPresenter();
            IView view = new DrugGroupDirectoryPanel();
            base.Presenter.View = view;
        }

    }

    [AllowMultiItemsAttribute(false)]
    internal class MnnGroupWorkItem : WorkItem
    {
        public MnnGroupWorkItem(DrugGroup drug)
        {
            base.Presenter = new MnnGroupPresenter();
            // The supplied group is assigned as the presenter's entity before the view is
            // attached.
            base.Presenter.Entity = drug;
            IView view = new MnnGroupPanel();
            base.Presenter.View = view;
        }

        public MnnGroupWorkItem()
        {
            base.Presenter = new MnnGroupPresenter();
            // With no group supplied, a new DrugGroup bound to the shared proxy instance becomes
            // the entity, so the presenter still receives an entity before its view.
            base.Presenter.Entity = new DrugGroup(Proxy.Instance);
            IView view = new MnnGroupPanel();
            base.Presenter.View = view;
        }
    }
}
