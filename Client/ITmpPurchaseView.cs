/*
 * Declares a small view with purchase-period and budget bindings, a Saving event and a Close
 * command.
 */
using System;
using System.Windows.Forms;


namespace Client
{
    interface ITmpPurchaseView : IView
    {
        /// <summary>
        /// Pirkimo laikotarpiai
        /// </summary>
        BindingSource PurchasePeriod
        { get;}
        
        /// <summary>
        /// Biudžetas
        /// </summary>
        BindingSource BudgetBindingSource
        { get; }

        event EventHandler Saving;
        void Close();
    }
}   
