/*
 * Declares what a summary-order form exposes. Its events report user actions such as saving,
 * printing, updating the summary and creating purchases. Its BindingSource properties carry
 * reference lists and order data to the form's grids. Its methods let the form be closed and given
 * reference purchases.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using GALBERIX.DorroDex.Entities.Documents.Purchase;
using GALBERIX.DorroDex.Entities.Documents;
using GALBERIX.DorroDex.Entities;

namespace Client
{
    /// <summary>
    /// Keičiamo užsakymo apibendrinimo peržiūros sąsajos metodą.
    /// </summary>
    interface ISummaryOrderView:IView
    {
        event System.EventHandler UpdateSummaryOrderToPurchase;

        event System.EventHandler Save;

        event System.EventHandler SavedChange;

        event System.EventHandler Print;

        /// <summary>
        /// This is the only event here that passes a value, a bool, to its handlers instead of
        /// EventArgs.
        /// </summary>
        event Action<bool> CreatePurchase;

        /// <summary>
        /// The property is read-only, so only the view supplies the maximum purchase sum.
        /// </summary>
        decimal MaxPurchaseSumm { get; }
        
        BindingSource HcuData
        { get; }

        BindingSource DrugGroupData
        { get; }

        BindingSource PharmGroup655Data
        { get; }


        BindingSource OrderPositionsBindingData
        { get; }

        BindingSource SummaryOrderToPurchaseBindingSource
        { get; }

        void CloseView();

        void SetReferencePurchases(List<PurchaseView> list);
    }
}
