using System;
using GALBERIX.DorroDex.Entities.Benefit;

namespace Client
{
    /// <summary>
    /// Интерфейс, описывающий представление для списка
    /// </summary>
    interface IBenefitCategoryJournalView : IView
    {
        /// <summary>
        /// Raised with the edited category so the presenter can track changed rows until
        /// SaveChanges.
        /// </summary>
        event Action<BenefitCategory> RowChanged;
        event EventHandler SaveChanges;

        /// <summary>
        /// Called by the presenter after a save finishes, so the view can reset its edit state.
        /// </summary>
        void SaveCompleted();
    }
}
