using System;
using System.Collections.Generic;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Orders;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using System.ComponentModel;
using GALBERIX.DorroDex.ClientProxy;
using DevExpress.XtraEditors;

namespace Client
{
    class OrderPositionPresenter : Presenter<IOrderPositionView>
    {
        protected override string GetCaption()
        {
            return "Позиции заявки на закупку ЛС";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.Find += new EventHandler(TypedView_Find);
            // Defaults to the current year, the first quarter and funding source 1. The quarters are
            // bound once, here, so a Find keeps the chosen one.
            List<GALBERIX.DorroDex.Entities.ConstRefs.ByteRef> quarter = new List<GALBERIX.DorroDex.Entities.ConstRefs.ByteRef>();
            quarter.Add(new GALBERIX.DorroDex.Entities.ConstRefs.ByteRef(1, "1"));
            quarter.Add(new GALBERIX.DorroDex.Entities.ConstRefs.ByteRef(2, "2"));
            quarter.Add(new GALBERIX.DorroDex.Entities.ConstRefs.ByteRef(3, "3"));
            quarter.Add(new GALBERIX.DorroDex.Entities.ConstRefs.ByteRef(4, "4"));
            TypedView.Quarter.ValueMember = "Id";
            TypedView.Quarter.DisplayMember = "Value";
            TypedView.Quarter.DataSource = quarter;
            TypedView.Year.EditValue = DateTime.Now.Year;
            TypedView.Budget.Properties.DataSource = GALBERIX.DorroDex.Entities.ConstRefs.ConstDirectory.Inst.FinSource;
            TypedView.Budget.EditValue = (Byte)1;
            // The first load passes no condition: it only fills the lookups, and no positions are
            // fetched.
            RunAsyncLoad(null);
        }

        private void TypedView_Find(object sender, EventArgs e)
        {
            LogicalOperation condition = new LogicalOperation(LogicalOperationType.And);
            condition.Conditions.Add(new Condition("_year", Comparison.Equal, TypedView.Year.EditValue));
            // The quarter list is bound when the screen opens, so a quarter is always selected.
            condition.Conditions.Add(new Condition("_halfYear", Comparison.Equal, ((GALBERIX.DorroDex.Entities.ConstRefs.ByteRef)TypedView.Quarter.SelectedItem).Id));
            // Funding source is optional; when it is cleared, every source matches.
            if (TypedView.Budget.EditValue != null)
            {
                condition.Conditions.Add(new Condition("_budget", Comparison.Equal, (Byte)TypedView.Budget.EditValue));
            }
            
            RunAsyncLoad(condition);
        }

        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            // The lookups are fetched on every load, including each Find; RunWorkerCompleted binds
            // them on the screen's thread. The result is drugs at 0, organizations at 1 and, after a
            // Find, positions at 2.
            List<object> result = new List<object>();
            result.Add(Directory<GALBERIX.DorroDex.Entities.Drug.Directory.DrugDirectory>.Get(Proxy.Instance, null));

            result.Add(Directory<GALBERIX.DorroDex.Entities.Organizations.Organization>.Get(Proxy.Instance, null));

            if (e.Argument != null)
            {
                LogicalOperation condition = (LogicalOperation)e.Argument;
                // Only positions of formed orders are listed; this is added to whatever condition
                // the caller built.
                condition.Conditions.Add(new Condition("_orderState", Comparison.Equal, OrderState.Accepted));
                List<OrderPositionsView> pos = Directory<OrderPositionsView>.Get(Proxy.Instance, condition);
                result.Add(pos);
            }
            e.Result = result;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }
            List<object> result = (List<object>)e.Result;
            TypedView.DrugBindingSource.DataSource = result[0];
            TypedView.OrganizationBindingSource.DataSource = result[1];
            // There are no positions on the lookup-only first load, so the existing grid data is
            // not replaced.
            if (result.Count > 2)
            {
                List<OrderPositionsView> pos = result[2] as List<OrderPositionsView>;
                TypedView.BindingData.DataSource = pos;
            }
        }
    }
}
