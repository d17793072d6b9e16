/*
 * Renders an order as a local report when the view is attached. If an entity is present, it is
 * cast to Order. The order and its positions, fetched by the order's id, are each wrapped in a
 * binding source. Both are added as the report's data sources before refreshing.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Directories.Framework;

namespace Client
{
    class OrderReportPresenter : Presenter<IReportView>
    {
        protected override string GetCaption()
        {
            return "Заявка";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            LoadData();
        }

        private void LoadData()
        {
            // With no entity the report viewer is left untouched.
            if (Entity != null)
            {
                try
                {
                    GALBERIX.DorroDex.Entities.Orders.Order order = (GALBERIX.DorroDex.Entities.Orders.Order)Entity;
                    BindingSource orderBindingSource = new BindingSource(typeof(GALBERIX.DorroDex.Entities.Orders.Order), "");
                    orderBindingSource.DataSource = order;

                    BindingSource positionOrderBindingSource = new BindingSource(typeof(GALBERIX.DorroDex.Entities.Orders.OrderPositionsView), "");
                    positionOrderBindingSource.DataSource = Directory<GALBERIX.DorroDex.Entities.Orders.OrderPositionsView>.Get(Proxy.Instance, new Condition("_orderId", Comparison.Equal, (Entity as GALBERIX.DorroDex.Entities.Orders.Order).Id));
                    
                    base.TypedView.EntityReportViewer.ReportPath = "Reports\\Order\\Order.rdlc";
                    // The data source names must match the dataset names declared in the report
                    // definition, or the report cannot bind them.
                    base.TypedView.EntityReportViewer.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("GT_DorroDex_Entities_Order", orderBindingSource));
                    base.TypedView.EntityReportViewer.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("GT_DorroDex_Entities_OrderPositionsView", positionOrderBindingSource));
                    base.TypedView.EntityReportViewer.RefreshReport();
                }
                catch (Exception ex)
                {
                    // Errors from the cast, the positions query or report loading all go to
                    // OnException.
                    OnException(ex);
                }
            }
        }
    }
}
