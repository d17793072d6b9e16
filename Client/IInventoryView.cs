using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using Client.Controls;

namespace Client
{
    /// <summary>
    /// Интерфейс, описывающий представление для страницы продукции и остатков
    /// </summary>
    interface IInventoryView : IView
    {
        /// <summary>
        /// Screen for stock inventory; the presenter compares counted quantities with the recorded
        /// remains.
        /// </summary>
        event EventHandler Saving;
        event EventHandler ValueChanged;
        /// <summary>
        /// The flag passed with Print chooses between the presenter's two print variants.
        /// </summary>
        event Action<bool> Print;
        /// <summary>
        /// Asks the presenter to load the current remains into the inventory positions.
        /// </summary>
        event EventHandler RequestRemains;
        /// <summary>
        /// Deficit and surplus events post the differences as separate documents.
        /// </summary>
        event EventHandler TransactDeficit;
        event EventHandler TransactSurplus;
        /// <summary>
        /// Copies recorded quantities into the counted column, so only the differences need
        /// editing.
        /// </summary>
        event EventHandler CopyCount;
        /// <summary>
        /// Источник данных для подразделений
        /// </summary>
        BindingSource WarehouseDivisionsBindingSource { get; }

        /// <summary>
        /// Источник данных для производителей
        /// </summary>
        BindingSource ProducersBindingSource { get; }
        /// <summary>
        /// Источник данных для бюджета
        /// </summary>
        BindingSource BudgetBindingSource { get; }

        BindingSource InventoryPositionBindingSource { get; }
        BindingSource InvoicePositionsBindingSource { get; }
        BindingSource HcuBindingSource { get; }
        BindingSource OrganizationBindingSource { get; }

        /// <summary>
        /// Write-only: allows or blocks changing the organization of the inventory.
        /// </summary>
        bool CanChangeOrganization { set; }

        List<Control> GetControls();

        /// <summary>
        /// Hides the healthcare unit column when it does not apply to the organization.
        /// </summary>
        void HideHcuColumn();
    }
}
