/*
 * Contract for a purchase type list: each row change carries its PurchaseType, and saves are
 * requested by event and acknowledged through SaveCompleted.
 */
using System;
using GALBERIX.DorroDex.Entities.Documents.Purchase;

namespace Client
{
    /// <summary>
    /// Представление для типов закупок
    /// </summary>
    interface IPurchaseTypeJournalView : IView
    {
        event Action<PurchaseType> RowChanged;
        event EventHandler SaveChanges;

        void SaveCompleted();
    }
}
