/*
 * Creates a work item that shows a ReportViewPanel driven by a new PP890ReportPresenter, attaching
 * the panel as that presenter's view.
 */
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Directories.Framework;

namespace Client
{
    class PP890ReportWorkItem: WorkItem
    {
        #region Конструкторы

        public PP890ReportWorkItem()
        {
            IView view = new ReportViewPanel();
            Presenter = new PP890ReportPresenter();
            Presenter.View = view;
        }
        #endregion

    }
}
