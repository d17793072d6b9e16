/*
 * Contract for a purchase editing view with save and print events, a budget-change event carrying
 * a Budget, five binding sources and a Close method.
 */
using System;
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities.Prescriptions;

namespace Client
{
    interface IPurchaseView : IView
    {
        event EventHandler Saving;
        event EventHandler Print;
        event Action<Budget> BudgetChanged;

        BindingSource DrugGroupsBindingSource { get; }

        BindingSource BudgetBindingSource { get; }
        BindingSource ContractorsBindingSource { get; }
        BindingSource PurchaseTypeBindingSource { get; }
        BindingSource PurchasePositionViewBindingSource { get; }

        void Close();
    }
}
