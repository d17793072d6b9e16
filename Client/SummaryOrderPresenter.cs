/*
 * Shows and edits one summary order of drug requests for a given half-year, year and budget, and
 * turns its drug-group totals into purchases. OnViewSet wires the view's events and starts a
 * background load. LoadEntityBck_DoWork queries the server and packs six lists in a fixed order,
 * and LoadEntityBck_RunWorkerCompleted unpacks them by index, so the two must change together. The
 * data dictionary, keyed by drug group id, is shared state: the load seeds it,
 * UpdateCountInPurchase refreshes its purchased counts, the aggregation step refills its ordered
 * counts, and purchase creation reads the groups the user selected. Saving is gated by the order's
 * Saved flag, which the load sets and the view's change event clears.
 */
using System;
using System.Collections.Generic;
using GALBERIX.DorroDex.Entities.Orders;
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using System.ComponentModel;
using GALBERIX.DorroDex.Entities.Warehouse;
using GALBERIX.DorroDex.Entities.Documents.Purchase;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.ValidationErrors;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Prescriptions;

namespace Client
{
    internal class SummaryOrderPresenter : Presenter<ISummaryOrderView>
    {
        #region fields
        /// <summary>
        /// Per-drug-group totals keyed by group id. The background load adds one entry for every
        /// loaded drug group, so later lookups by a loaded group's id find a key.
        /// </summary>
        Dictionary<int, DrugGroupSummary> data = new Dictionary<int, DrugGroupSummary>();
        byte _halfYear;
        short _year;
        Budget _budget;
        List<SummaryOrderPosition> _positions;
        List<DrugGroup> _drugGroups;
        /// <summary>
        /// Purchase types not marked deleted, used to preselect and then resolve the type of a new
        /// purchase.
        /// </summary>
        List<PurchaseType> _purchaseType;
        /// <summary>
        /// Wraps the loaded order and stays null until a load finds exactly one order, so the
        /// handlers that use it depend on a successful load.
        /// </summary>
        EditableObject<SummaryOrder> _editableObject;
        #endregion

        public SummaryOrderPresenter(byte halfYear, short year, Budget budget)
        {
            _halfYear = halfYear;
            _year = year;
            _budget = budget;
        }

        protected override string GetCaption()
        {
            string caption = "Cводная заявка ЛС";
            // Entity stays null until the load completes, so the period is appended to the caption
            // only after that.
            if (Entity != null)
            {
                caption += " за " + _editableObject.Current.HalfYear + " полугодие " + _editableObject.Current.Year + " года";
            }
            return caption;
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.UpdateSummaryOrderToPurchase += new EventHandler(TypedView_UpdateSummaryOrderToPurchase);
            TypedView.Save += new EventHandler(TypedView_Save);
            TypedView.SavedChange += new EventHandler(TypedView_SavedChange);
            TypedView.CreatePurchase += new Action<bool>(TypedView_CreatePurchase);
            TypedView.Print += new EventHandler(TypedView_Print);

            // Progress stays on until LoadEntityBck_RunWorkerCompleted turns it off, whatever the
            // outcome of the load.
            TypedView.ShowProgress = true;
            // The argument order half-year, year, budget is what LoadEntityBck_DoWork reads at
            // indexes 0, 1 and 2.
            RunAsyncLoad(new object[] { _halfYear, _year, _budget });
        }

        void TypedView_Print(object sender, EventArgs e)
        {
            SummaryOrderReportWorkItem reportWorkItem = new SummaryOrderReportWorkItem(_positions);
            Workspace workspace = (Workspace)SmartApplication.Instance.TabWorkspace;
            workspace.ShowWorkItem(reportWorkItem);
        }

        void TypedView_SavedChange(object sender, EventArgs e)
        {
            // Clearing the flag lets the next TryToSaveEntity save instead of returning early.
            _editableObject.Current.Saved = false;
        }

