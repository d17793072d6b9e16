using GALBERIX.DorroDex.Entities;
using Client;

namespace Client
{
    /// <summary>
    /// Журнал Записей федерального регистра
    /// </summary>
    public class FSPatientJournalWorkItem : WorkItem
    {
        /// <summary>
        /// Инициализация нового экземпляра журнала записей федерального регистра
        /// </summary>
        public FSPatientJournalWorkItem()
        {
            // Uses the generic journal panel; the presenter supplies the federal register
            // contents.
            IView view = new JournalPanel();
            Presenter = new FSPatientJournalPresenter();
            Presenter.View = view;
        }
    }
}
