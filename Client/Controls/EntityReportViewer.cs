using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace Client.Controls
{
    /// <summary>
    /// Просмотр локального отчёта (.rdlc) экрана отчёта: путь к определению, источники данных и
    /// построение; подписи окна — на русском.
    /// </summary>
    public partial class EntityReportViewer : UserControl
    {
        public EntityReportViewer()
        {
            InitializeComponent();
            _reportViewer.Messages = new ReportViewerToolBarLocalization();
        }

        public ReportViewer ReportViewer
        {
            get { return _reportViewer; }
        }

        /// <summary>
        /// Путь к определению отчёта.
        /// </summary>
        public string ReportPath
        {
            get { return _reportViewer.LocalReport.ReportPath; }
            set { _reportViewer.LocalReport.ReportPath = value; }
        }

        /// <summary>
        /// Источники данных отчёта.
        /// </summary>
        public ReportDataSourceCollection DataSources
        {
            get { return _reportViewer.LocalReport.DataSources; }
        }

        /// <summary>
        /// Строит отчёт.
        /// </summary>
        public void RefreshReport()
        {
            _reportViewer.RefreshReport();
        }

        /// <summary>
        /// Начинает с пустого отчёта: без пути, источников и параметров.
        /// </summary>
        public void ReportViewerReset()
        {
            _reportViewer.Reset();
        }
    }
}
