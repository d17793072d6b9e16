/*
 * Declares the write-off invoice form. Its events cover saving, value changes, printing and
 * deletion. Its BindingSource properties supply warehouse divisions, drugs, producers, reasons,
 * warehouse drugs, budget and HCU lists.
 */
using System;
using System.Windows.Forms;


using GALBERIX.DorroDex.Entities.Documents.WriteOff;

namespace Client
{
    /// <summary>
    /// Išrašymo sąskaitos faktūros peržiūros sąsajos interfeisas
    /// </summary>
    interface IWriteOffInvoiceView:IView
    {
        event EventHandler Saving;

        event EventHandler ValueChanged;

        event EventHandler Print;

        event EventHandler DeleteDocument;


        BindingSource WarehouseDivisionsBindingSource
        { get; }

        BindingSource DrugsBindingSource
        { get; }


        BindingSource ProducersBindingSource
        { get; }

        BindingSource WriteOffReasonsBindingSource
        { get; }

        BindingSource WriteOffWarehouseDrugsBindingSource
        { get; }

        BindingSource BudgetBindingSource
        { get; }

        /// <summary>
        /// HCU
        /// </summary>
        BindingSource HcuBindingSource
        { get; }


        /// <summary>
        /// This property is write-only, so callers can switch count editing on or off but cannot
        /// read the current setting back.
        /// </summary>
        bool CanEditCountColumn { set; }

        void WriteOff(bool p);
        void Close();
    }
}
