using Client;

namespace Client
{
    /// <summary>
    /// Журнал рецептов
    /// </summary>
    public class PrescriptionJournalWorkItem : WorkItem
    {
        /// <summary>
        /// Инициализация нового экземпляра журнала рецептов
        /// </summary>
        public PrescriptionJournalWorkItem()
        {
            // The view is created before the presenter and assigned last, so the presenter's
            // view-set handling runs once both exist.
            IView view = new PrescriptionJournalPanel();
            Presenter = new PrescriptionJournalPresenter();
            Presenter.View = view;
        }

        /// <summary>
        /// Инициализация нового экземпляра журнала рецептов
        /// </summary>
        public PrescriptionJournalWorkItem(GALBERIX.DorroDex.Entities.Prescriptions.PrescriptionState prescriptionState) 
        {
            // Same wiring as the default constructor; the journal opens pre-filtered by the given
            // prescription state.
            IView view = new PrescriptionJournalPanel();
            Presenter = new PrescriptionJournalPresenter(prescriptionState);
            Presenter.View = view;
        }

    }
}
