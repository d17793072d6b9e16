using GALBERIX.DorroDex.Entities.Documents;

namespace Client
{
    /// <summary>
    /// Отчет по документам ввода остатков
    /// </summary>
    [AllowMultiItemsAttribute(false)]
    class InputOldDrugsReportWorkItem: WorkItem
    {
        /// <summary>
        /// The document must be assigned to the presenter before the view, so the presenter already
        /// holds its entity when the view is attached.
        /// </summary>
        public InputOldDrugsReportWorkItem(InputOldDrugDocumentView document)
        {
            IView view = new ReportViewPanel();
            Presenter = new InputOldDrugsReportPresenter();
            // Доавление обьекта над которым производится операция
            this.Presenter.Entity = document;
            // Доавление робочий айтему представления
            this.Presenter.View = view;
        }
    }
}
