using System;
using GALBERIX.DorroDex.Entities.Drug.Directory;

namespace Client
{
    /// <summary>
    /// Интерфейс, описывающий представление для списка
    /// </summary>
    interface IMeasureUnitJournalView : IView
    {
        /// <summary>
        /// Raised with the measure unit whose row was edited.
        /// </summary>
        event Action<MeasureUnit> RowChanged;
        event EventHandler SaveChanges;

        /// <summary>
        /// Called once the save has finished.
        /// </summary>
        void SaveCompleted();
    }
}
