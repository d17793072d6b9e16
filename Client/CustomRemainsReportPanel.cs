/*
 * A WinForms user control that shows a stock remains-and-movement report in a DevExpress grid,
 * with a replaceable parameters panel on top, the grid in the middle and a button bar below. The
 * parameters panel holds all report settings (filters, grouping list, visual grouping, totals),
 * and the control hands them on through read-only properties that query the panel at each call.
 * The Apply button first hides every column, then picks a grouped or a flat layout and assigns
 * visible indices in list order, and only then raises RefreshMasterDetailGrid. The Print, Expand
 * and Collapse buttons act on the same master view. A progress overlay covers the whole control
 * while ShowProgress is true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System.Linq;
using Client.Controls;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.ReportEntities.CustomReports;
using GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.RemainsAndMoving;
using DevExpress.Data;
using GALBERIX.DorroDex.Entities.ConstRefs;

namespace Client
{
    /// <summary>
    /// Report panel built on one GridControl with a master view and a detail view joined by the
    /// "Child" relation. Grouped mode uses the master total columns plus the plain-named detail
    /// columns. Flat mode uses the master columns whose names end in 1, together with the master
    /// total columns.
    /// </summary>
    public class CustomRemainsReportPanel : UserControl, ICustomReportView
    {
        #region Fields

        /// <summary>
        /// The progress overlay is created with the control and never replaced. Only the
        /// ShowProgress setter changes its visibility and z-order.
        /// </summary>
        private readonly
            Controls.ProgressPanel
                _progressPanel = new Controls.ProgressPanel();

        /// <summary>
        /// Backing field for ParametersPanel. Every pass-through property reads it at call time, so
        /// after a swap the next Apply uses the new panel's settings.
        /// </summary>
        private IParametersPanel _parametersPanel;

        #endregion

        #region Constructors

        public CustomRemainsReportPanel(IParametersPanel parametersPanel)
        {
            // InitializeComponent has to run first, because the ParametersPanel setter places the
            // panel into _tableLayoutPanel, and that control is created there.
            InitializeComponent();

            ParametersPanel = parametersPanel;

            // The progress panel is added after InitializeComponent and docked to fill the whole
            // control. ShowProgress brings it to the front so it covers the table layout.
            Controls.Add(_progressPanel);
            _progressPanel.Dock = DockStyle.Fill;

            // Supplies the rows for the purchase period lookup, which shows Value for the stored
            // Id. Only colPurchasePeriod1 uses that editor; colPurchasePeriod shows the raw value.
            _purchasePeriodBindingSource.DataSource = ConstDirectory.Inst.PurchasePeriod;
        }

        #endregion
        
        #region Properies

        /// <summary>
        /// Write-only property: the current panel is reached only through the pass-through
        /// properties further down, never returned as a whole.
        /// </summary>
        public IParametersPanel ParametersPanel
        {
            set
            {
                // The old panel is removed before the new one is added, so only one panel ever
                // sits in row 0, the auto-sized row above the grid. The value must be a Control at
                // runtime, otherwise the cast throws InvalidCastException.
                _tableLayoutPanel.Controls.Remove((Control)(object)_parametersPanel);
                _parametersPanel = value;
                // Cell column 0, row 0. InitializeComponent has already put the grid in row 1 and
                // the button bar in row 2, so this row is reserved for the parameters panel.
                _tableLayoutPanel.Controls.Add((Control)(object)_parametersPanel, 0, 0);
                ((Control)(object)_parametersPanel).Dock = DockStyle.Fill;
            }
        }

        #endregion

        #region Events

        #region ICustomReportView Members

        public event EventHandler Closing;

        public BindingSource BindingData
        {
            // Always throws. Callers must use RemainsBindingSource or BindingList instead.
            get { throw new NotSupportedException(); }
        }

        public bool ShowProgress
        {
            set
            {
                // Layout is suspended so the visibility change and the z-order change are laid out
                // in a single pass.
                SuspendLayout();

                _progressPanel.Visible = value;
                // WinForms draws controls added later below those added earlier, and the overlay
                // is added after _tableLayoutPanel. Without BringToFront it would stay hidden
                // under the grid. The call also runs when hiding, where it has no visible effect.
                _progressPanel.BringToFront();

                ResumeLayout(true);
            }
        }

        /// <summary>
        /// Taken from the current parameters panel each time it is read, so it follows a panel
        /// swap.
        /// </summary>
        public Dictionary<string, BindingSource> BindingList
        {
            get { return _parametersPanel.BindingList; }
        }

        /// <summary>
        /// The grid's DataSource is this binding source. At design time its DataSource is the
        /// RemainsCustomReport type, which gives the grid its field list before any rows are
        /// assigned.
        /// </summary>
        public BindingSource RemainsBindingSource
        {
            get { return _remainsBindingSource; }
        }

        public event EventHandler PrintReport;

        private void _printSimpleButton_Click(object sender, EventArgs e)
        {
            // The event is raised with null arguments, so handlers must not read e.
            if (PrintReport != null)
                PrintReport(this, null);
        }

        public event EventHandler RefreshMasterDetailGrid;

        private void ApplySimpleButton_Click(object sender, EventArgs e)
        {
            // Every column in both views is hidden first, because the visibility methods below
            // only assign VisibleIndex to the columns picked for this run. In XtraGrid, setting a
            // non-negative VisibleIndex also makes the column visible. Without this reset, columns
            // from the previous Apply would stay on screen next to the new ones.
            foreach (GridColumn col in _masterGridView.Columns)
                col.Visible = false;
            foreach (GridColumn col in _detailGridView.Columns)
                col.Visible = false;
            if (_parametersPanel.VisualGrouping !=
                CustomReportGrouping.None)
            {
                // Detail buttons are needed to open each group's rows, and the group panel is
                // hidden in this mode.
                _masterGridView.OptionsView.ShowDetailButtons = true;
                _masterGridView.OptionsView.ShowGroupPanel = false;
                // Builds both the master and the detail column sets. The branch rests on
                // VisualGrouping, which the method reads again from the panel.
                SetMasterDetailVisibility();
            }
            else
            {
                // Flat layout: no detail rows, and the group panel lets the user group the master
                // rows by dragging columns.
                _masterGridView.OptionsView.ShowDetailButtons = false;
                _masterGridView.OptionsView.ShowGroupPanel = true;
                // Builds only master columns. Any detail columns stay hidden after the reset
                // above, and detail buttons are off, so no detail level is reachable.
                SetMasterVisibility();
            }
            // The event is raised only after the columns are laid out, so the handler reloads data
            // into a grid whose visible columns already match the current parameters.
            if (RefreshMasterDetailGrid != null)
                RefreshMasterDetailGrid(this, null);
        }

        /// <summary>
        /// Grouped layout: the master row shows the number, the group text and the totals, and the
        /// detail rows show the remaining grouping fields and the same totals.
        /// </summary>
        private void SetMasterDetailVisibility()
        {
            // colNum always stays first in the master view. midx starts after it, and colGroupText
            // takes index 1.
            colNum.VisibleIndex = 0;
            // Next free master index. After colGroupText it is 2, and the totals loop at the end
            // continues from there.
            int midx = 1;

            colGroupText.VisibleIndex = midx++;
            // Groupings without a case here leave the caption unchanged, so it keeps whatever
            // value it had last.
            switch (_parametersPanel.VisualGrouping)
            {
                case CustomReportGrouping.Drug:
                    colGroupText.Caption = "Наименование ЛС";
                    break;
                case CustomReportGrouping.DrugSeries:
                    colGroupText.Caption = "Серия ЛС";
                    break;
                case CustomReportGrouping.Producer:
                    colGroupText.Caption = "Производитель";
                    break;
                case CustomReportGrouping.DocumentText:
                    colGroupText.Caption = "Документ";
                    break;
                case CustomReportGrouping.DestinationOrganization:
                    colGroupText.Caption = "Получатель";
                    break;
            }

            // Detail columns have no number column, so their indices start at 0.
            int didx = 0;
            foreach (CustomReportGrouping item in _parametersPanel.Grouping)
            {
                // The visual grouping key is left out of the detail columns because its value is
                // already shown in colGroupText on the master row. Column order follows the order
                // of the Grouping list, not the enum order.
                if (item != _parametersPanel.VisualGrouping)
                {
                    // Groupings with no case here, such as a None entry, add no column and do not
                    // advance didx, so the following columns close up without a gap.
                    switch (item)
                    {
                        case CustomReportGrouping.DocumentDate:
                            colDocumentDate.VisibleIndex = didx++;
                            break;
                        case CustomReportGrouping.DocumentText:
                            colDocumentText.VisibleIndex = didx++;
                            break;
                        case CustomReportGrouping.Organization:
                            colOrganization.VisibleIndex = didx++;
                            break;
                        case CustomReportGrouping.WarehouseDivision:
                            colWarehouseDivision.VisibleIndex = didx++;
                            break;
                        case CustomReportGrouping.Contractor:
                            colContractor.VisibleIndex = didx++;
                            break;
                        case CustomReportGrouping.DrugMnn:
                            colMnn.VisibleIndex = didx++;
                            break;
                        case CustomReportGrouping.DrugTrn:
                            colTrn.VisibleIndex = didx++;
                            break;
                        case CustomReportGrouping.Drug:
                            colDrug.VisibleIndex = didx++;
                            break;
                        case CustomReportGrouping.SourceOrganization:
                            colSourceOrganization.VisibleIndex = didx++;
                            break;
                        case CustomReportGrouping.DestinationOrganization:
                            colDestinationOrganization.VisibleIndex = didx++;
                            break;
                        case CustomReportGrouping.Price:
                            colPrice.VisibleIndex = didx++;
                            break;
                        case CustomReportGrouping.DrugSeries:
                            colDrugSeries.VisibleIndex = didx++;
                            break;
                        case CustomReportGrouping.ExpirationDate:
                            colExpirationDate.VisibleIndex = didx++;
                            break;
                        case CustomReportGrouping.Producer:
                            colProducer.VisibleIndex = didx++;
                            break;
                        case CustomReportGrouping.InputDocNum:
                            colInputDocNum.VisibleIndex = didx++;
                            break;
                        case CustomReportGrouping.DocumentType:
                            colDocumentType.VisibleIndex = didx++;
                            break;
                        case CustomReportGrouping.DrugCode:
                            colDrugCode.VisibleIndex = didx++;
                            break;
                        case CustomReportGrouping.PurchaseYear:
                            // PurchaseYear is shown by colPurchase, whose FieldName is
                            // PurchaseYear even though the column name differs.
                            colPurchase.VisibleIndex = didx++;
                            break;
                        case CustomReportGrouping.PurchasePeriod:
                            colPurchasePeriod.VisibleIndex = didx++;
                            break;
                        case CustomReportGrouping.HCU:
                            colHCU.VisibleIndex = didx ++;
                            break;
                    }
                }

            }

            // Each selected total appears twice: in the master view after the group text, and in
            // the detail view after the detail grouping columns. midx and didx continue from where
            // they stopped. Example: Grouping [Drug, DocumentDate, Price], VisualGrouping Drug,
            // TotalFields [Start_Count, Finish_Count] gives master colNum 0, colGroupText 1,
            // colStartCount 2, colFinishCount 3, and detail colDocumentDate 0, colPrice 1,
            // colStartCount1 2, colFinishCount1 3.
            foreach (CustomReportTotals item in _parametersPanel.TotalFields)
            {
                // Totals are placed in TotalFields order, not enum order. Totals left out of the
                // list keep the hidden state set in ApplySimpleButton_Click.
                switch (item)
                {
                    case CustomReportTotals.FinishCount:
                        colFinishCount.VisibleIndex = midx++;
                        // A master total and its 1-suffixed detail copy bind the same field name.
                        // The master row and its detail rows therefore read the same property at
                        // two levels of the data.
                        colFinishCount1.VisibleIndex = didx++; 
                        break;
                    case CustomReportTotals.FinishSumPrice:
                        colFinishSumPrice.VisibleIndex = midx++;
                        colFinishSumPrice1.VisibleIndex = didx++; 
                        break;
                    case CustomReportTotals.InputCount:
                        colInputCount.VisibleIndex = midx++;
                        colInputCount1.VisibleIndex = didx++; 
                        break;
                    case CustomReportTotals.InputSumPrice:
                        colInputSumPrice.VisibleIndex = midx++;
                        colInputSumPrice1.VisibleIndex = didx++; 
                        break;
                    case CustomReportTotals.OutputCount:
                        colOutputCount.VisibleIndex = midx++;
                        colOutputCount1.VisibleIndex = didx++; 
                        break;
                    case CustomReportTotals.OutputSumPrice:
                        colOutputSumPrice.VisibleIndex = midx++;
                        colOutputSumPrice1.VisibleIndex = didx++; 
                        break;
                    case CustomReportTotals.StartCount:
                        colStartCount.VisibleIndex = midx++;
                        colStartCount1.VisibleIndex = didx++; 
                        break;
                    case CustomReportTotals.StartSumPrice:
                        colStartSumPrice.VisibleIndex = midx++;
                        colStartSumPrice1.VisibleIndex = didx++; 
                        break;
                }
            }
        }

        /// <summary>
        /// Flat layout: the number first, then the grouping fields in list order, then the totals,
        /// all in the master view.
        /// </summary>
        private void SetMasterVisibility()
        {
            colNum.VisibleIndex = 0;
            // Example: Grouping [Drug, Price] with TotalFields [InputCount] gives colNum 0,
            // colDrug1 1, colPrice1 2, colInputCount 3. The grouping columns always come before
            // the totals.
            int idx = 1;

            foreach (CustomReportGrouping item in _parametersPanel.Grouping)
            {
                // This method runs only when VisualGrouping is None, so this check only skips a
                // None entry in the Grouping list.
                if (item != _parametersPanel.VisualGrouping)
                {
                    switch (item)
                    {
                        case CustomReportGrouping.DocumentDate:
                            // In flat mode every grouping field uses the 1-suffixed column, which
                            // lives in the master view. The plain-named copies belong to the
                            // detail view, which this layout never shows.
                            colDocumentDate1.VisibleIndex = idx++;
                            break;
                        case CustomReportGrouping.DocumentText:
                            colDocumentText1.VisibleIndex = idx++;
                            break;
                        case CustomReportGrouping.Organization:
                            colOrganization1.VisibleIndex = idx++;
                            break;
                        case CustomReportGrouping.WarehouseDivision:
                            colWarehouseDivision1.VisibleIndex = idx++;
                            break;
                        case CustomReportGrouping.Contractor:
                            colContractor1.VisibleIndex = idx++;
                            break;
                        case CustomReportGrouping.DrugMnn:
                            colMnn1.VisibleIndex = idx++;
                            break;
                        case CustomReportGrouping.DrugTrn:
                            colTrn1.VisibleIndex = idx++;
                            break;
                        case CustomReportGrouping.Drug:
                            colDrug1.VisibleIndex = idx++;
                            break;
                        case CustomReportGrouping.SourceOrganization:
                            colSourceOrganization1.VisibleIndex = idx++;
                            break;
                        case CustomReportGrouping.DestinationOrganization:
                            colDestinationOrganization1.VisibleIndex = idx++;
                            break;
                        case CustomReportGrouping.Price:
                            colPrice1.VisibleIndex = idx++;
                            break;
                        case CustomReportGrouping.DrugSeries:
                            colDrugSeries1.VisibleIndex = idx++;
                            break;
                        case CustomReportGrouping.ExpirationDate:
                            colExpirationDate1.VisibleIndex = idx++;
                            break;
                        case CustomReportGrouping.Producer:
                            colProducer1.VisibleIndex = idx++;
                            break;
                        case CustomReportGrouping.InputDocNum:
                            colInputDocNum1.VisibleIndex = idx++;
                            break;
                        case CustomReportGrouping.DocumentType:
                            colDocumentType1.VisibleIndex = idx++;
                            break;
                        case CustomReportGrouping.DrugCode:
                            colDrugCode1.VisibleIndex = idx++;
                            break;
                        case CustomReportGrouping.PurchaseYear:
                            colPurchase1.VisibleIndex = idx++;
                            break;
                        case CustomReportGrouping.PurchasePeriod:
                            colPurchasePeriod1.VisibleIndex = idx++;
                            break;
                        case CustomReportGrouping.HCU:
                            colHCU1.VisibleIndex = idx++;
                            break;
                    }
                }

            }

            // In the flat layout, the totals reuse the master total columns from the grouped
            // layout. Their footer and group-footer sums are set in InitializeComponent and apply
            // in both modes.
            foreach (CustomReportTotals item in _parametersPanel.TotalFields)
            {
                switch (item)
                {
                    case CustomReportTotals.FinishCount:
                        // With the group panel on in flat mode, the user can drag these columns to
                        // group by them. The GroupSummary sums set in InitializeComponent then
                        // appear in the group footers, which are always shown.
                        colFinishCount.VisibleIndex = idx++;
                        break;
                    case CustomReportTotals.FinishSumPrice:
                        colFinishSumPrice.VisibleIndex = idx++;
                        break;
                    case CustomReportTotals.InputCount:
                        colInputCount.VisibleIndex = idx++;
                        break;
                    case CustomReportTotals.InputSumPrice:
                        colInputSumPrice.VisibleIndex = idx++;
                        break;
                    case CustomReportTotals.OutputCount:
                        colOutputCount.VisibleIndex = idx++;
                        break;
                    case CustomReportTotals.OutputSumPrice:
                        colOutputSumPrice.VisibleIndex = idx++;
                        break;
                    case CustomReportTotals.StartCount:
                        colStartCount.VisibleIndex = idx++;
                        break;
                    case CustomReportTotals.StartSumPrice:
                        colStartSumPrice.VisibleIndex = idx++;
                        break;
                }
            }
        }

        #endregion

        #region ICustomReport Members

        /// <summary>
        /// Returns the grid itself, with the master view as MainView and the detail view under the
        /// Child level.
        /// </summary>
        public GridControl ReportGrid
        {
            get { return _gridControl; }
        }

        /// <summary>
        /// Taken from the current parameters panel each time it is read. StartDate and EndDate
        /// below read the same dictionary.
        /// </summary>
        public Dictionary<CustomReportFilters, object> Filters
        {
            get { return _parametersPanel.Filters; }
        }

        /// <summary>
        /// Same list that the visibility methods walk. Its order decides the column order of the
        /// totals.
        /// </summary>
        public List<CustomReportTotals> TotalFields
        {
            get { return _parametersPanel.TotalFields; }
        }

        /// <summary>
        /// Its order decides the order of the grouping columns in both layouts.
        /// </summary>
        public List<CustomReportGrouping> Grouping
        {
            get { return _parametersPanel.Grouping; }
        }

        /// <summary>
        /// None selects the flat layout in ApplySimpleButton_Click. Any other value selects the
        /// grouped layout and is left out of the detail columns.
        /// </summary>
        public CustomReportGrouping VisualGrouping
        {
            get { return _parametersPanel.VisualGrouping; }
        }

        public DateTime? StartDate
        {
            get
            {
                // The start date is optional and gives null when the filter is absent. A value
                // that is not a DateTime throws InvalidCastException on unboxing.
                if (_parametersPanel.Filters.ContainsKey(CustomReportFilters.StartDate))
                    return (DateTime)_parametersPanel.Filters[CustomReportFilters.StartDate];
                else
                    return null;
            }
        }

        public DateTime EndDate
        {
            // The end date is required: a missing key throws KeyNotFoundException, and a value
            // that is not a DateTime throws InvalidCastException.
            get { return (DateTime)_parametersPanel.Filters[CustomReportFilters.EndDate]; }
        }

        #endregion

        #endregion

        #region MasterGridView

        private void CollapseButton_Click(object sender, EventArgs e)
        {
            // A single call is enough to collapse every expanded detail, unlike expanding, which
            // needs a loop.
            _masterGridView.CollapseAllDetails();
        }

        private void ExpandButton_Click(object sender, EventArgs e)
        {
            // Walks the master view's visible rows one by one; detail rows live in separate views
            // and do not change this sequence. On an empty grid the first handle is already
            // InvalidRowHandle, so the loop does nothing.
            int rowHandle = _masterGridView.GetVisibleRowHandle(0);
            // The loop ends when GetNextVisibleRow returns InvalidRowHandle after the last visible
            // master row.
            while (rowHandle != GridControl.InvalidRowHandle)
            {
                // Expanding a master row does not add rows to the master view's visible sequence,
                // so each master row is visited exactly once.
                _masterGridView.ExpandMasterRow(rowHandle);
                rowHandle = _masterGridView.GetNextVisibleRow(rowHandle);
            }
        }

        #endregion

        private void MasterGridView_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            // The row number is the row handle plus one, so data rows are numbered 1..n in view
            // order (handle 0 shows 1). Group rows have negative handles and get no number.
            if (e.Column == colNum && e.IsGetData && e.RowHandle >= 0)
            {
                // colNum's footer uses a Count summary set in InitializeComponent. It reports how
                // many rows were counted rather than adding up these numbers.
                e.Value = e.RowHandle + 1;
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Owns the two BindingSources created with it in InitializeComponent, and disposes them in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.SimpleButton _printSimpleButton;
        private DevExpress.XtraEditors.SimpleButton _applySimpleButton;
        /// <summary>
        /// A single GridControl holds both views. The master view is MainView, and the detail view
        /// is the level template for the Child relation.
        /// </summary>
        private DevExpress.XtraGrid.GridControl _gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView _masterGridView;
        /// <summary>
        /// Template for the Child level. It carries the plain-named grouping columns and the
        /// 1-suffixed total columns, and it is never editable.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView _detailGridView;
        private DevExpress.XtraGrid.Columns.GridColumn colOrganization;
        private DevExpress.XtraGrid.Columns.GridColumn colWarehouseDivision;
        private DevExpress.XtraGrid.Columns.GridColumn colContractor;
        private DevExpress.XtraGrid.Columns.GridColumn colTrn;
        private DevExpress.XtraGrid.Columns.GridColumn colMnn;
        private DevExpress.XtraGrid.Columns.GridColumn colDrug;
        private DevExpress.XtraGrid.Columns.GridColumn colDocumentDate;
        private DevExpress.XtraGrid.Columns.GridColumn colDocumentText;
        private DevExpress.XtraGrid.Columns.GridColumn colSourceOrganization;
        private DevExpress.XtraGrid.Columns.GridColumn colDestinationOrganization;
        private DevExpress.XtraGrid.Columns.GridColumn colPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colDrugSeries;
        private DevExpress.XtraGrid.Columns.GridColumn colExpirationDate;
        private DevExpress.XtraGrid.Columns.GridColumn colProducer;
        /// <summary>
        /// In the detail view the 1 suffix marks the total columns. In the master view it marks the
        /// grouping columns, so a suffix alone does not tell which view a column belongs to.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colStartCount1;
        private DevExpress.XtraGrid.Columns.GridColumn colStartSumPrice1;
        private DevExpress.XtraGrid.Columns.GridColumn colInputCount1;
        private DevExpress.XtraGrid.Columns.GridColumn colInputSumPrice1;
        private DevExpress.XtraGrid.Columns.GridColumn colOutputCount1;
        private DevExpress.XtraGrid.Columns.GridColumn colOutputSumPrice1;
        private DevExpress.XtraGrid.Columns.GridColumn colFinishCount1;
        private DevExpress.XtraGrid.Columns.GridColumn colFinishSumPrice1;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.BindingSource _remainsBindingSource;
        /// <summary>
        /// Bound to the GroupText field. It is placed only by the grouped layout, where
        /// SetMasterDetailVisibility may replace its caption.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colGroupText;
        /// <summary>
        /// The plain-named totals sit in the master view and carry both the footer sums and the
        /// group summaries, so they are used in both layouts.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colStartCount;
        private DevExpress.XtraGrid.Columns.GridColumn colStartSumPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colInputCount;
        private DevExpress.XtraGrid.Columns.GridColumn colInputSumPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colOutputCount;
        private DevExpress.XtraGrid.Columns.GridColumn colOutputSumPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colFinishCount;
        private DevExpress.XtraGrid.Columns.GridColumn colFinishSumPrice;
        /// <summary>
        /// Master-view copies of the grouping fields. Only SetMasterVisibility places them.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colOrganization1;
        private DevExpress.XtraGrid.Columns.GridColumn colWarehouseDivision1;
        private DevExpress.XtraGrid.Columns.GridColumn colContractor1;
        private DevExpress.XtraGrid.Columns.GridColumn colTrn1;
        private DevExpress.XtraGrid.Columns.GridColumn colMnn1;
        private DevExpress.XtraGrid.Columns.GridColumn colDrug1;
        private DevExpress.XtraGrid.Columns.GridColumn colDocumentDate1;
        private DevExpress.XtraGrid.Columns.GridColumn colDocumentText1;
        private DevExpress.XtraGrid.Columns.GridColumn colSourceOrganization1;
        private DevExpress.XtraGrid.Columns.GridColumn colDestinationOrganization1;
        private DevExpress.XtraGrid.Columns.GridColumn colPrice1;
        private DevExpress.XtraGrid.Columns.GridColumn colDrugSeries1;
        private DevExpress.XtraGrid.Columns.GridColumn colExpirationDate1;
        private DevExpress.XtraGrid.Columns.GridColumn colProducer1;
        private DevExpress.XtraEditors.SimpleButton _collapseButton;
        private DevExpress.XtraEditors.SimpleButton _expandButton;
        /// <summary>
        /// Unbound integer column filled by MasterGridView_CustomUnboundColumnData. Its FieldName
        /// does not match any data property.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colNum;
        /// <summary>
        /// Shared memo editor for the long text columns. Together with RowAutoHeight in both views,
        /// it lets long text wrap and rows grow taller.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colInputDocNum1;
        private DevExpress.XtraGrid.Columns.GridColumn colInputDocNum;
        private DevExpress.XtraGrid.Columns.GridColumn colDocumentType1;
        private DevExpress.XtraGrid.Columns.GridColumn colDocumentType;
        private DevExpress.XtraGrid.Columns.GridColumn colDrugCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colDrugCode;
        private DevExpress.XtraGrid.Columns.GridColumn colPurchase1;
        private DevExpress.XtraGrid.Columns.GridColumn colPurchase;
        private DevExpress.XtraGrid.Columns.GridColumn colPurchasePeriod;
        private DevExpress.XtraGrid.Columns.GridColumn colPurchasePeriod1;
        /// <summary>
        /// The constructor fills it from ConstDirectory.Inst.PurchasePeriod, which replaces the
        /// design-time ByteRef type schema with real rows.
        /// </summary>
        private System.Windows.Forms.BindingSource _purchasePeriodBindingSource;
        /// <summary>
        /// The lookup maps a stored Id to its Value text, using _purchasePeriodBindingSource as the
        /// list. Only colPurchasePeriod1 uses it.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        /// <summary>
        /// Detail-view column for HCU. colHCU1 below is its master-view twin. Both use the memo
        /// editor.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colHCU;
        private DevExpress.XtraGrid.Columns.GridColumn colHCU1;

        protected override void Dispose(bool disposing)
        {
            // Disposes the components container, which holds the BindingSources. Child controls
            // are disposed by base.Dispose, as for any WinForms control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every view, column, editor and button, and wires the Child detail level, the
        /// group summaries and the click handlers. The BeginInit/EndInit pairs delay grid and
        /// binding initialization until all properties are set. Its column set and FieldName values
        /// must match the visibility methods and the report entity's properties.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            this._detailGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colOrganization = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.colWarehouseDivision = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colContractor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTrn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMnn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDrug = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDocumentDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDocumentText = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSourceOrganization = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDestinationOrganization = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDrugSeries = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExpirationDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProducer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInputDocNum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStartCount1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStartSumPrice1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInputCount1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInputSumPrice1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOutputCount1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOutputSumPrice1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFinishCount1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFinishSumPrice1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDocumentType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDrugCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPurchase = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPurchasePeriod = new DevExpress.XtraGrid.Columns.GridColumn();
            this._gridControl = new DevExpress.XtraGrid.GridControl();
            this._remainsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._masterGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colNum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGroupText = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStartCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStartSumPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInputCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInputSumPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOutputCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOutputSumPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFinishCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFinishSumPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrganization1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWarehouseDivision1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colContractor1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTrn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMnn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDrug1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDocumentDate1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDocumentText1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSourceOrganization1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDestinationOrganization1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrice1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDrugSeries1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExpirationDate1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProducer1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInputDocNum1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDocumentType1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDrugCode1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPurchase1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPurchasePeriod1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this._purchasePeriodBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._printSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this._applySimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this._expandButton = new DevExpress.XtraEditors.SimpleButton();
            this._collapseButton = new DevExpress.XtraEditors.SimpleButton();
            this.colHCU1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHCU = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this._detailGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._remainsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._masterGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._purchasePeriodBindingSource)).BeginInit();
            this._tableLayoutPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _detailGridView
            // 
            this._detailGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colOrganization,
            this.colWarehouseDivision,
            this.colContractor,
            this.colTrn,
            this.colMnn,
            this.colDrug,
            this.colDocumentDate,
            this.colDocumentText,
            this.colSourceOrganization,
            this.colDestinationOrganization,
            this.colPrice,
            this.colDrugSeries,
            this.colExpirationDate,
            this.colProducer,
            this.colInputDocNum,
            this.colStartCount1,
            this.colStartSumPrice1,
            this.colInputCount1,
            this.colInputSumPrice1,
            this.colOutputCount1,
            this.colOutputSumPrice1,
            this.colFinishCount1,
            this.colFinishSumPrice1,
            this.colDocumentType,
            this.colDrugCode,
            this.colPurchase,
            this.colPurchasePeriod,
            this.colHCU});
            this._detailGridView.GridControl = this._gridControl;
            this._detailGridView.Name = "_detailGridView";
            this._detailGridView.OptionsBehavior.Editable = false;
            this._detailGridView.OptionsView.RowAutoHeight = true;
            this._detailGridView.OptionsView.ShowDetailButtons = false;
            this._detailGridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this._detailGridView.OptionsView.ShowGroupPanel = false;
            // 
            // colOrganization
            // 
            this.colOrganization.Caption = "Организация";
            this.colOrganization.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colOrganization.FieldName = "Organization";
            this.colOrganization.Name = "colOrganization";
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // colWarehouseDivision
            // 
            this.colWarehouseDivision.Caption = "Отдел склада";
            this.colWarehouseDivision.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colWarehouseDivision.FieldName = "WarehouseDivision";
            this.colWarehouseDivision.Name = "colWarehouseDivision";
            // 
            // colContractor
            // 
            this.colContractor.Caption = "Поставщик";
            this.colContractor.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colContractor.FieldName = "Contractor";
            this.colContractor.Name = "colContractor";
            // 
            // colTrn
            // 
            this.colTrn.Caption = "ТРН";
            this.colTrn.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colTrn.FieldName = "Trn";
            this.colTrn.Name = "colTrn";
            // 
            // colMnn
            // 
            this.colMnn.Caption = "МНН";
            this.colMnn.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colMnn.FieldName = "Mnn";
            this.colMnn.Name = "colMnn";
            // 
            // colDrug
            // 
            this.colDrug.Caption = "ЛС";
            this.colDrug.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colDrug.FieldName = "Drug";
            this.colDrug.Name = "colDrug";
            // 
            // colDocumentDate
            // 
            this.colDocumentDate.Caption = "Дата документа";
            this.colDocumentDate.FieldName = "DocumentDate";
            this.colDocumentDate.Name = "colDocumentDate";
            // 
            // colDocumentText
            // 
            this.colDocumentText.Caption = "Документ";
            this.colDocumentText.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colDocumentText.FieldName = "DocumentText";
            this.colDocumentText.Name = "colDocumentText";
            // 
            // colSourceOrganization
            // 
            this.colSourceOrganization.Caption = "Отправитель";
            this.colSourceOrganization.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colSourceOrganization.FieldName = "SourceOrganization";
            this.colSourceOrganization.Name = "colSourceOrganization";
            // 
            // colDestinationOrganization
            // 
            this.colDestinationOrganization.Caption = "Получатель";
            this.colDestinationOrganization.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colDestinationOrganization.FieldName = "DestinationOrganization";
            this.colDestinationOrganization.Name = "colDestinationOrganization";
            // 
            // colPrice
            // 
            this.colPrice.Caption = "Цена";
            this.colPrice.DisplayFormat.FormatString = "{0:c2}";
            this.colPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPrice.FieldName = "Price";
            this.colPrice.Name = "colPrice";
            // 
            // colDrugSeries
            // 
            this.colDrugSeries.Caption = "Серия ЛС";
            this.colDrugSeries.FieldName = "DrugSeries";
            this.colDrugSeries.Name = "colDrugSeries";
            // 
            // colExpirationDate
            // 
            this.colExpirationDate.Caption = "Срок годности";
            this.colExpirationDate.FieldName = "ExpirationDate";
            this.colExpirationDate.Name = "colExpirationDate";
            // 
            // colProducer
            // 
            this.colProducer.Caption = "Производитель";
            this.colProducer.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colProducer.FieldName = "Producer";
            this.colProducer.Name = "colProducer";
            // 
            // colInputDocNum
            // 
            this.colInputDocNum.Caption = "Счет-фактура";
            this.colInputDocNum.FieldName = "InputDocNum";
            this.colInputDocNum.Name = "colInputDocNum";
            // 
            // colStartCount1
            // 
            this.colStartCount1.Caption = "Нач. остаток (кол-во)";
            this.colStartCount1.DisplayFormat.FormatString = "{0:n2}";
            this.colStartCount1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colStartCount1.FieldName = "StartCount";
            this.colStartCount1.Name = "colStartCount1";
            // 
            // colStartSumPrice1
            // 
            this.colStartSumPrice1.Caption = "Нач. остаток (сумма)";
            this.colStartSumPrice1.DisplayFormat.FormatString = "{0:c2}";
            this.colStartSumPrice1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colStartSumPrice1.FieldName = "StartSumPrice";
            this.colStartSumPrice1.Name = "colStartSumPrice1";
            // 
            // colInputCount1
            // 
            this.colInputCount1.Caption = "Приход (кол-во)";
            this.colInputCount1.DisplayFormat.FormatString = "{0:n2}";
            this.colInputCount1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colInputCount1.FieldName = "InputCount";
            this.colInputCount1.Name = "colInputCount1";
            // 
            // colInputSumPrice1
            // 
            this.colInputSumPrice1.Caption = "Приход (сумма)";
            this.colInputSumPrice1.DisplayFormat.FormatString = "{0:c2}";
            this.colInputSumPrice1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colInputSumPrice1.FieldName = "InputSumPrice";
            this.colInputSumPrice1.Name = "colInputSumPrice1";
            // 
            // colOutputCount1
            // 
            this.colOutputCount1.Caption = "Расход (кол-во)";
            this.colOutputCount1.DisplayFormat.FormatString = "{0:n2}";
            this.colOutputCount1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colOutputCount1.FieldName = "OutputCount";
            this.colOutputCount1.Name = "colOutputCount1";
            // 
            // colOutputSumPrice1
            // 
            this.colOutputSumPrice1.Caption = "Расход (сумма)";
            this.colOutputSumPrice1.DisplayFormat.FormatString = "{0:c2}";
            this.colOutputSumPrice1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colOutputSumPrice1.FieldName = "OutputSumPrice";
            this.colOutputSumPrice1.Name = "colOutputSumPrice1";
            // 
            // colFinishCount1
            // 
            this.colFinishCount1.Caption = "Кон. остаток (кол-во)";
            this.colFinishCount1.DisplayFormat.FormatString = "{0:n2}";
            this.colFinishCount1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colFinishCount1.FieldName = "FinishCount";
            this.colFinishCount1.Name = "colFinishCount1";
            // 
            // colFinishSumPrice1
            // 
            this.colFinishSumPrice1.Caption = "Кон. остаток (сумма)";
            this.colFinishSumPrice1.DisplayFormat.FormatString = "{0:c2}";
            this.colFinishSumPrice1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colFinishSumPrice1.FieldName = "FinishSumPrice";
            this.colFinishSumPrice1.Name = "colFinishSumPrice1";
            // 
            // colDocumentType
            // 
            this.colDocumentType.Caption = "Вид документа";
            this.colDocumentType.FieldName = "DocumentType";
            this.colDocumentType.Name = "colDocumentType";
            // 
            // colDrugCode
            // 
            this.colDrugCode.Caption = "Код ЛС";
            this.colDrugCode.FieldName = "DrugCode";
            this.colDrugCode.Name = "colDrugCode";
            // 
            // colPurchase
            // 
            this.colPurchase.Caption = "Закупка";
            this.colPurchase.FieldName = "PurchaseYear";
            this.colPurchase.Name = "colPurchase";
            // 
            // colPurchasePeriod
            // 
            this.colPurchasePeriod.Caption = "Период закупки";
            this.colPurchasePeriod.FieldName = "PurchasePeriod";
            this.colPurchasePeriod.Name = "colPurchasePeriod";
            // 
            // _gridControl
            // 
            this._gridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._gridControl.DataSource = this._remainsBindingSource;
            gridLevelNode1.LevelTemplate = this._detailGridView;
            gridLevelNode1.RelationName = "Child";
            this._gridControl.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this._gridControl.Location = new System.Drawing.Point(3, 3);
            this._gridControl.MainView = this._masterGridView;
            this._gridControl.Name = "_gridControl";
            this._gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit1,
            this.repositoryItemLookUpEdit1});
            this._gridControl.Size = new System.Drawing.Size(815, 298);
            this._gridControl.TabIndex = 30;
            this._gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._masterGridView,
            this._detailGridView});
            // 
            // _remainsBindingSource
            // 
            this._remainsBindingSource.DataSource = typeof(RemainsCustomReport);
            // 
            // _masterGridView
            // 
            this._masterGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colNum,
            this.colGroupText,
            this.colStartCount,
            this.colStartSumPrice,
            this.colInputCount,
            this.colInputSumPrice,
            this.colOutputCount,
            this.colOutputSumPrice,
            this.colFinishCount,
            this.colFinishSumPrice,
            this.colOrganization1,
            this.colWarehouseDivision1,
            this.colContractor1,
            this.colTrn1,
            this.colMnn1,
            this.colDrug1,
            this.colDocumentDate1,
            this.colDocumentText1,
            this.colSourceOrganization1,
            this.colDestinationOrganization1,
            this.colPrice1,
            this.colDrugSeries1,
            this.colExpirationDate1,
            this.colProducer1,
            this.colInputDocNum1,
            this.colDocumentType1,
            this.colDrugCode1,
            this.colPurchase1,
            this.colPurchasePeriod1,
            this.colHCU1});
            this._masterGridView.GridControl = this._gridControl;
            this._masterGridView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this._masterGridView.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "InputCount", this.colInputCount, "{0:n2}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "InputSumPrice", this.colInputSumPrice, "{0:c2}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "OutputCount", this.colOutputCount, "{0:n2}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "OutputSumPrice", this.colOutputSumPrice, "{0:c2}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "StartCount", this.colStartCount, "{0:n2}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "StartSumPrice", this.colStartSumPrice, "{0:c2}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "FinishCount", this.colFinishCount, "{0:n2}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "FinishSumPrice", this.colFinishSumPrice, "{0:c2}")});
            this._masterGridView.Name = "_masterGridView";
            this._masterGridView.OptionsBehavior.Editable = false;
            this._masterGridView.OptionsDetail.ShowDetailTabs = false;
            this._masterGridView.OptionsPrint.PrintDetails = true;
            this._masterGridView.OptionsView.ColumnAutoWidth = false;
            this._masterGridView.OptionsView.RowAutoHeight = true;
            this._masterGridView.OptionsView.ShowFooter = true;
            this._masterGridView.OptionsView.ShowGroupPanel = false;
            this._masterGridView.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.MasterGridView_CustomUnboundColumnData);
            // 
            // colNum
            // 
            this.colNum.Caption = "№";
            this.colNum.FieldName = "colNum";
            this.colNum.Name = "colNum";
            this.colNum.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.colNum.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
            this.colNum.Visible = true;
            this.colNum.VisibleIndex = 0;
            this.colNum.Width = 40;
            // 
            // colGroupText
            // 
            this.colGroupText.Caption = "Группа";
            this.colGroupText.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colGroupText.FieldName = "GroupText";
            this.colGroupText.Name = "colGroupText";
            this.colGroupText.Visible = true;
            this.colGroupText.VisibleIndex = 1;
            this.colGroupText.Width = 688;
            // 
            // colStartCount
            // 
            this.colStartCount.Caption = "Нач. остаток (кол-во)";
            this.colStartCount.DisplayFormat.FormatString = "{0:n2}";
            this.colStartCount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colStartCount.FieldName = "StartCount";
            this.colStartCount.Name = "colStartCount";
            this.colStartCount.SummaryItem.DisplayFormat = "{0:n2}";
            this.colStartCount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            // 
            // colStartSumPrice
            // 
            this.colStartSumPrice.Caption = "Нач. остаток (сумма)";
            this.colStartSumPrice.DisplayFormat.FormatString = "{0:c2}";
            this.colStartSumPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colStartSumPrice.FieldName = "StartSumPrice";
            this.colStartSumPrice.Name = "colStartSumPrice";
            this.colStartSumPrice.SummaryItem.DisplayFormat = "{0:c2}";
            this.colStartSumPrice.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            // 
            // colInputCount
            // 
            this.colInputCount.Caption = "Приход (кол-во)";
            this.colInputCount.DisplayFormat.FormatString = "{0:n2}";
            this.colInputCount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colInputCount.FieldName = "InputCount";
            this.colInputCount.Name = "colInputCount";
            this.colInputCount.SummaryItem.DisplayFormat = "{0:n2}";
            this.colInputCount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            // 
            // colInputSumPrice
            // 
            this.colInputSumPrice.Caption = "Приход (сумма)";
            this.colInputSumPrice.DisplayFormat.FormatString = "{0:c2}";
            this.colInputSumPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colInputSumPrice.FieldName = "InputSumPrice";
            this.colInputSumPrice.Name = "colInputSumPrice";
            this.colInputSumPrice.SummaryItem.DisplayFormat = "{0:c2}";
            this.colInputSumPrice.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            // 
            // colOutputCount
            // 
            this.colOutputCount.Caption = "Расход (кол-во)";
            this.colOutputCount.DisplayFormat.FormatString = "{0:n2}";
            this.colOutputCount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colOutputCount.FieldName = "OutputCount";
            this.colOutputCount.Name = "colOutputCount";
            this.colOutputCount.SummaryItem.DisplayFormat = "{0:n2}";
            this.colOutputCount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            // 
            // colOutputSumPrice
            // 
            this.colOutputSumPrice.Caption = "Расход (сумма)";
            this.colOutputSumPrice.DisplayFormat.FormatString = "{0:c2}";
            this.colOutputSumPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colOutputSumPrice.FieldName = "OutputSumPrice";
            this.colOutputSumPrice.Name = "colOutputSumPrice";
            this.colOutputSumPrice.SummaryItem.DisplayFormat = "{0:c2}";
            this.colOutputSumPrice.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            // 
            // colFinishCount
            // 
            this.colFinishCount.Caption = "Кон. остаток (кол-во)";
            this.colFinishCount.DisplayFormat.FormatString = "{0:n2}";
            this.colFinishCount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colFinishCount.FieldName = "FinishCount";
            this.colFinishCount.Name = "colFinishCount";
            this.colFinishCount.SummaryItem.DisplayFormat = "{0:n2}";
            this.colFinishCount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            // 
            // colFinishSumPrice
            // 
            this.colFinishSumPrice.Caption = "Кон. остаток (сумма)";
            this.colFinishSumPrice.DisplayFormat.FormatString = "{0:c2}";
            this.colFinishSumPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colFinishSumPrice.FieldName = "FinishSumPrice";
            this.colFinishSumPrice.Name = "colFinishSumPrice";
            this.colFinishSumPrice.SummaryItem.DisplayFormat = "{0:c2}";
            this.colFinishSumPrice.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            // 
            // colOrganization1
            // 
            this.colOrganization1.Caption = "Организация";
            this.colOrganization1.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colOrganization1.FieldName = "Organization";
            this.colOrganization1.Name = "colOrganization1";
            // 
            // colWarehouseDivision1
            // 
            this.colWarehouseDivision1.Caption = "Отдел склада";
            this.colWarehouseDivision1.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colWarehouseDivision1.FieldName = "WarehouseDivision";
            this.colWarehouseDivision1.Name = "colWarehouseDivision1";
            // 
            // colContractor1
            // 
            this.colContractor1.Caption = "Поставщик";
            this.colContractor1.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colContractor1.FieldName = "Contractor";
            this.colContractor1.Name = "colContractor1";
            // 
            // colTrn1
            // 
            this.colTrn1.Caption = "ТРН";
            this.colTrn1.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colTrn1.FieldName = "Trn";
            this.colTrn1.Name = "colTrn1";
            // 
            // colMnn1
            // 
            this.colMnn1.Caption = "МНН";
            this.colMnn1.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colMnn1.FieldName = "Mnn";
            this.colMnn1.Name = "colMnn1";
            // 
            // colDrug1
            // 
            this.colDrug1.Caption = "ЛС";
            this.colDrug1.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colDrug1.FieldName = "Drug";
            this.colDrug1.Name = "colDrug1";
            // 
            // colDocumentDate1
            // 
            this.colDocumentDate1.Caption = "Дата документа";
            this.colDocumentDate1.FieldName = "DocumentDate";
            this.colDocumentDate1.Name = "colDocumentDate1";
            // 
            // colDocumentText1
            // 
            this.colDocumentText1.Caption = "Документ";
            this.colDocumentText1.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colDocumentText1.FieldName = "DocumentText";
            this.colDocumentText1.Name = "colDocumentText1";
            // 
            // colSourceOrganization1
            // 
            this.colSourceOrganization1.Caption = "Отправитель";
            this.colSourceOrganization1.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colSourceOrganization1.FieldName = "SourceOrganization";
            this.colSourceOrganization1.Name = "colSourceOrganization1";
            // 
            // colDestinationOrganization1
            // 
            this.colDestinationOrganization1.Caption = "Получатель";
            this.colDestinationOrganization1.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colDestinationOrganization1.FieldName = "DestinationOrganization";
            this.colDestinationOrganization1.Name = "colDestinationOrganization1";
            // 
            // colPrice1
            // 
            this.colPrice1.Caption = "Цена";
            this.colPrice1.DisplayFormat.FormatString = "{0:c2}";
            this.colPrice1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPrice1.FieldName = "Price";
            this.colPrice1.Name = "colPrice1";
            // 
            // colDrugSeries1
            // 
            this.colDrugSeries1.Caption = "Серия";
            this.colDrugSeries1.FieldName = "DrugSeries";
            this.colDrugSeries1.Name = "colDrugSeries1";
            // 
            // colExpirationDate1
            // 
            this.colExpirationDate1.Caption = "Срок годности";
            this.colExpirationDate1.FieldName = "ExpirationDate";
            this.colExpirationDate1.Name = "colExpirationDate1";
            // 
            // colProducer1
            // 
            this.colProducer1.Caption = "Производитель";
            this.colProducer1.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colProducer1.FieldName = "Producer";
            this.colProducer1.Name = "colProducer1";
            // 
            // colInputDocNum1
            // 
            this.colInputDocNum1.Caption = "Счет-фактура";
            this.colInputDocNum1.FieldName = "InputDocNum";
            this.colInputDocNum1.Name = "colInputDocNum1";
            // 
            // colDocumentType1
            // 
            this.colDocumentType1.Caption = "Вид документа";
            this.colDocumentType1.FieldName = "DocumentType";
            this.colDocumentType1.Name = "colDocumentType1";
            this.colDocumentType1.Width = 66;
            // 
            // colDrugCode1
            // 
            this.colDrugCode1.Caption = "Код ЛС";
            this.colDrugCode1.FieldName = "DrugCode";
            this.colDrugCode1.Name = "colDrugCode1";
            // 
            // colPurchase1
            // 
            this.colPurchase1.Caption = "Закупка";
            this.colPurchase1.FieldName = "PurchaseYear";
            this.colPurchase1.Name = "colPurchase1";
            // 
            // colPurchasePeriod1
            // 
            this.colPurchasePeriod1.Caption = "Период закупки";
            this.colPurchasePeriod1.ColumnEdit = this.repositoryItemLookUpEdit1;
            this.colPurchasePeriod1.FieldName = "PurchasePeriod";
            this.colPurchasePeriod1.Name = "colPurchasePeriod1";
            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.AutoHeight = false;
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Name1")});
            this.repositoryItemLookUpEdit1.DataSource = this._purchasePeriodBindingSource;
            this.repositoryItemLookUpEdit1.DisplayMember = "Value";
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            this.repositoryItemLookUpEdit1.ValueMember = "Id";
            // 
            // _purchasePeriodBindingSource
            // 
            this._purchasePeriodBindingSource.DataSource = typeof(ByteRef);
            // 
            // _printSimpleButton
            // 
            this._printSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._printSimpleButton.Location = new System.Drawing.Point(737, 3);
            this._printSimpleButton.LookAndFeel.SkinName = "Blue";
            this._printSimpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._printSimpleButton.Name = "_printSimpleButton";
            this._printSimpleButton.Size = new System.Drawing.Size(75, 23);
            this._printSimpleButton.TabIndex = 27;
            this._printSimpleButton.Text = "Печать";
            this._printSimpleButton.Click += new System.EventHandler(this._printSimpleButton_Click);
            // 
            // _applySimpleButton
            // 
            this._applySimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._applySimpleButton.Location = new System.Drawing.Point(0, 3);
            this._applySimpleButton.LookAndFeel.SkinName = "Blue";
            this._applySimpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._applySimpleButton.Name = "_applySimpleButton";
            this._applySimpleButton.Size = new System.Drawing.Size(100, 23);
            this._applySimpleButton.TabIndex = 28;
            this._applySimpleButton.Text = "Сформировать";
            this._applySimpleButton.Click += new System.EventHandler(this.ApplySimpleButton_Click);
            // 
            // _tableLayoutPanel
            // 
            this._tableLayoutPanel.ColumnCount = 1;
            this._tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tableLayoutPanel.Controls.Add(this._gridControl, 0, 1);
            this._tableLayoutPanel.Controls.Add(this.panel1, 0, 2);
            this._tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this._tableLayoutPanel.Name = "_tableLayoutPanel";
            this._tableLayoutPanel.RowCount = 3;
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this._tableLayoutPanel.Size = new System.Drawing.Size(821, 339);
            this._tableLayoutPanel.TabIndex = 31;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this._printSimpleButton);
            this.panel1.Controls.Add(this._expandButton);
            this.panel1.Controls.Add(this._collapseButton);
            this.panel1.Controls.Add(this._applySimpleButton);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 307);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(815, 29);
            this.panel1.TabIndex = 31;
            // 
            // _expandButton
            // 
            this._expandButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._expandButton.Location = new System.Drawing.Point(212, 3);
            this._expandButton.LookAndFeel.SkinName = "Blue";
            this._expandButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._expandButton.Name = "_expandButton";
            this._expandButton.Size = new System.Drawing.Size(100, 23);
            this._expandButton.TabIndex = 28;
            this._expandButton.Text = "Развернуть все";
            this._expandButton.Click += new System.EventHandler(this.ExpandButton_Click);
            // 
            // _collapseButton
            // 
            this._collapseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._collapseButton.Location = new System.Drawing.Point(106, 3);
            this._collapseButton.LookAndFeel.SkinName = "Blue";
            this._collapseButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._collapseButton.Name = "_collapseButton";
            this._collapseButton.Size = new System.Drawing.Size(100, 23);
            this._collapseButton.TabIndex = 28;
            this._collapseButton.Text = "Свернуть все";
            this._collapseButton.Click += new System.EventHandler(this.CollapseButton_Click);
            // 
            // colHCU1
            // 
            this.colHCU1.Caption = "ЛПУ";
            this.colHCU1.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colHCU1.FieldName = "HCU";
            this.colHCU1.Name = "colHCU1";
            // 
            // colHCU
            // 
            this.colHCU.Caption = "ЛПУ";
            this.colHCU.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colHCU.FieldName = "HCU";
            this.colHCU.Name = "colHCU";
            // 
            // CustomRemainsReportPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._tableLayoutPanel);
            this.Name = "CustomRemainsReportPanel";
            this.Size = new System.Drawing.Size(821, 339);
            ((System.ComponentModel.ISupportInitialize)(this._detailGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._remainsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._masterGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._purchasePeriodBindingSource)).EndInit();
            this._tableLayoutPanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
