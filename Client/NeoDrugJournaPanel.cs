/*
 * Hosts a search panel above a stock grid, with a progress overlay on top. The owner fills the
 * exposed binding sources and sets ShowProgress while it loads data. Clicks on the print and close
 * buttons are raised as Print and Closing, and the search panel's SearchBegin is passed out
 * unchanged. ReadOnly locks searching and printing but leaves closing available.
 */
using System;
using System.Windows.Forms;
using Client.Controls;
using DevExpress.XtraGrid;

namespace Client
{
    /// <summary>
    /// Журнал лекарственных средств склада: панель поиска и таблица остатков
    /// </summary>
    public partial class NeoDrugJournaPanel : UserControl, INeoDrugJournaPanel
    {
        /// <summary>
        /// Created once and never replaced. The constructor docks it to fill the whole control, so
        /// whenever it is visible it covers both the search panel and the grid.
        /// </summary>
        private readonly ProgressPanel _progressPanel = new ProgressPanel();

        public event EventHandler Closing;
        public event EventHandler Saving;
        public event EventHandler Print;
        public event SearchEventHandler SearchBegin;

        public NeoDrugJournaPanel()
        {
            InitializeComponent();
            // Added after InitializeComponent, so it comes after the designer controls in the
            // collection. It starts hidden until ShowProgress is set to true.
            Controls.Add(_progressPanel);
            _progressPanel.Visible = false;
            _progressPanel.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Returns the same instance as WarehouseDrugsBindingSource, so data assigned through
        /// either property reaches the same list.
        /// </summary>
        public BindingSource BindingData
        {
            get { return _warehouseDrugsBindingSource; }
        }

        public bool ShowProgress
        {
            set
            {
                _progressPanel.Visible = value;
                // Controls added later sit behind earlier ones in z-order, so the overlay is
                // brought to the front on every set. Without this the grid would draw over it.
                _progressPanel.BringToFront();
            }
        }

        public BindingSource WarehouseDivisionBindingSource
        {
            get { return _searchPanel.WarehouseDivisionBindingSource; }
        }

        public BindingSource WarehouseDrugsBindingSource
        {
            get { return _warehouseDrugsBindingSource; }
        }

        public BindingSource PositionStateBindingSource
        {
            get { return _positionStateBindingSource; }
        }

        public BindingSource DrugItemStateBindingSource
        {
            get { return _drugItemStateBindingSource; }
        }

        /// <summary>
        /// Write-only: the value is forwarded to the search panel, which keeps it.
        /// </summary>
        public int WarehouseDivisionID
        {
            set { _searchPanel.WarehouseDivisionID = value; }
        }

        /// <summary>
        /// Таблица остатков (для печати)
        /// </summary>
        public GridControl Grid
        {
            get { return _gridControl; }
        }

        /// <summary>
        /// Панель поиска (печатает свои условия заголовком)
        /// </summary>
        public IEntitySearch SearchPanel
        {
            get { return _searchPanel; }
        }

        public void Search()
        {
            _searchPanel.Search();
        }

        /// <summary>
        /// Сбрасывает отбор строк таблицы: в этом журнале строки не отбираются, показывается весь
        /// результат поиска
        /// </summary>
        public void ClearFilter()
        {
        }

        /// <summary>
        /// The close button is left enabled, so a read-only journal can still be closed.
        /// </summary>
        public void ReadOnly(bool p)
        {
            _searchPanel.Enabled = !p;
            _printButton.Enabled = !p;
        }

        /// <summary>
        /// Passes on the very same args object. With no subscriber the notification is dropped.
        /// </summary>
        private void SearchPanel_SearchBegin(SearchEventArgs args)
        {
            if (SearchBegin != null)
                SearchBegin(args);
        }

        private void PrintButton_Click(object sender, EventArgs e)
        {
            if (Print != null)
                Print(this, EventArgs.Empty);
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            if (Closing != null)
                Closing(this, EventArgs.Empty);
        }
    }
}
