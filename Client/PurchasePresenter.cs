/*
 * Loads a purchase and its lookup lists on a background worker, binds them to the purchase view,
 * and saves the purchase. OnViewSet attaches the save, budget-change and print handlers, then
 * starts a load with Entity. The completion handler wraps the loaded purchase in an
 * EditableObject, which the caption, print, budget and save code all read afterwards. A budget
 * change narrows the stored drug groups and clears the positions. Saving persists the purchase,
 * notifies other work items with ADD or SAVE, and raises SaveComplete.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Validation;

using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.ConstRefs;
using GALBERIX.DorroDex.Entities.Orders;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Documents.Purchase;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Prescriptions;
using System.ServiceModel;

namespace Client
{
    /// <summary>
    /// Presenter для закупки
    /// </summary>
    class PurchasePresenter : Presenter<IPurchaseView>
    {
        /// <summary>
        /// Stays null until the first load completes, which is why GetCaption and TypedView_Print
        /// check it.
        /// </summary>
        protected EditableObject<Purchase> _editableObject;
        /// <summary>
        /// Holds the full drug group list from the load, so each budget change filters from the
        /// complete set rather than from a previous filter.
        /// </summary>
        private List<DrugGroup> _drugGroups;

        public PurchasePresenter()
            : base()
        {
        }

        /// <summary>
        /// Возвращает имя закупки
        /// </summary>
        protected override string GetCaption()
        {
            if (_editableObject != null)
                return "Закупка за " + _editableObject.Current.Quarter.ToString() + " полугодие " +
                    _editableObject.Current.Year;
            else
                return "Новая закупка";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();

            TypedView.Saving += new EventHandler(TypedView_Saving);
            TypedView.BudgetChanged += new Action<Budget>(TypedView_BudgetChanged);
            TypedView.Print += new EventHandler(TypedView_Print);

            TypedView.ShowProgress = true;
            RunAsyncLoad(Entity);
        }

        void TypedView_Print(object sender, EventArgs e)
        {
            // Print requests are ignored until the purchase has been loaded.
            if (_editableObject != null)
                SmartApplication.Instance.TabWorkspace.ShowWorkItem(new PurchaseReportWorkItem(_editableObject.Current));
        }

        /// <summary>
        /// Keeps only the groups whose Budget equals the selected one. This relies on _drugGroups
        /// and _editableObject being set by a completed load.
        /// </summary>
        void TypedView_BudgetChanged(Budget budget)
        {
            List<DrugGroup> groups = new List<DrugGroup>();

            foreach (DrugGroup group in _drugGroups)
            {
                if (group.Budget == budget)
                    groups.Add(group);
            }

            // Every budget change empties the purchase's positions, and ResetBindings below makes
            // the positions grid show the cleared list.
            _editableObject.Current.Positions.Clear();

            TypedView.DrugGroupsBindingSource.DataSource = groups;
            TypedView.PurchasePositionViewBindingSource.ResetBindings(false);
        }

        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {

            var result = new List<object>();

            Purchase purchase = null;
            // A Purchase argument is used as it is. A PurchaseView is expanded to its full entity,
            // and its positions are fetched by purchase id. Any other argument leaves purchase
            // null.
            if (e.Argument is Purchase)
                purchase = (Purchase)e.Argument;
            else if (e.Argument is PurchaseView)
            {
                purchase = (Purchase)((PurchaseView)e.Argument).GetExtendEntity();
                purchase.Positions.AddRange(Directory<PurchasePositionView>.Get(Proxy.Instance, new Condition("_purchaseId", Comparison.Equal, purchase.Id)));
            }

            // Contractors are vendors that are not deleted.
            LogicalOperation condition = new LogicalOperation(LogicalOperationType.And);
            condition.Conditions.Add(new Condition(
                "_organizationTypeId", Comparison.Equal, OrganizationType.Vendor));
            condition.Conditions.Add(new Condition(
                "_deleted", Comparison.Equal, false));
            List<OrganizationView> contractors = Directory<OrganizationView>.Get(Proxy.Instance, condition );

            var drugGroups = Directory<DrugGroup>.Get(Proxy.Instance, null);
            var purchaseTypies = Directory<PurchaseType>.Get(Proxy.Instance, null);

            // The result order is purchase, contractors, drug groups, purchase types, and it must
            // match the indices read in LoadEntityBck_RunWorkerCompleted.
            result.Add(purchase);
            result.Add(contractors);
            result.Add(drugGroups);
            result.Add(purchaseTypies);

            e.Result = result;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Progress is hidden first, so it is cleared on both the error path and the success
            // path.
            TypedView.ShowProgress = false;
            //Если загрузка окончилась с ошибками, выводим их
            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }

            // The loaded purchase is wrapped in an EditableObject, so TryToSaveEntity can end the
            // edit with EndEdit after saving.
            _editableObject = new EditableObject<Purchase>((Purchase)((List<object>)e.Result)[0]);

            Entity = _editableObject.Current;

            TypedView.BudgetBindingSource.DataSource = ConstDirectory.Inst.FinSource;
            TypedView.ContractorsBindingSource.DataSource = ((List<object>)e.Result)[1];
            _drugGroups = (List<DrugGroup>)((List<object>)e.Result)[2];
            TypedView.DrugGroupsBindingSource.DataSource = ((List<object>)e.Result)[2];
            TypedView.PurchaseTypeBindingSource.DataSource = ((List<object>)e.Result)[3];
            TypedView.PurchasePositionViewBindingSource.DataSource = _editableObject.Current.Positions;

            TypedView.BindingData.DataSource = _editableObject.Current;

            // A purchase that already has an Id is treated as saved. A purchase with a null Id is
            // new and starts unsaved.
            if (_editableObject.Current.Id != null)
                _editableObject.Current.Saved = true;
            else
                _editableObject.Current.Saved = false;
        }

        void TypedView_Saving(object sender, EventArgs e)
        {
            TryToSaveEntity();
        }

        public event EventHandler<PurchaseEventArgs> SaveComplete;

        protected override void TryToSaveEntity()
        {
            try
            {
                // The Id is checked before Save, so the flag records whether the purchase was new.
                // That decides between ADD and SAVE below.
                bool unsaved = _editableObject.Current.Id == null;
                _editableObject.Current.Save(true);
                _editableObject.EndEdit();
                _editableObject.Current.Saved = true;

                if (unsaved)
                    SmartApplication.Instance.UpdateWorkItems(
                        _editableObject.Current, EntityAction.ADD);
                else
                    SmartApplication.Instance.UpdateWorkItems(
                        _editableObject.Current, EntityAction.SAVE);

                if (SaveComplete != null)
                    SaveComplete(this, new PurchaseEventArgs(_editableObject.Current));
            }
            catch (Exception exp)
            {
                // Any failure in saving, ending the edit or notifying goes to OnException.
                // SaveComplete is not raised, and Saved is left unchanged if Save throws.
                OnException(exp);
            }
        }

    }
}
