/*
 * Creates an order template presenter for the given half-year, year and budget and attaches a new
 * panel as its view.
 */
using GALBERIX.DorroDex.Entities;

namespace Client
{
  class OrderTemplateWorkItem : WorkItem
  {
    public OrderTemplateWorkItem(byte halfYear, short year, GALBERIX.DorroDex.Entities.Prescriptions.Budget budget)
    {
  	  IView view = new OrderTemplatePanel();

      Presenter = new OrderTemplatePresenter(halfYear, year, budget);
      Presenter.View = view;
    }
  }
}
