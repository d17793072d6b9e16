/*
 * Contract for a drug group list view. The change, edit and copy events pass the affected
 * DrugGroup, while add, save and search use ordinary handlers, and the view can be told to make a
 * given group's row visible.
 */
using System;

using GALBERIX.DorroDex.Entities.Orders;
using Client.Controls;

namespace Client
{
    /// <summary>
    /// Интерфейс, описывающий представление для списка
    /// </summary>
    interface IDrugGroupDirectoryView : IView
    {
        event Action<DrugGroup> RowChanged;
        event Action<DrugGroup> EditRow;
        event Action<DrugGroup> CopyRow;
        event EventHandler AddRow;
        event EventHandler SaveChanges;
        event SearchEventHandler SearchBegin;

        void SaveCompleted();
        void MakeRowVisible(DrugGroup _setVisibleRow);
    }
}