        void TypedView_UpdateSummaryOrderToPurchase(object sender, EventArgs e)
        {
            if (_positions == null || _positions.Count == 0)
                return;
            // Counts are zeroed first, so repeated calls rebuild the totals rather than adding
            // onto the previous ones.
            foreach (var item in data.Values)
            {
                item.Count = 0;
            }
            foreach (var item in _positions)
            {
                if (data.ContainsKey(item.GroupId))
                {
                    // Positions of the same group add up: counts 3 and 4 for group 5 give 7.
                    // PharmGroup665Id and Price are overwritten, so the last position of the group
                    // wins, and Remains is set only when the entry is created.
                    data[item.GroupId].Count += item.Count;
                    data[item.GroupId].PhGroup665Id = item.PharmGroup665Id;
                    data[item.GroupId].Price = item.Price;
                }
                else
                {
                    DrugGroupSummary dgs = new DrugGroupSummary
                    {
                        Count = item.Count,
                        GroupId = item.GroupId,
                        PhGroup665Id = item.PharmGroup665Id,
                        Price = item.Price,
                        Remains = item.Remains
                    };
                    data.Add(item.GroupId, dgs);
                }
            }
            // Binding the dictionary's values shows one row per drug group, including seeded
            // groups that have a zero count.
            TypedView.SummaryOrderToPurchaseBindingSource.DataSource = data.Values;
        }

        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            List<object> result = new List<object>();

            LogicalOperation opSummaryOrder = new LogicalOperation(LogicalOperationType.And);
            opSummaryOrder.Conditions.Add(new Condition("_halfYear", Comparison.Equal, ((object[])(e.Argument))[0]));
            opSummaryOrder.Conditions.Add(new Condition("_year", Comparison.Equal, ((object[])(e.Argument))[1]));
            opSummaryOrder.Conditions.Add(new Condition("_budget", Comparison.Equal, ((object[])(e.Argument))[2]));

            List<SummaryOrder> summaryOrder = Directory<SummaryOrder>.Get(Proxy.Instance, opSummaryOrder);
            // Exactly one match loads everything. Zero matches leaves e.Result null, which the
            // completion handler reports as no approved requests, and more than one match throws
            // below.
            if (summaryOrder.Count == 1)
            {
                LogicalOperation opHcu = new LogicalOperation(LogicalOperationType.Or);
                // Organizations of type Hcu, plus one organization fixed by its id.
                opHcu.Conditions.Add(new Condition("_organizationType", Comparison.Equal, OrganizationType.Hcu));
                opHcu.Conditions.Add(new Condition("_id", Comparison.Equal, new Guid("D7AEE189-B24B-4ADE-B079-6E6A3CA3FC66")));
                List<Organization> organizations = Directory<Organization>.Get(Proxy.Instance, opHcu);

                List<PharmacologicalGroup665> pharmacologicalGroup665List = Directory<PharmacologicalGroup665>.Get(Proxy.Instance, null);

                LogicalOperation opBudget = new LogicalOperation(LogicalOperationType.Or);
                opBudget.Conditions.Add(new Condition("_budget", Comparison.Equal, summaryOrder[0].Budget));
                // Drug groups tied to this budget, plus those marked for all budgets.
                opBudget.Conditions.Add(new Condition("_budget", Comparison.Equal, Budget.All));
                List<DrugGroup> drugGroups = Directory<DrugGroup>.Get(Proxy.Instance, opBudget);
                foreach (var item in drugGroups)
                {
                    // The check keeps entries that earlier loads already put in the dictionary.
                    if (!data.ContainsKey(item.Id.Value))
                    {
                        DrugGroupSummary dgs = new DrugGroupSummary
                        {
                            Count = 0,
                            GroupId = item.Id.Value,
                            PhGroup665Id = -1,
                            Price = 0,
                            Remains = 0
                        };
                        data.Add(item.Id.Value, dgs);
                    }
                }
                // Fills the purchased counts from the server before the view binds the totals.
                UpdateCountInPurchase(summaryOrder[0].Id.Value, data);

                LogicalOperation opPosition = new LogicalOperation(LogicalOperationType.And);
                opPosition.Conditions.Add(new Condition("_summaryOrderId", Comparison.Equal, summaryOrder[0].Id));
                LogicalOperation opBudgetPosition = new LogicalOperation(LogicalOperationType.Or);
                opBudgetPosition.Conditions.Add(new Condition("_budget", Comparison.Equal, summaryOrder[0].Budget));
                opBudgetPosition.Conditions.Add(new Condition("_budget", Comparison.Equal, Budget.All));
                opPosition.Conditions.Add(opBudgetPosition);
                List<SummaryOrderPosition> positions = Directory<SummaryOrderPosition>.Get(Proxy.Instance, opPosition);

                _purchaseType = Directory<PurchaseType>.Get(Proxy.Instance, new Condition("_deleted", Comparison.Equal, false));

                // Purchases already created from this order, shown to the user as references.
                List<PurchaseView> refPurchases = Directory<PurchaseView>.Get(Proxy.Instance, new Condition("_summaryOrderId", Comparison.Equal, summaryOrder[0].Id));

                // LoadEntityBck_RunWorkerCompleted relies on this index order, 0 to 5.
                result.Add(organizations);
                result.Add(pharmacologicalGroup665List);
                result.Add(drugGroups);
                result.Add(summaryOrder[0]);
                result.Add(positions);
                result.Add(refPurchases);
                e.Result = result;
                return;
            }
            if (summaryOrder.Count > 1)
            {
                throw new ProgramLogicException("Найдено более одной сводной заявки за " + 
                    ((object[])(e.Argument))[0].ToString() + " полугодие "
                    + ((object[])(e.Argument))[1].ToString() + " года " + ((object[])(e.Argument))[2].ToString());
            }
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            TypedView.ShowProgress = false;

