/*
 * Creates a report work item: a by-benefit report presenter shown through a new report viewer
 * panel, with no entity assigned.
 */
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using GALBERIX.DorroDex.ClientProxy;

namespace Client
{
    class PrReportByBenefitWorkItem : WorkItem
    {
        public PrReportByBenefitWorkItem()
        {
            IView view = new ReportViewPanel();
            this.Presenter = new PrReportByBenefitPresenter();
            this.Presenter.View = view;
        }
    }
}
