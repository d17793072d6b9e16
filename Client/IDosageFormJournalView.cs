using System;
using GALBERIX.DorroDex.Entities.Drug.Directory;

namespace Client
{
    /// <summary>
    /// Интерфейс, описывающий представление для списка
    /// </summary>
    interface IDosageFormJournalView : IView
    {
        /// <summary>
        /// Raised with the dosage form whose row was edited.
        /// </summary>
        event Action<DosageForm> RowChanged;
        event EventHandler SaveChanges;

        /// <summary>
        /// Called once the save has finished.
        /// </summary>
        void SaveCompleted();
    }
}
