/*
 * Contract for a packing name list: each row change carries its PackingName, and saves are
 * requested by event and acknowledged through SaveCompleted.
 */
using System;
using GALBERIX.DorroDex.Entities.Drug.Directory;

namespace Client
{
    /// <summary>
    /// Представление для упаковки
    /// </summary>
    interface IPackingNameJournalView : IView
    {
        event Action<PackingName> RowChanged;
        event EventHandler SaveChanges;

        void SaveCompleted();
    }
}