            // Worker errors, including the duplicate-order exception, go to OnException and leave
            // the view data untouched.
            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }

            if (e.Result != null)
            {
                // Index 3 is the order. Index 0 holds the organizations, 1 the pharmacological
                // groups, 2 the drug groups, 4 the positions and 5 the referenced purchases.
                _editableObject = new EditableObject<SummaryOrder>(((List<object>)e.Result)[3] as SummaryOrder);
                Entity = _editableObject.Current;
                TypedView.HcuData.DataSource = ((List<object>)e.Result)[0];
                TypedView.PharmGroup655Data.DataSource = ((List<object>)e.Result)[1];
                TypedView.DrugGroupData.DataSource = ((List<object>)e.Result)[2];
                TypedView.BindingData.DataSource = Entity;
                TypedView.OrderPositionsBindingData.DataSource = ((List<object>)e.Result)[4];
                _positions = ((List<object>)e.Result)[4] as List<SummaryOrderPosition>;
                _drugGroups = ((List<object>)e.Result)[2] as List<DrugGroup>;
                // Runs the aggregation once, so the totals grid reflects the loaded positions
                // without any user action.
                TypedView_UpdateSummaryOrderToPurchase(null, EventArgs.Empty);
                TypedView.SetReferencePurchases((List<PurchaseView>)((List<object>)e.Result)[5]);
                // A freshly loaded order counts as unchanged until the view reports an edit.
                Entity.Saved = true;
                Caption = "";
            }
            else
            {
                // A null result means no order was found for this period and budget, so the
                // presenter closes.
                MessageBox.Show("Невозможен просмотр/редактирование сводной заявки за данный период и бюджет, \nт.к. не утверждена ни одна заявка от ЛПУ за данный период и бюджет", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Close();
            }
        }

        void TypedView_Save(object sender, EventArgs e)
        {
            TryToSaveEntity();
        }

