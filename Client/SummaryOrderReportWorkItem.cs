/*
 * Sets up a summary order report by pairing a report panel view with a presenter, and hands the
 * presenter the given order positions before the view is attached.
 */
using System.Collections.Generic;

using GALBERIX.DorroDex.Entities.Orders;

namespace Client
{
    [AllowMultiItems(false)]
    class SummaryOrderReportWorkItem : WorkItem
    {
        public SummaryOrderReportWorkItem(List<SummaryOrderPosition> positions)
            : base()
        {
            IView view = new ReportViewPanel();
            Presenter = new SummaryOrderReportPresenter();
            ((SummaryOrderReportPresenter)Presenter).Positions = positions;
            Presenter.View = view;
        }
    }
}
