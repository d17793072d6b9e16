/*
 * Contract for a disease list view that raises row-change, save and search events and accepts a
 * SaveCompleted notification.
 */
using System;

using GALBERIX.DorroDex.Entities.Directories;
using Client.Controls;

namespace Client
{
    /// <summary>
    /// Интерфейс, описывающий представление для списка
    /// </summary>
    interface IDiseaseDirectoryView : IView
    {
        event Action<Disease> RowChanged;
        event EventHandler SaveChanges;
        event SearchEventHandler SearchBegin;

        void SaveCompleted();
    }
}
