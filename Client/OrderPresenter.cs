/*
 * Presents one drug purchase order for a health-care unit. OnViewSet wires the view's events and
 * hands Entity to a background load. The load queries three reference lists from the server and
 * copies remains and price onto the order's positions. When the load completes, the order is
 * wrapped in an EditableObject, the lists and the order are bound to the view, and the handlers
 * that need the wrapper are attached. A Saved flag on the order is set after a load or a
 * successful save and cleared by a new position or a failed save. Print checks that flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using GALBERIX.DorroDex.Entities.Orders;
using GALBERIX.DorroDex.Entities.Directories;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.Prescriptions;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities;

namespace Client
{
    class OrderPresenter : Presenter<IOrderView>
    {
        /// <summary>
        /// Holds the order after the load. Its Current replaces Entity, so from then on Entity and
        /// _editableObject.Current are the same object.
        /// </summary>
        private EditableObject<Order> _editableObject;
        /// <summary>
        /// Keeps the third list from the background load, so TypedView_DrugGroupChange can look up
        /// remains and price without another server query.
        /// </summary>
        private List<DrugGroupWithRemains> _drugGroupWithRemains;

        /// <summary>
        /// _editableObject is set only after the background load finishes, so until then the
        /// generic caption is shown.
        /// </summary>
        protected override string GetCaption()
        {
            if (_editableObject != null)
            {
                // Builds the caption from the HCU name, the half-year number and the year of the
                // order being edited.
                return "Заявка на закупку ЛС от " + _editableObject.Current.HcuName + " за " + _editableObject.Current.HalfYear + " полугодие " + _editableObject.Current.Year + " год";
            }
            else
            {
                return "Заявка на закупку ЛС от ЛПУ";
            }
        }


        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.Save += new EventHandler(TypedView_Save);
            TypedView.Print += new EventHandler(TypedView_Print);
            // Accept and Cancel are wired only when an existing order was passed in.
            if (Entity != null)
            {
                TypedView.Accept += new EventHandler(TypedView_Accept);
                TypedView.Cancelled += new EventHandler(TypedView_Cancelled);
            }

            // The progress indicator stays on until LoadEntityBck_RunWorkerCompleted turns it off,
            // including when the load ends with an error.
            TypedView.ShowProgress = true;
            // Entity is passed to the worker and arrives in LoadEntityBck_DoWork as e.Argument.
            base.RunAsyncLoad(Entity);
        }

        /// <summary>
        /// Background load. The result is a list of three lists in a fixed order: drug groups at 0,
        /// pharmacological groups at 1 and groups with remains at 2. RunWorkerCompleted reads them
        /// by these indexes.
        /// </summary>
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            // The argument is cast directly, so the entity handed to RunAsyncLoad must be an
            // Order.
            Order order_ = (Order)e.Argument;
            List<object> result = new List<object>();
            // группа лекарств
            GALBERIX.DorroDex.Entities.Directories.Framework.LogicalOperation operation = new GALBERIX.DorroDex.Entities.Directories.Framework.LogicalOperation(GALBERIX.DorroDex.Entities.Directories.Framework.LogicalOperationType.Or);
            // The two conditions are joined by Or. The result is the drug groups for the order's
            // own budget plus the groups marked Budget.All.
            operation.Conditions.Add(new GALBERIX.DorroDex.Entities.Directories.Framework.Condition("_budget", GALBERIX.DorroDex.Entities.Directories.Framework.Comparison.Equal, order_.Budget));
            operation.Conditions.Add(new GALBERIX.DorroDex.Entities.Directories.Framework.Condition("_budget", GALBERIX.DorroDex.Entities.Directories.Framework.Comparison.Equal, Budget.All));
            List<DrugGroup> drugGroupData = Directory<DrugGroup>.Get(Proxy.Instance, operation);
            result.Add(drugGroupData);
            // фармокологическая группа
            List<PharmacologicalGroup665> pharmGroupData = Directory<PharmacologicalGroup665>.Get(Proxy.Instance, new GALBERIX.DorroDex.Entities.Directories.Framework.Condition("_deleted", GALBERIX.DorroDex.Entities.Directories.Framework.Comparison.Equal, false));
            // Index 1 holds only pharmacological groups whose _deleted flag is false.
            result.Add(pharmGroupData);
            // Группа лекарств с остатками
            operation = new GALBERIX.DorroDex.Entities.Directories.Framework.LogicalOperation(GALBERIX.DorroDex.Entities.Directories.Framework.LogicalOperationType.And);
            // The filter is the order's budget And (the order's HCU Or no HCU). Remains tied to
            // this unit and remains not tied to any unit are both returned.
            operation.Conditions.Add(new GALBERIX.DorroDex.Entities.Directories.Framework.Condition("_budget", GALBERIX.DorroDex.Entities.Directories.Framework.Comparison.Equal, order_.Budget));
            GALBERIX.DorroDex.Entities.Directories.Framework.LogicalOperation innerOperation = new GALBERIX.DorroDex.Entities.Directories.Framework.LogicalOperation(GALBERIX.DorroDex.Entities.Directories.Framework.LogicalOperationType.Or);
            innerOperation.Conditions.Add(new GALBERIX.DorroDex.Entities.Directories.Framework.Condition("_hcuId", GALBERIX.DorroDex.Entities.Directories.Framework.Comparison.Equal, order_.HcuId));
            innerOperation.Conditions.Add(new GALBERIX.DorroDex.Entities.Directories.Framework.Condition("_hcuId", GALBERIX.DorroDex.Entities.Directories.Framework.Comparison.Equal, null));
            operation.Conditions.Add(innerOperation);
            List<DrugGroupWithRemains> drugGroupsWithRemainsData = Directory<DrugGroupWithRemains>.Get(Proxy.Instance, operation);
            result.Add(drugGroupsWithRemainsData);
            // проставляем остатки
            foreach (OrderPosition position in order_.OrderPositions)
            {
                // This loop has no break, so when several groups share a GroupId, the last match
                // sets the values. TypedView_DrugGroupChange keeps the first match instead.
                foreach (DrugGroupWithRemains drugGroup in drugGroupsWithRemainsData)
                {
                    // The null check stops a position that has no drug group from picking up
                    // values.
                    if (position.DrugGroupId == drugGroup.GroupId && position.DrugGroupId != null)
                    {
                        position.Remains = drugGroup.Remains;
                        position.Price = drugGroup.Price;
                    }
                }
            }

            // The positions were changed in place on the Order argument, before anything is bound,
            // so the view first shows them with remains and price already set.
            e.Result = result;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            TypedView.ShowProgress = false;
            // On an error, the method returns before the wrapper is created. _editableObject stays
            // null and the AddingNew and DrugGroupChange handlers are not attached.
            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }
            // The editable wrapper exists only after the load, so the handlers that use it are
            // wired below this point.
            _editableObject = new EditableObject<Order>(Entity as Order);
            Entity = _editableObject.Current;
            // The casts use the index order set in LoadEntityBck_DoWork. Reordering the Add calls
            // there breaks these lines.
            TypedView.DrugBindingSource.DataSource = (List<DrugGroup>)((List<object>)e.Result)[0];
            TypedView.PharmGroupBindingSource.DataSource = (List<PharmacologicalGroup665>)((List<object>)e.Result)[1];
            _drugGroupWithRemains = (List<DrugGroupWithRemains>)((List<object>)e.Result)[2];
            TypedView.BindingData.DataSource = _editableObject.Current;
            // A position added through the grid clears the Saved flag through
            // BindingData_AddingNew.
            TypedView.OrderPositionsBindingSource.AddingNew += new AddingNewEventHandler(BindingData_AddingNew);
            TypedView.DrugGroupChange += new EventHandler(TypedView_DrugGroupChange);

            // Whether the form can be edited is taken from the order itself.
            TypedView.ReadOnly = _editableObject.Current.ReadOnly;
            // A freshly loaded order counts as saved. Adding a position clears this flag, and
            // Print checks it.
            Entity.Saved = true;
        }

        private void TypedView_DrugGroupChange(object sender, EventArgs e)
        {
            // The view must raise DrugGroupChange with the changed OrderPosition as sender. Any
            // other sender type fails this cast.
            OrderPosition position = (OrderPosition)sender;
            // If no group matches, Remains and Price keep their previous values.
            foreach (DrugGroupWithRemains drugGroup in _drugGroupWithRemains)
            {
                if (position.DrugGroupId == drugGroup.GroupId && position.DrugGroupId != null)
                {
                    position.Remains = drugGroup.Remains;
                    position.Price = drugGroup.Price;
                    // Stops at the first group whose GroupId matches.
                    break;
                }
            }
        }

        private void TypedView_Print(object sender, EventArgs e)
        {
            // Printing happens only for an order that is stored and has no unsaved changes.
            if (_editableObject.Current.Id != null && Entity.Saved)
            {
                // The report work item receives the order object currently being edited and is
                // opened as a tab.
                OrderReportWorkItem trustedPersonWorkItem = new OrderReportWorkItem(_editableObject.Current);
                SmartApplication.Instance.TabWorkspace.ShowWorkItem(trustedPersonWorkItem);
            }
        }

        private void BindingData_AddingNew(object sender, AddingNewEventArgs e)
        {
            // Only a change from saved to unsaved matters here, so the flag is written just when
            // it is currently true.
            if (Entity.Saved)
            {
                Entity.Saved = false;
            }
        }

        private void TypedView_Cancelled(object sender, EventArgs e)
        {
            try
            {
                // If CancelOrder throws, the ReadOnly refresh is skipped and the view keeps its
                // previous editability.
                _editableObject.Current.CancelOrder();
                // ReadOnly is read again after the call so the view follows whatever state the
                // order now reports.
                TypedView.ReadOnly = _editableObject.Current.ReadOnly;
            }
            catch (System.Exception ex)
            {
                OnException(ex);
            }
        }

        private void TypedView_Accept(object sender, EventArgs e)
        {
            try
            {
                _editableObject.Current.AcceptOrder();
                // Same pattern as cancel: the view's editability is refreshed from the order after
                // AcceptOrder succeeds.
                TypedView.ReadOnly = _editableObject.Current.ReadOnly;
            }
            catch (System.Exception ex)
            {
                OnException(ex);
            }
        }

        private void TypedView_Save(object sender, EventArgs e)
        {
            // The view's Save button and the base class's save path (TryToSaveEntity) both end up
            // in Save.
            Save();
        }

        protected override void TryToSaveEntity()
        {
            Save();
        }

        private void Save()
        {
            try 
            {
                // The check is on Current, so _editableObject itself has to be set already, which
                // happens once the load completes.
                if (_editableObject.Current != null)
                {
                    _editableObject.Current.Save();
                    // The flag is set only after Save returns without throwing. This is what makes
                    // Print available again.
                    Entity.Saved = true;
                }
            }
            catch (Exception e)
            {
                // A failed save marks the order unsaved, which keeps Print blocked.
                Entity.Saved = false;
                OnException(e);
            }
        }
        
        // инициализация предложений коррекции
        private List<OrderPosition> GetLatestOrderPositions(Order order)
        {
            // Steps back one half-year: half 1 of year N becomes half 2 of N-1, and half 2 becomes
            // half 1 of N. Positions are returned only if exactly one order matches the HCU,
            // period and budget. Otherwise, or on an error, the result is an empty list.
            short year = order.Year;
            byte halfYear = order.HalfYear;
            if (halfYear == 1)
            {
                halfYear = 2;
                year--;
            }
            else
            {
                halfYear--;
            }            
            // All four conditions must hold, so the match is by HCU, the earlier half-year, its
            // year and the order's budget.
            GALBERIX.DorroDex.Entities.Directories.Framework.LogicalOperation operation = new GALBERIX.DorroDex.Entities.Directories.Framework.LogicalOperation(GALBERIX.DorroDex.Entities.Directories.Framework.LogicalOperationType.And);
            operation.Conditions.Add(new GALBERIX.DorroDex.Entities.Directories.Framework.Condition("_hcuId", GALBERIX.DorroDex.Entities.Directories.Framework.Comparison.Equal, order.HcuId));
            operation.Conditions.Add(new GALBERIX.DorroDex.Entities.Directories.Framework.Condition("_halfYear", GALBERIX.DorroDex.Entities.Directories.Framework.Comparison.Equal, halfYear));
            operation.Conditions.Add(new GALBERIX.DorroDex.Entities.Directories.Framework.Condition("_year", GALBERIX.DorroDex.Entities.Directories.Framework.Comparison.Equal, year));
            operation.Conditions.Add(new GALBERIX.DorroDex.Entities.Directories.Framework.Condition("_budget", GALBERIX.DorroDex.Entities.Directories.Framework.Comparison.Equal, order.Budget));
            try
            {
                List<Order> orders = Directory<Order>.Get(Proxy.Instance, operation);
                if (orders.Count == 1)
                {
                    // The positions are loaded by the _orderId of the single matching order. They
                    // are the server's stored rows, not positions of the order being edited.
                    List<OrderPosition> previousOrderPositions = Directory<OrderPosition>.Get(Proxy.Instance, new GALBERIX.DorroDex.Entities.Directories.Framework.Condition("_orderId", GALBERIX.DorroDex.Entities.Directories.Framework.Comparison.Equal, orders[0].Id));
                    return previousOrderPositions;
                }
            }
            catch (System.Exception ex)
            {
                OnException(ex);
            }
            return new List<OrderPosition>();
        }
    }
}
