/*
 * User control that places a report parameter panel above an EntityReportViewer, with a progress
 * panel that can cover the viewer. Callers swap the parameter panel through JournalSearch, toggle
 * progress and report generation, and receive closing requests through the Closing event.
 */
using System;
using System.Windows.Forms;
using Client.Controls;

namespace Client
{
    /// <summary>
    /// Представление отчета: панель параметров (с кнопкой формирования) над просмотром отчета
    /// </summary>
    public partial class ReportViewPanel : UserControl, IReportView
    {
        private IEntitySearch _journalSearch;

        public event EventHandler Closing;

        public ReportViewPanel()
        {
            InitializeComponent();
        }

        public BindingSource BindingData
        {
            get { return _bindingSource; }
        }

        public bool ShowProgress
        {
            set
            {
                // The progress panel and the viewer both fill the same area, so BringToFront is
                // what makes the progress panel cover the viewer.
                _progressPanel.Visible = value;
                if (value)
                    _progressPanel.BringToFront();
            }
        }

        public EntityReportViewer EntityReportViewer
        {
            get { return _entityReportViewer; }
        }

        /// <summary>
        /// Панель параметров отчета; ставится над отчетом по своей высоте
        /// </summary>
        public IEntitySearch JournalSearch
        {
            get { return _journalSearch; }
            set
            {
                // Clearing first keeps at most one parameter panel in the host; a null or
                // non-Control value leaves the host empty while still being stored.
                _parametersHost.Controls.Clear();
                _journalSearch = value;
                Control control = value as Control;
                if (control != null)
                {
                    // The height is copied before docking, because Fill would otherwise size the
                    // control to the host's height.
                    _parametersHost.Height = control.Height;
                    control.Dock = DockStyle.Fill;
                    _parametersHost.Controls.Add(control);
                }
            }
        }

        public bool GenerateReportEnabled
        {
            set { _parametersHost.Enabled = value; }
        }

        /// <summary>
        /// Просит презентер закрыть отчет
        /// </summary>
        public void Close()
        {
            if (Closing != null)
                Closing(this, EventArgs.Empty);
        }
    }
}
