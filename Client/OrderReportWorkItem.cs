/*
 * Builds the work item that shows an order as a report, pairing a ReportViewPanel with an
 * OrderReportPresenter.
 */
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Orders;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.ConstRefs;

namespace Client
    {
    [AllowMultiItems(false)]
    class OrderReportWorkItem : WorkItem
        {
        public OrderReportWorkItem(Order document)
            {
            IView view = new ReportViewPanel();
            Presenter = new OrderReportPresenter();
            // The order is handed to the presenter before the view is attached.
            Presenter.Entity = document;
            Presenter.View = view;
            }
        } 
    }
