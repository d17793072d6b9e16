/*
 * Drives a read-only journal of orders with a search panel. Setting the view installs the search
 * panel, subscribes to searches and double-clicks, locks the view and starts a background load
 * with a null argument. That first load fetches organizations to fill the panel's lookups, while
 * each later search passes its condition and fetches orders. The completion handler unlocks the
 * view and routes the result by its type.
 */
using System;
using System.Collections.Generic;
using Client.Controls;
using WorkingCondition = GALBERIX.DorroDex.Entities.Directories.Framework.Condition;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Orders;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.ConstRefs;
using System.ComponentModel;

namespace Client
{
    class AllOrdersJournalPresenter : Presenter<IJournalView>
    {
        protected override string GetCaption()
        {
            return "Заявки на закупку ЛС от ЛПУ";
        }

        private Type _extendEntityType;

        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.Journal.JournalSearch = new OrderSearchPanel();
            TypedView.Journal.JournalSearch.SearchBegin += new SearchEventHandler(JournalSearch_SearchBegin);

            TypedView.Journal.JournalDoubleClick += new EventHandler(Journal_JournalDoubleClick);

            TypedView.ReadOnly(true);
            // A null argument makes the background work load organizations for the search panel
            // instead of orders.
            RunAsyncLoad(null);
        }

        private void JournalSearch_SearchBegin(SearchEventArgs args)
        {
            TypedView.ReadOnly(true);
            TypedView.Journal.ShowProgression = true;
            RunAsyncLoad(args.Condition);
        }

        void Journal_JournalDoubleClick(object sender, EventArgs e)
        {
            Order order = TypedView.Journal.GetSelected() as Order;
            if (order != null)
            {
                WorkItem workItem = new OrderWorkItem(order);
                SmartApplication.Instance.TabWorkspace.ShowWorkItem(workItem);
            }
        }

        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            // Null marks the initial load, which fetches only organizations whose type is Hcu.
            if (e.Argument == null)
            {
                e.Result = Directory<Organization>.Get(Proxy.Instance, new WorkingCondition("_organizationType", Comparison.Equal, OrganizationType.Hcu));
                return;
            }
            this._extendEntityType = typeof(Order);

            // A non-null condition that is not a LogicalOperation falls through to an unfiltered
            // order query.
            LogicalOperation logicalOperation = e.Argument as LogicalOperation;
            if (logicalOperation != null)
            {
                e.Result = Directory<Order>.Get(Proxy.Instance, logicalOperation);
                return;
            }
            e.Result = Directory<Order>.Get(Proxy.Instance, null);
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            TypedView.Journal.ShowProgression = false;
            TypedView.ReadOnly(false);
            // The view is unlocked and progress hidden before the error check, so a failed load
            // still leaves it editable.
            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }

            // A List<Order> fills the grid. Any other result, including null, is treated as the
            // initial organization load.
            if (e.Result is List<Order>)
            {
                List<Order> list = e.Result as List<Order>;
                TypedView.Journal.SetData(list);
            }
            else
            {
                // This cast relies on the OrderSearchPanel installed in OnViewSet.
                OrderSearchPanel panel = (OrderSearchPanel)TypedView.Journal.JournalSearch;

                panel.OrganizationBindingSource.DataSource = e.Result as List<Organization>;
                panel.BudgetBindingSource.DataSource = ConstDirectory.Inst.FinSource;
                panel.OrderStateBindingSource.DataSource = ConstDirectory.Inst.OrderState;

                // For users whose organization type is Hcu, the panel preselects their own
                // organization.
                if (User.Instance.OrganizationTypeId == OrganizationType.Hcu)
                {
                    panel.CurrentOrganization = User.Instance.OrganizationId;
                }
            }
        }
    }
}
