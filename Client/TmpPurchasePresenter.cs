/*
 * Edits a drug purchase through an EditableObject wrapper. When the view is set, an existing
 * Entity is wrapped, or a new Purchase takes the stored budget. Entity and the view's bindings
 * then both use the wrapper's Current, and the view's Saving event is routed to TryToSaveEntity. A
 * successful save marks the purchase saved, closes the view and raises SaveComplete carrying the
 * purchase.
 */
using System;
using GALBERIX.DorroDex.Entities.Documents.Purchase;
using GALBERIX.DorroDex.Entities.Orders;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities.Directories;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities;

namespace Client
{
    /// <summary>
    /// Презентер редактирования закупки лекарственных средств
    /// </summary>
    class TmpPurchasePresenter : Presenter<ITmpPurchaseView>
    {
        
        protected override string GetCaption()
        {
            return "Закупка";
        }

        /// <summary>
        /// The budget is write-only and is read only in OnViewSet when no Entity exists. It must be
        /// set before the view is assigned, and setting it later changes nothing.
        /// </summary>
        private byte? _budget;
        public byte? Budget
        {
            set { _budget = value; }
        }
        
        protected EditableObject<Purchase> _editableObject;        

        protected override void OnViewSet()
        {
            base.OnViewSet();
            if (Entity != null)
            {
                _editableObject = new EditableObject<Purchase>((Purchase)Entity);
            }
            else
            {
                _editableObject = new EditableObject<Purchase>(new Purchase(Proxy.Instance));
                _editableObject.Current.Budget = _budget;
            }

            // Entity is repointed at the wrapper's Current, so the entity the presenter saves is
            // the object the view's controls edit.
            Entity = _editableObject.Current;
            TypedView.BindingData.DataSource = _editableObject.Current;
            TypedView.PurchasePeriod.DataSource = GALBERIX.DorroDex.Entities.ConstRefs.ConstDirectory.Inst.PurchasePeriod;
            TypedView.BudgetBindingSource.DataSource = GALBERIX.DorroDex.Entities.ConstRefs.ConstDirectory.Inst.FinSource;

            TypedView.Saving += new EventHandler(TypedView_Saving);
        }

        private void TypedView_Saving(object sender, EventArgs e)
        {
            TryToSaveEntity();
        }

        public event EventHandler<PurchaseEventArgs> SaveComplete;

        protected override void TryToSaveEntity()
        {
            try
            {
                // Save, the Saved flag, closing and the event run in that order. An exception at
                // any step skips the rest, so a failed save leaves the view open and raises no
                // SaveComplete.
                _editableObject.Current.Save(true);
                _editableObject.Current.Saved = true;
                TypedView.Close();
                if (SaveComplete != null)
                {
                    SaveComplete(this, new PurchaseEventArgs(_editableObject.Current));
                }
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }
    }

    public class PurchaseEventArgs : EventArgs
    {
        public PurchaseEventArgs(Purchase purchase)
        {
            Purchase = purchase;
        }

        private Purchase _purchase;
        public Purchase Purchase
        {
            get { return _purchase; }
            set 
            {
                // A null purchase is rejected here, and the constructor goes through this setter,
                // so handlers of SaveComplete always receive a non-null Purchase.
                if (null == value)
                {
                    throw new Exception("Не существует экземпляра объекта");
                }
                _purchase = value;
            }
        }
    }
}
