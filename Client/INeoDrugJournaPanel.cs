/*
 * Contract for a journal panel that raises save, print and search events and exposes division,
 * warehouse drug and state binding sources. It lets callers set the division, run a search, clear
 * filters and toggle read-only mode.
 */
using System;
using System.Windows.Forms;
using Client.Controls;

namespace Client
{
    /// <summary>
    /// Интерфейс, описывающий представление для страницы NeoDrugJournalPanel
    /// </summary>
    interface INeoDrugJournaPanel : IView
    {
        event EventHandler Saving;
        event EventHandler Print;
        event SearchEventHandler SearchBegin;

        /// <summary>
        /// Источник данных для подразделений
        /// </summary>
        BindingSource WarehouseDivisionBindingSource { get; }
        BindingSource WarehouseDrugsBindingSource { get; }
        BindingSource PositionStateBindingSource { get; }
        BindingSource DrugItemStateBindingSource { get; }

        int WarehouseDivisionID { set; }

        void Search();
        void ClearFilter();

        void ReadOnly(bool p);
    }
}
