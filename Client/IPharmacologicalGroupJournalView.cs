using System;
using GALBERIX.DorroDex.Entities.Drug.Directory;

namespace Client
{
    /// <summary>
    /// Представление для справочника Фармакологические группы
    /// </summary>
    interface IPharmacologicalGroupJournalView : IView
    {
        /// <summary>
        /// Raised with the edited group so it is included in the next save.
        /// </summary>
        event Action<PharmacologicalGroup> RowChanged;
        event EventHandler SaveChanges;

        /// <summary>
        /// Called once the save has finished.
        /// </summary>
        void SaveCompleted();
    }
}
