/*
 * Wraps a drug directory record in a work item by pairing a new presenter with a new panel view.
 * All three constructors take the same steps, assigning the entity before the view, and differ
 * only in the entity's source.
 */
using System.Windows.Forms;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Drug.Directory;

namespace Client
{
    [AllowMultiItems(false)]
    class DrugWorkItem : WorkItem
    {
        #region Construction

        /// <summary>
        /// 药品目录信息
        /// </summary>
        public DrugWorkItem(DrugDirectory drug) 
        {
            this.Presenter = new DrugPresenter();
            this.Presenter.Entity = drug;
            IView view = new DrugPanel();
            this.Presenter.View = view;
            
        }
  

        /// <summary>
        /// 药品目录信息
        /// </summary>
        public DrugWorkItem()
        {
            this.Presenter = new DrugPresenter();
            // With no record supplied, an empty directory entity is created around the shared
            // proxy instance.
            this.Presenter.Entity = new DrugDirectory(Proxy.Instance);
            IView view = new DrugPanel();
            this.Presenter.View = view;
        }

        /// <summary>
        /// 药品目录视图信息
        /// </summary>
        public DrugWorkItem(DrugView drugView)
        {
            this.Presenter = new DrugPresenter();
            // The entity here is a view object rather than a directory, so the presenter's Entity
            // property accepts both types.
            this.Presenter.Entity = drugView;
            IView view = new DrugPanel();
            this.Presenter.View = view;
        }
        #endregion
    }
}
