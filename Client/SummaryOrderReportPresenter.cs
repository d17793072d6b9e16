/*
 * Renders the SummaryOrderPosition list passed in through Positions into the SummaryOrder.rdlc
 * report. Loading happens in OnViewSet, so Positions must be assigned before the View, or the
 * report stays unbound.
 */
using System.Collections.Generic;
using GALBERIX.DorroDex.Entities.Documents;
using GALBERIX.DorroDex.Entities;
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities.Orders;

namespace Client
{
    class SummaryOrderReportPresenter : Presenter<IReportView>
    {
        List<SummaryOrderPosition> _positions;

        protected override string GetCaption()
        {
            return "Сводная Заявка";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();

            LoadData();
        }

        /// <summary>
        /// Write-only property. A null or unset list leaves the viewer without data and
        /// unrefreshed.
        /// </summary>
        public List<SummaryOrderPosition> Positions
        {
            set { this._positions = value; }
        }

        private void LoadData()
        {

            if (_positions != null)
            {
                BindingSource summaryOrderSource = new BindingSource(typeof(SummaryOrderPosition), "");
                summaryOrderSource.DataSource = _positions;

                TypedView.EntityReportViewer.ReportPath = "Reports\\SummaryOrder\\SummaryOrder.rdlc";
                // The dataset name must match the one declared in the rdlc file.
                TypedView.EntityReportViewer.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("GT_DorroDex_Entities_SummaryOrderPosition", summaryOrderSource));

                TypedView.EntityReportViewer.RefreshReport();
            }
        }
    }
}
