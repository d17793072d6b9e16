using GALBERIX.DorroDex.Entities.Documents.Purchase;
using Microsoft.Reporting.WinForms;

namespace Client
{
    /// <summary>
    /// Печатная форма закупки; открывается из карточки закупки
    /// </summary>
    [AllowMultiItems(false)]
    class PurchaseReportWorkItem : WorkItem
    {
        /// <summary>
        /// Презентер только строит отчет, поэтому определение отчета и его данные (закупка и ее
        /// позиции) отдаются просмотру до того, как его получит презентер.
        /// </summary>
        public PurchaseReportWorkItem(Purchase purchase)
        {
            ReportViewPanel view = new ReportViewPanel();
            view.EntityReportViewer.ReportPath = "Reports\\Purchase\\Purchase.rdlc";
            view.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DorroDex_Entities_Purchase", new[] { purchase }));
            view.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DorroDex_Entities_PurchasePositionView", purchase.Positions));
            Presenter = new PurchaseReportPresenter();
            Presenter.Entity = purchase;
            Presenter.View = view;
        }
    }
}
