/*
 * Hosts a prescriptions report. A parameters panel supplied by the caller sits in the top row of
 * the table layout, the master-detail grid fills the middle row and the action buttons sit in the
 * bottom row, with a progress overlay able to cover everything. Filters, grouping fields, total
 * fields and the visual grouping are all read through the parameters panel rather than stored
 * here. Pressing the apply button first rebuilds which grid columns are shown, using a
 * master-detail layout when a visual grouping is set and a flat layout otherwise. Only then does
 * it raise RefreshMasterDetailGrid, so a subscriber can reload the data behind the prescriptions
 * binding source.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using GALBERIX.DorroDex.Entities.ReportEntities.CustomReports;

namespace Client
{
    public partial class CustomPrescriptionsReportPanel : UserControl,ICustomReportView, IView
    {
        /// <summary>
        /// The current parameters panel. Every filter, grouping and totals getter below reads
        /// through it, so it must be assigned before any of them is used; the constructor does
        /// this.
        /// </summary>
        private IParametersPanel _parametersPanel;

        public IParametersPanel ParametersPanel
        {
            // Write-only. Swapping panels removes the old control from the layout before adding
            // the new one, so the top cell (column 0, row 0) never holds two panels. The value
            // must also be a Control, or the casts throw InvalidCastException.
            set
            {
                _tableLayoutPanel.Controls.Remove( ( Control ) _parametersPanel );
                _parametersPanel = value;
                // Row 0 has an auto-size row style in the designer, so the panel's own height
                // decides how much room the grid in row 1 gets.
                _tableLayoutPanel.Controls.Add( ( Control ) _parametersPanel, 0, 0 );
                ( ( Control ) _parametersPanel ).Dock = DockStyle.Fill;
            }
        }

        /// <summary>
        /// Overlay shown while the report is being built. It is added straight to the user control,
        /// not to the table layout, so it can cover the whole panel.
        /// </summary>
        private Controls.ProgressPanel _progressPanel = new Controls.ProgressPanel();

        #region Public

        /// <summary>
        /// InitializeComponent must run before the ParametersPanel setter, because the setter adds
        /// the panel to _tableLayoutPanel, which is created there.
        /// </summary>
        public CustomPrescriptionsReportPanel( IParametersPanel parametersPanel )
        {
            InitializeComponent();
            ParametersPanel = parametersPanel;
            // The overlay is added after the table layout and docked to fill. ShowProgress later
            // brings it to the front to hide the grid.
            this.Controls.Add( this._progressPanel );
            this._progressPanel.Dock = DockStyle.Fill;
        }

        public event EventHandler Closing;

        /// <summary>
        /// Returns the same binding source as RemainsBindingSource, which is the prescriptions
        /// binding source the grid is bound to.
        /// </summary>
        public BindingSource BindingData
        {
            get { return RemainsBindingSource; }
        }

        /// <summary>
        /// Начало периода выписки (null — не задано)
        /// </summary>
        public DateTime? StartDate
        {
            // Yields null when the filters have no write-out start date. If the key exists, the
            // stored object must be a DateTime (or null), or the cast throws.
            get { return _parametersPanel.Filters.ContainsKey(CustomReportFilters.WriteOutStartDate) ? (DateTime?)_parametersPanel.Filters[CustomReportFilters.WriteOutStartDate] : null; }
        }

        /// <summary>
        /// Конец периода выписки
        /// </summary>
        public DateTime EndDate
        {
            // Unlike StartDate, this getter has no key check. The filters must contain the
            // write-out end date, or the dictionary lookup throws KeyNotFoundException.
            get { return (DateTime)_parametersPanel.Filters[CustomReportFilters.WriteOutEndDate]; }
        }

        /// <summary>
        /// Write-only toggle for the overlay. Layout is suspended so that the visibility change and
        /// the move to the front are applied in a single layout pass.
        /// </summary>
        public bool ShowProgress
        {
            set
            {
                this.SuspendLayout();
                _progressPanel.Visible = value;
                // BringToFront is called on both show and hide. When shown, this puts the overlay
                // above the table layout added by InitializeComponent.
                _progressPanel.BringToFront();
                this.ResumeLayout( true );
            }
        }

        /// <summary>
        /// Forwarded unchanged from the parameters panel.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, BindingSource> BindingList
        {
            get
            {
                return _parametersPanel.BindingList;
            }
        }

        public BindingSource RemainsBindingSource
        {
            get { return _prescriptionsBindingSource; }
        }
        
        /// <summary>
        /// Raised by the print button with a null EventArgs, so handlers must not read the
        /// argument. Nothing happens when there are no subscribers.
        /// </summary>
        public event EventHandler PrintReport;

        private void _printSimpleButton_Click(object sender, EventArgs e)
        {
            if( PrintReport != null )
            PrintReport( this, null );
        }

        /// <summary>
        /// Raised at the end of ApplySimpleButton_Click, after the column layout has been rebuilt.
        /// Handlers therefore see the final visible columns when they reload or regroup data.
        /// </summary>
        public event EventHandler RefreshMasterDetailGrid;
        
        /// <summary>
        /// Hides every column in both views, then shows only the ones the current parameters ask
        /// for. In DevExpress, assigning a non-negative VisibleIndex makes a hidden column visible
        /// again, which is how the helper methods re-show columns.
        /// </summary>
        private void ApplySimpleButton_Click(object sender, EventArgs e)
        {
            // Without this reset, columns shown by an earlier apply with different groupings or
            // totals would stay visible.
            foreach (GridColumn _column in _masterGridView.Columns)
            {
                _column.Visible = false;
            }

            foreach (GridColumn _column in _detailGridView.Columns)
            {
                _column.Visible = false;
            }

            // A visual grouping means one master row per group with the other grouping fields in
            // expandable detail rows. With None, a single flat list is shown and the group panel
            // lets the user group by dragging columns.
            if( _parametersPanel.VisualGrouping != CustomReportGrouping.None )
            {
                // Detail buttons let each master row expand into _detailGridView through the
                // "Child" relation set in the designer.
                _masterGridView.OptionsView.ShowDetailButtons = true;
                _masterGridView.OptionsView.ShowGroupPanel = false;
                SetMasterDetailVisibility();
            }
            else
            {
                // No detail buttons in flat mode; every grouping field is shown as a master column
                // instead.
                _masterGridView.OptionsView.ShowDetailButtons = false;
                _masterGridView.OptionsView.ShowGroupPanel = true;
                SetMasterVisibility();
            }

            // Raised only after the column layout is final. Nothing happens when there are no
            // subscribers.
            if( RefreshMasterDetailGrid != null )
                RefreshMasterDetailGrid( this, null );
            
        }

        /// <summary>
        /// Lays out the master-detail mode. The master view always starts with the row number at 0
        /// and the group text at 1, and the totals follow from index 2. Example: Grouping [Drug,
        /// HCU, Patient], VisualGrouping Drug and TotalFields [DrugSumPrice, DrugCount] give master
        /// colNum 0, colGroupText 1, colDrugSumPrice 2, colDrugCount 3, and detail colHCUName1 0,
        /// colPatientFio1 1, colDrugSumPrice1 2, colDrugCount1 3.
        /// </summary>
        private void SetMasterDetailVisibility()
        {
            colNum.VisibleIndex = 0;

            int _masterVisibleIndex = 1;
            colGroupText.VisibleIndex = _masterVisibleIndex++;

            // The caption describes what the group text holds for the chosen visual grouping. For
            // a value without a case here, the caption is left as it was before.
            switch( _parametersPanel.VisualGrouping )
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
            }

            // Detail indexes start at 0, because the detail view has no row-number or group-text
            // column.
            int _detailVisibleIndex = 0;
            // Detail columns appear in the order of the Grouping list. A grouping without a case
            // in this switch is skipped and does not use up an index.
            foreach( CustomReportGrouping _customReportGrouping in _parametersPanel.Grouping )
            {
                // The visual grouping is already shown as the master row's group text, so it is
                // left out of the detail columns.
                if( _customReportGrouping != _parametersPanel.VisualGrouping )
                    switch( _customReportGrouping )
                    {
                        case CustomReportGrouping.HCU:
                            {
                                this.colHCUName1.VisibleIndex = _detailVisibleIndex++;
                                break;
                            }
                        case CustomReportGrouping.Pharmasy:
                            {
                                this.colPharmasyName1.VisibleIndex = _detailVisibleIndex++;
                                break;
                            }
                        case CustomReportGrouping.Doctor:
                            {
                                this.colWriteOutFio1.VisibleIndex = _detailVisibleIndex++;
                                break;
                            }
                        case CustomReportGrouping.EmployeeNo:
                            {
                                this.colEmployeeNo1.VisibleIndex = _detailVisibleIndex++;
                                break;
                            }
                        case CustomReportGrouping.Patient:
                            {
                                this.colPatientFio1.VisibleIndex = _detailVisibleIndex++;
                                break;
                            }
                        case CustomReportGrouping.Snils:
                            {
                                this.colSnils1.VisibleIndex = _detailVisibleIndex++;
                                break;
                            }
                        case CustomReportGrouping.InsurancePolicy:
                            {
                                this.colInsurancePolicyNumber1.VisibleIndex = _detailVisibleIndex++;
                                break;
                            }
                        case CustomReportGrouping.BenefitCategoryCode:
                            {
                                this.colBenefitCategoryCode1.VisibleIndex = _detailVisibleIndex++;
                                break;
                            }
                        case CustomReportGrouping.BenefitCategory:
                            {
                                this.colBenefitCategory1.VisibleIndex = _detailVisibleIndex++;
                                break;
                            }
                        case CustomReportGrouping.DiseaseCode:
                            {
                                this.colDiseaseCode1.VisibleIndex = _detailVisibleIndex++;
                                break;
                            }
                        case CustomReportGrouping.DiseaseName:
                            {
                                this.colDiseaseName1.VisibleIndex = _detailVisibleIndex++;
                                break;
                            }
                        case CustomReportGrouping.BirthDate:
                            {
                                this.colBirthDate1.VisibleIndex = _detailVisibleIndex++;
                                break;
                            }
                        case CustomReportGrouping.Prescription:
                            {
                                this.colPrescriptionNumber1.VisibleIndex = _detailVisibleIndex++;
                                break;
                            }
                        case CustomReportGrouping.WriteOutDate:
                            {
                                this.colWriteOutDate1.VisibleIndex = _detailVisibleIndex++;
                                break;
                            }
                        case CustomReportGrouping.ReleaseDate:
                            {
                                this.colReleaseDate1.VisibleIndex = _detailVisibleIndex++;
                                break;
                            }
                        case CustomReportGrouping.State:
                            {
                                this.colState1.VisibleIndex = _detailVisibleIndex++;
                                break;
                            }
                        case CustomReportGrouping.Drug:
                            {
                                this.colDrugName1.VisibleIndex = _detailVisibleIndex++;
                                break;
                            }
                        case CustomReportGrouping.Contractor:
                            {
                                this.colContractor1.VisibleIndex = _detailVisibleIndex++;
                                break;
                            }
                        case CustomReportGrouping.Producer:
                            {
                                this.colDrugProducer1.VisibleIndex = _detailVisibleIndex++;
                                break;
                            }
                        case CustomReportGrouping.DrugTrn:
                            {
                                this.colTRN1.VisibleIndex = _detailVisibleIndex++;
                                break;
                            }
                        case CustomReportGrouping.DrugMnn:
                            {
                                this.colMNN1.VisibleIndex = _detailVisibleIndex++;
                                break;
                            }
                        case CustomReportGrouping.ExpirationDate:
                            this.colExpirationDate1.VisibleIndex = _detailVisibleIndex++;
                            break;
                        case CustomReportGrouping.Course:
                            this.colCourse1.VisibleIndex = _detailVisibleIndex++;
                            break;
                        case CustomReportGrouping.AddressHelp:
                            this.colAddressHelp1.VisibleIndex = _detailVisibleIndex++;
                            break;
                    }
            }

            // The totals are shown in both views, each at the next free index of its own view, so
            // they always come after the grouping columns in the detail rows.
            foreach( CustomReportTotals _customReportTotals in _parametersPanel.TotalFields )
                switch( _customReportTotals )
                {
                    case CustomReportTotals.DrugCount:
                        {
                            colDrugCount.VisibleIndex = _masterVisibleIndex++;
                            colDrugCount1.VisibleIndex = _detailVisibleIndex++;
                            break;
                        }
                    case CustomReportTotals.DrugSumPrice:
                        {
                            colDrugSumPrice.VisibleIndex = _masterVisibleIndex++;
                            colDrugSumPrice1.VisibleIndex = _detailVisibleIndex++;
                            break;
                        }
                    case CustomReportTotals.PrescriptionCount:
                        {
                            colPrescritionsCount.VisibleIndex = _masterVisibleIndex++;
                            colPrescritionsCount1.VisibleIndex = _detailVisibleIndex++;
                            break;
                        }
                }
        }

        /// <summary>
        /// Lays out the flat mode: row number at 0, then one master column for each grouping, in
        /// list order, then the totals. Example: Grouping [HCU, Doctor] and TotalFields
        /// [PrescriptionCount] give colNum 0, colHCUName 1, colWriteOutFio 2, colPrescritionsCount
        /// 3.
        /// </summary>
        private void SetMasterVisibility()
        {
            colNum.VisibleIndex = 0;
            int _masterVisibleIndex = 1;
            foreach( CustomReportGrouping _customReportGrouping in _parametersPanel.Grouping )
            {
                // This method is called only when VisualGrouping is None, so this check excludes
                // only a None entry in Grouping.
                if( _customReportGrouping != _parametersPanel.VisualGrouping )
                    switch( _customReportGrouping )
                    {
                        case CustomReportGrouping.HCU:
                            {
                                colHCUName.VisibleIndex = _masterVisibleIndex++;
                                break;
                            }
                        case CustomReportGrouping.Pharmasy:
                            {
                                this.colPharmasyName.VisibleIndex = _masterVisibleIndex++;
                                break;
                            }
                        case CustomReportGrouping.Doctor:
                            {
                                this.colWriteOutFio.VisibleIndex = _masterVisibleIndex++;
                                break;
                            }
                        case CustomReportGrouping.EmployeeNo:
                            {
                                this.colEmployeeNo.VisibleIndex = _masterVisibleIndex++;
                                break;
                            }
                        case CustomReportGrouping.Patient:
                            {
                                this.colPatientFio.VisibleIndex = _masterVisibleIndex++;
                                break;
                            }
                        case CustomReportGrouping.Snils:
                            {
                                this.colSnils.VisibleIndex = _masterVisibleIndex++;
                                break;
                            }
                        case CustomReportGrouping.InsurancePolicy:
                            {
                                this.colInsurancePolicyNumber.VisibleIndex = _masterVisibleIndex++;
                                break;
                            }
                        case CustomReportGrouping.BenefitCategoryCode:
                            {
                                this.colBenefitCategoryCode.VisibleIndex = _masterVisibleIndex++;
                                break;
                            }
                        case CustomReportGrouping.BenefitCategory:
                            {
                                this.colBenefitCategory.VisibleIndex = _masterVisibleIndex++;
                                break;
                            }
                        case CustomReportGrouping.DiseaseCode:
                            {
                                this.colDiseaseCode.VisibleIndex = _masterVisibleIndex++;
                                break;
                            }
                        case CustomReportGrouping.DiseaseName:
                            {
                                this.colDiseaseName.VisibleIndex = _masterVisibleIndex++;
                                break;
                            }
                        case CustomReportGrouping.BirthDate:
                            {
                                this.colBirthDate.VisibleIndex = _masterVisibleIndex++;
                                break;
                            }
                        case CustomReportGrouping.Prescription:
                            {
                                this.colPrescriptionNumber.VisibleIndex = _masterVisibleIndex++;
                                break;
                            }
                        case CustomReportGrouping.WriteOutDate:
                            {
                                this.colWriteOutDate.VisibleIndex = _masterVisibleIndex++;
                                break;
                            }
                        case CustomReportGrouping.ReleaseDate:
                            {
                                this.colReleaseDate.VisibleIndex = _masterVisibleIndex++;
                                break;
                            }
                        case CustomReportGrouping.State:
                            {
                                this.colState.VisibleIndex = _masterVisibleIndex++;
                                break;
                            }
                        case CustomReportGrouping.Drug:
                            {
                                this.colDrugName.VisibleIndex = _masterVisibleIndex++;
                                break;
                            }
                        case CustomReportGrouping.Contractor:
                            {
                                this.colContractor.VisibleIndex = _masterVisibleIndex++;
                                break;
                            }
                        case CustomReportGrouping.Producer:
                            {
                                this.colDrugProducer.VisibleIndex = _masterVisibleIndex++;
                                break;
                            }
                        case CustomReportGrouping.DrugTrn:
                            {
                                this.colTRN.VisibleIndex = _masterVisibleIndex++;
                                break;
                            }
                        case CustomReportGrouping.DrugMnn:
                            {
                                this.colMNN.VisibleIndex = _masterVisibleIndex++;
                                break;
                            }
                        case CustomReportGrouping.ExpirationDate:
                            this.colExpirationDate.VisibleIndex = _masterVisibleIndex++;
                            break;
                        case CustomReportGrouping.Course:
                            this.colCourse.VisibleIndex = _masterVisibleIndex++;
                            break;
                        case CustomReportGrouping.AddressHelp:
                            this.colAddressHelp.VisibleIndex = _masterVisibleIndex++;
                            break;
                    }
            }

            // The same totals as in master-detail mode, placed after the grouping columns. Only
            // master columns are used here, because detail rows are not shown.
            foreach( CustomReportTotals _customReportTotals in _parametersPanel.TotalFields )
                switch( _customReportTotals )
                {
                    case CustomReportTotals.DrugCount:
                        {
                            colDrugCount.VisibleIndex = _masterVisibleIndex++;
                            break;
                        }
                    case CustomReportTotals.DrugSumPrice:
                        {
                            colDrugSumPrice.VisibleIndex = _masterVisibleIndex++;
                            break;
                        }
                    case CustomReportTotals.PrescriptionCount:
                        {
                            colPrescritionsCount.VisibleIndex = _masterVisibleIndex++;
                            break;
                        }
                }
        }

        /// <summary>
        /// The grid control itself, exposed so callers can work with the report grid.
        /// </summary>
        public GridControl ReportGrid { get { return _gridControl; } }
        
        /// <summary>
        /// These four getters forward to the current parameters panel at each call. They reflect
        /// whichever panel was assigned most recently.
        /// </summary>
        public Dictionary<CustomReportFilters, object> Filters { get { return _parametersPanel.Filters; } }

        public List<CustomReportTotals> TotalFields { get { return _parametersPanel.TotalFields; } }
        
        public List<CustomReportGrouping> Grouping { get { return _parametersPanel.Grouping; } }

        public CustomReportGrouping VisualGrouping { get { return _parametersPanel.VisualGrouping; } }

        /// <summary>
        /// Collapses every expanded master row at once.
        /// </summary>
        private void CollapseButton_Click(object sender, EventArgs e)
        {
            _masterGridView.CollapseAllDetails();
        }

        /// <summary>
        /// Walks the master view by visible index, expanding each row, until GetVisibleRowHandle
        /// returns InvalidRowHandle past the last visible row. On an empty grid the first lookup is
        /// already invalid, and nothing is expanded.
        /// </summary>
        private void ExpandButton_Click(object sender, EventArgs e)
        {
            int _visibleIndex = 0;
            int _rowHandle = _masterGridView.GetVisibleRowHandle( _visibleIndex );

            while( _rowHandle != GridControl.InvalidRowHandle )
            {
                _masterGridView.ExpandMasterRow( _rowHandle );
                // The visible index is advanced before the next lookup. The handle returned for
                // that index is then the next row to expand.
                _rowHandle = _masterGridView.GetVisibleRowHandle( ++_visibleIndex );
            }
        }

        /// <summary>
        /// Fills the unbound integer column colNum with a row number for display.
        /// </summary>
        private void MasterGridView_CustomUnboundColumnData( object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e )
        {
            // Only data rows with a non-negative handle get a number, equal to the handle plus
            // one: handle 0 shows 1 and handle 4 shows 5. Group rows, whose handles are negative,
            // get no value.
            if( e.Column == colNum && e.IsGetData && e.RowHandle >= 0 )
                e.Value = e.RowHandle + 1;
        }

        #endregion

    }
}
