/*
 * Creates the benefit category journal presenter and panel and connects them; the work item is
 * marked AllowMultiItems(false).
 */
using GALBERIX.DorroDex.Entities.ConstRefs;

namespace Client
{
  [AllowMultiItems(false)]
  class BenefitCategoryJournalWorkItem : WorkItem
  {
    public BenefitCategoryJournalWorkItem()
    {
      Presenter = new BenefitCategoryJournalPresenter();
      IView panel = new BenefitCategoryJournalPanel();
      Presenter.View = panel;
    }
  }
}
