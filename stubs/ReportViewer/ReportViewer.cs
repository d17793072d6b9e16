// Stand-in for Microsoft.Reporting.WinForms (Report Viewer): the viewer control. It does not render
// the report layout; it shows the report's parameters and each data set's rows as plain tables,
// or the processing error, as the real viewer shows errors in its area.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>Тексты элементов окна просмотра отчёта.</summary>
    public interface IReportViewerMessages
    {
        string RefreshButtonToolTip { get; }
        string RefreshMenuItemText { get; }
        string NullValueText { get; }
        string TrueValueText { get; }
        string FalseValueText { get; }
        string TextNotFound { get; }
    }

    /// <summary>
    /// Окно просмотра отчёта: по RefreshReport обрабатывает LocalReport и показывает параметры
    /// и строки каждого набора данных таблицами.
    /// </summary>
    public class ReportViewer : UserControl
    {
        private readonly FlowLayoutPanel _content = new FlowLayoutPanel();
        private readonly ToolStripButton _refreshButton = new ToolStripButton("Обновить");
        private LocalReport _localReport;
        private IReportViewerMessages _messages;

        public ReportViewer()
        {
            ToolStrip toolBar = new ToolStrip();
            toolBar.Items.Add(_refreshButton);
            _refreshButton.Click += delegate { RefreshReport(); };
            _content.Dock = DockStyle.Fill;
            _content.FlowDirection = FlowDirection.TopDown;
            _content.WrapContents = false;
            _content.AutoScroll = true;
            _content.BackColor = SystemColors.Window;
            _content.Resize += delegate { FitWidths(); };
            Controls.Add(_content);
            Controls.Add(toolBar);
            Reset();
        }

        public LocalReport LocalReport { get { return _localReport; } }

        /// <summary>Тексты элементов окна.</summary>
        public IReportViewerMessages Messages
        {
            get { return _messages; }
            set
            {
                _messages = value;
                _refreshButton.Text = value.RefreshMenuItemText;
                _refreshButton.ToolTipText = value.RefreshButtonToolTip;
            }
        }

        /// <summary>Обрабатывает отчёт и показывает результат.</summary>
        public void RefreshReport()
        {
            _content.SuspendLayout();
            foreach (Control control in new List<Control>(_content.Controls.Cast<Control>())) control.Dispose();
            try
            {
                // Unlike the Report Viewer control, which processes the report in the background
                // and signals the end with RenderingComplete, this stub processes the report on
                // the calling thread. The tables or the error are already in place when
                // RefreshReport returns.
                foreach (ReportSection section in _localReport.Process()) AddSection(section);
            }
            catch (LocalProcessingException ex)
            {
                string message = ex.Message + (ex.InnerException == null ? "" : Environment.NewLine + ex.InnerException.Message);
                _content.Controls.Add(new Label { Text = message, ForeColor = Color.Red, AutoSize = true });
            }
            _content.ResumeLayout();
            FitWidths();
        }

        /// <summary>Начинает с нового пустого отчёта.</summary>
        public void Reset()
        {
            _localReport = new LocalReport();
            _localReport.Refreshed += delegate { RefreshReport(); };
            _content.Controls.Clear();
        }

        private void AddSection(ReportSection section)
        {
            _content.Controls.Add(new Label { Text = section.Title, Font = new Font(Font, FontStyle.Bold), AutoSize = true });
            if (section.Rows.Count == 0 && _messages != null)
            {
                _content.Controls.Add(new Label { Text = _messages.TextNotFound, AutoSize = true });
                return;
            }
            DataGridView grid = new DataGridView();
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.RowHeadersVisible = false;
            grid.BackgroundColor = SystemColors.Window;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            foreach (string column in section.Columns) grid.Columns.Add(column, column);
            foreach (object[] row in section.Rows) grid.Rows.Add(Array.ConvertAll(row, FormatValue));
            grid.Height = grid.ColumnHeadersHeight + Math.Min(section.Rows.Count, 20) * grid.RowTemplate.Height + 20;
            _content.Controls.Add(grid);
        }

        private object FormatValue(object value)
        {
            if (_messages == null) return value;
            if (value == null) return _messages.NullValueText;
            if (value is bool) return (bool)value ? _messages.TrueValueText : _messages.FalseValueText;
            return value;
        }

        private void FitWidths()
        {
            foreach (Control control in _content.Controls)
            {
                if (control is DataGridView) control.Width = _content.ClientSize.Width - 10;
            }
        }
    }
}
