/*
 * Builds a work item for the Torg-12 report: each constructor creates a ReportViewPanel and a
 * Torg12ReportPresenter, copies its arguments onto the presenter, and attaches the view last. The
 * constructors differ only in which inputs they pass: an entity with optional surplus, invoice and
 * big-card flags, or a list of warehouse drugs.
 */
using System.Collections.Generic;
using GALBERIX.DorroDex.Entities.Drug;

namespace Client {
  [AllowMultiItems(true)]
  internal class Torg12ReportWorkItem : WorkItem {
    /// <summary>
    /// Печать Торг12 по выбранным партиям
    /// </summary>
    public Torg12ReportWorkItem() {
      IView view = new ReportViewPanel();

      Presenter = new Torg12ReportPresenter();
      // In every constructor the view is attached only after the presenter's inputs are set, so
      // keep that order when adding a constructor.
      Presenter.View = view;
    }

    public Torg12ReportWorkItem(GALBERIX.DorroDex.Entities.Entity entity) {
      IView view = new ReportViewPanel();

      Presenter = new Torg12ReportPresenter();
      Presenter.Entity = entity;
      Presenter.View = view;
    }

    public Torg12ReportWorkItem(GALBERIX.DorroDex.Entities.Entity entity, bool isSurplus) {
      IView view = new ReportViewPanel();

      // Presenter is typed as the base, so it is cast to reach the report flags; the cast holds
      // because this line creates a Torg12ReportPresenter.
      Presenter = new Torg12ReportPresenter();
      Presenter.Entity = entity;
      ((Torg12ReportPresenter)Presenter).IsSurplus = isSurplus;
      Presenter.View = view;
    }

    public Torg12ReportWorkItem(GALBERIX.DorroDex.Entities.Entity entity, bool isSurplus, bool isInvoice)
    {
        IView view = new ReportViewPanel();

        Presenter = new Torg12ReportPresenter();
        Presenter.Entity = entity;
        ((Torg12ReportPresenter)Presenter).IsSurplus = isSurplus;
        ((Torg12ReportPresenter)Presenter).IsInvoice = isInvoice;
        Presenter.View = view;
    }

    public Torg12ReportWorkItem(GALBERIX.DorroDex.Entities.Entity entity, bool isSurplus, bool isInvoice, bool bigCard)
    {
        IView view = new ReportViewPanel();

        Presenter = new Torg12ReportPresenter();
        Presenter.Entity = entity;
        ((Torg12ReportPresenter)Presenter).IsSurplus = isSurplus;
        ((Torg12ReportPresenter)Presenter).IsInvoice = isInvoice;
        ((Torg12ReportPresenter)Presenter).BigCard = bigCard;
        Presenter.View = view;
    }

    /// <summary>
    /// Takes warehouse drugs instead of an entity, so Entity is not assigned here.
    /// </summary>
    public Torg12ReportWorkItem(List<WarehouseDrugs> drugsList, bool bigCard)
    {
        IView view = new ReportViewPanel();

        Presenter = new Torg12ReportPresenter();
        ((Torg12ReportPresenter)Presenter).DrugsList = drugsList;
        ((Torg12ReportPresenter)Presenter).BigCard = bigCard;
        Presenter.View = view;
    }
  }
}
