/*
 * Builds a prescription report work item: each constructor creates a ReportViewPanel and a
 * PrescriptionReportPresenter, from a prescription id or a PrescriptionView, and attaches the view
 * to the presenter.
 */
using System;
using GALBERIX.DorroDex.Entities.Prescriptions;

namespace Client
{
    [AllowMultiItems(false)]
    class PrescriptionReportWorkItem : WorkItem
    {
        public PrescriptionReportWorkItem(Guid prescriptionId)
        {
            IView view = new ReportViewPanel();
            Presenter = new PrescriptionReportPresenter(prescriptionId);
            Presenter.View = view;
        }

        public PrescriptionReportWorkItem(PrescriptionView prescription)
        {
            IView view = new ReportViewPanel();
            Presenter = new PrescriptionReportPresenter(prescription);
            Presenter.View = view;
        }
    }
}