        protected override void TryToSaveEntity()
        {
            // Nothing is saved when no change has been reported since the last load or save.
            if (_editableObject.Current.Saved)
                return;

            try
            {
                // The presenter's position list, which the view edits through its binding, is
                // attached to the order before saving.
                _editableObject.Current.OrderPositions = _positions;
                _editableObject.Current.Save();
                _editableObject.EndEdit();
                // Saved becomes true only after Save and EndEdit succeed. After an exception it
                // stays false, so a later save tries again.
                _editableObject.Current.Saved = true;
                MessageBox.Show("Сводная заявка успешно сохранена", "Сохранение", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }

        void TypedView_CreatePurchase(bool obj)
        {
            // True asks for automatic creation, while false builds one purchase from the groups
            // the user selected.
            if (obj)
            {
                AutoCreatePurchases(TypedView.MaxPurchaseSumm);
                return;
            }

            List<DrugGroupSummary> positions = new List<DrugGroupSummary>();
            // Walks the drug groups in load order, so the purchase positions follow that order.
            // Every id has an entry seeded during the load.
            foreach (var item in _drugGroups)
            {
                if (data[item.Id.Value].Selected)
                    positions.Add(data[item.Id.Value]);
            }
            CreatePurchase(positions);
        }

        void CreatePurchase(List<DrugGroupSummary> positions)
        {
            Purchase newPurchase = new Purchase(Proxy.Instance);
            newPurchase.SummaryOrderId = _editableObject.Current.Id;
            newPurchase.Budget = (byte)_editableObject.Current.Budget;
            // The half-year number is written into the purchase's Quarter field.
            newPurchase.Quarter = _editableObject.Current.HalfYear;
            newPurchase.Year = _editableObject.Current.Year;

            decimal maxPrice = 0;
            int possitionNum = 0;
            foreach (var item in positions)
            {
                // The total is the sum of CountToPurchases times Price: 10 at 2.5 plus 4 at 3
                // gives 37, and those positions are numbered 1 and 2.
                maxPrice += item.CountToPurchases * item.Price;
                PurchasePosition newPosition = new PurchasePosition(Proxy.Instance);
                newPosition.Count = (int)item.CountToPurchases;
                newPosition.DrugGroupId = item.GroupId;
                newPosition.PositionNumber = possitionNum+1;
                newPosition.Price = item.Price;
                newPosition.ContractorId = null;
                newPosition.LotNumber = "";
                possitionNum += 1;
                newPurchase.Positions.Add(new PurchasePositionView(newPosition));
            }
            newPurchase.TotalSumm = maxPrice;

            PurchaseType selectType = null;
            // The first type whose inclusive MinPrice to MaxPrice range contains the total is
            // preselected. If no type matches, the dialog opens with no preselection.
            foreach (var item in _purchaseType)
            {
                if (item.MaxPrice >= maxPrice && item.MinPrice <= maxPrice)
                {
                    selectType = item;
                    break;
                }
            }

            PurchaseTypeSelector frm = new PurchaseTypeSelector(_purchaseType);
            if (selectType != null)
                frm.Value = selectType.Id;
            // On OK, the user's choice replaces the preselection. Cancel returns before anything
            // is saved.
            if (frm.ShowDialog((Control)TypedView) == DialogResult.OK)
            {
                foreach (var item in _purchaseType)
                {
                    if (item.Id == frm.Value)
                    {
                        selectType = item;
                        break;
                    }
                }
            }
            else
            {
                return;
            }

            try
            {
                newPurchase.PurchaseTypeId = selectType.Id;
                newPurchase.AuctionNumber = "<введите номер закупки>";
                newPurchase.Save(false);
                // Reloading the facts picks up the counts the new purchase added. It also resets
                // every CountToPurchases to 0, which clears the amounts the user entered.
                UpdateCountInPurchase(_editableObject.Current.Id.Value, data);
                // ResetBindings(false) redraws the rows with the changed values without rereading
                // the schema.
                TypedView.SummaryOrderToPurchaseBindingSource.ResetBindings(false);
                UpdateReferencePurchaseViews();
                MessageBox.Show("Закупка успешно создана", "Закупка", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }

        void UpdateCountInPurchase(int orderId, Dictionary<int, DrugGroupSummary> values)
        {
            List<FactCountInPurchase> count = Directory<FactCountInPurchase>.Get(Proxy.Instance,
                new Condition("_summaryOrderId", Comparison.Equal, orderId));
            // Each summary's CountToPurchases is zeroed. CountInPurchases comes from the first
            // fact with the same group id, and a group with no matching fact keeps the value it
            // already had.
            foreach (var item in data.Values)
            {
                item.CountToPurchases = 0;
                foreach (var item1 in count)
                {
                    if (item1.DrugGroupID == item.GroupId)
                    {
                        item.CountInPurchases = item1.Count;
                        break;
                    }
                }
            }
        }

        void AutoCreatePurchases(decimal p)
        {
            // Only refreshes the list of referenced purchases from the server.
            UpdateReferencePurchaseViews();
        }

        void UpdateReferencePurchaseViews()
        {
            // Queries by the current order's id, so the list includes purchases created since the
            // load.
            List<PurchaseView> refPurchases = Directory<PurchaseView>.Get(Proxy.Instance, new Condition("_summaryOrderId", Comparison.Equal, _editableObject.Current.Id));
            TypedView.SetReferencePurchases(refPurchases);
        }
    }
}
