/*
 * Contract for a drug journal view that raises events for printing, stillage cards, searching and
 * stock operations such as deducting, replacing the division, moving to a pharmacy or HCU, and
 * returning to the vendor. Callers fill its binding sources and drug list, set the current
 * division and organization, and drive searching, filter clearing, read-only mode and the action
 * buttons by organization type. It also hands out its grid and search panel.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using DevExpress.XtraGrid;
using Client.Controls;

using GALBERIX.DorroDex.Entities.Drug.Directory;


namespace Client
{
    /// <summary>
    /// Интерфейс, описывающий представление для страницы продукции и остатков
    /// </summary>
    interface IDrugJournalView : IView
    {
        event EventHandler Print;
        event EventHandler PrintStillageCard;
        event SearchEventHandler SearchBegin;
        event EventHandler Deduct;
        event EventHandler ReplaceWarehouseDivision;
        event EventHandler ReplaceToPharmacy;
        event EventHandler ReturnToVendor;
        event EventHandler ReplaceToHCU;
        event EventHandler ChangeHCU;

        /// <summary>
        /// Источник данных для подразделений
        /// </summary>
        BindingSource WarehouseDivisionBindingSource { get; }
        BindingSource PositionStateBindingSource { get; }
        BindingSource DrugItemStateBindingSource { get; }
        BindingSource OrganizationBindingSource { get; }
        /// <summary>
        /// Write-only: the full drug list is pushed into the view and cannot be read back through
        /// this interface.
        /// </summary>
        List<DrugView> AllDrugs { set; } 

        GridControl GridControl { get; }
        IEntitySearch SearchPanel { get; }

        int WarehouseDivisionID { set; }

        Guid OrganizationID { set; }

        void Search();
        void ClearFilter();

        void ReadOnly(bool p);
        void SetActionButtons(Guid orgType);
    }
}
