/*
 * Wires a new arrival list panel to a new arrival list presenter.
 */
using DevExpress.XtraGrid.Views.Grid;

namespace Client
{
  class ArrivalListWorkItem : WorkItem
  {
    public ArrivalListWorkItem()
    {
      IView panel = new ArrivalListPanel();
      Presenter = new ArrivalListPresenter();
      Presenter.View = panel;
    }
  }
}
