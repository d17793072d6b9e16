/*
 * Hosts an invoice editing view: header editors for document fields, a banded grid of drug
 * positions, a certificate tab with a journal, and a progress overlay. Through IInvoiceView it
 * hands the outside code its BindingSource objects to fill and its events to subscribe to. The
 * constructor reads the current user's action codes and decides which grid columns and header
 * editors are editable or visible, and CanEditShapka can later override that choice for six header
 * editors. Button clicks flow out as the Saving, Closing and Print events. GetCountWithParts
 * combines a document grid row with the drugs list to round a quantity down to the drug's part
 * size. ShowProgress raises the Fill-docked progress panel over everything else.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using DevExpress.XtraEditors;
using Client.Controls;
using GALBERIX.DorroDex.Entities;

namespace Client
{
    public partial class InvoicePanel : UserControl, IInvoiceView
    {
        DevExpress.XtraGrid.Columns.GridColumn _prevColumnEdit;
        /// <summary>
        /// Created once and never reassigned. EditableActivePositions returns this same instance,
        /// so callers add and remove positions on it directly instead of supplying a new list.
        /// </summary>
        readonly List<GALBERIX.DorroDex.Entities.Drug.InvoiceCWDrugItem> _editableActivePositions = new List<GALBERIX.DorroDex.Entities.Drug.InvoiceCWDrugItem>();
        /// <summary>
        /// Builds the designer controls, adds the progress overlay, then applies permission rules
        /// in a fixed order. Exactly one of three invoice branches runs (full editing, distribution
        /// department, read-only), then the certificate-editing check, then the certificate-journal
        /// check. Because the later checks run after the branches, EditCertificate can enable the
        /// save button even for a user who landed in the read-only branch.
        /// </summary>
        public InvoicePanel()
        {
            // Must come first: every designer control used below is a field with no initializer,
            // so each is null until this call creates it.
            InitializeComponent();
            // Docking Fill lets the panel cover the whole control whenever ShowProgress brings it
            // to the front.
            Controls.Add(_progresPanel);
            _progresPanel.Dock = DockStyle.Fill;
            if (
                User.Instance.Actions.Contains(ActionCode.EditInvoiceCW))
            {
                // Only columns whose Tag is null are made editable. Giving a column any Tag in the
                // designer keeps it out of this loop and out of the matching loops in the other
                // two branches.
                foreach (GridColumn colum in _documentGridView.Columns)
                    if (colum.Tag == null)
                        colum.OptionsColumn.ReadOnly = false;
                // The split-position button is shown only in this branch. The other two branches
                // hide it.
                _breakUpCurentPositionButton.Visible = true;
                _saveButton.Enabled = true;
                _facturaTextEdit.Properties.ReadOnly = false;
                _facturaDateEdit.Properties.ReadOnly = false;
                _sevenNozologyCheckEdit.Properties.ReadOnly = false;
                _purchaseLookUpEdit.Properties.ReadOnly = false;
                // Buttons[1] is the lookup's second button, so the editor needs at least two
                // buttons defined. Every branch sets this button's Enabled state together with the
                // lookup's ReadOnly.
                _purchaseLookUpEdit.Properties.Buttons[1].Enabled = true;
                _numberTextEdit.Properties.ReadOnly = false;
                _budgetLookUpEdit.Properties.ReadOnly = false;
                _contractorLookUpEdit.Properties.ReadOnly = false;
                _docDate.Properties.ReadOnly = false;
                _startDateOfAcceptanceMaskDateEdit.Properties.ReadOnly = false;
            }
            else if (
                User.Instance.Actions.Contains(ActionCode.EditInvoiceInDistributionDepartment))
            {
                // Every untagged column is hidden first, and the next four lines re-show producer,
                // drug name, code and number. Moving those lines before the loop would hide the
                // four columns again if they are untagged.
                foreach (GridColumn colum in _documentGridView.Columns)
                    if (colum.Tag == null)
                        colum.Visible = false;
                _producerColumn.Visible = true;
                _drugNameColumn.Visible = true;
                _codeColumn.Visible = true;
                _numberColumn.Visible = true;
                // These two columns, the print button and the certificate tab are hidden outright.
                // Hiding the columns matters only when a column carries a Tag, because the loop
                // above already hid the untagged ones.
                bandedGridColumn21.Visible = false;
                _countColumn2.Visible = false;
                _printButton.Visible = false; 
                // The band is found by its name string, so this string must match the band's Name
                // for the lookup to reach it.
                _documentGridView.Bands["gridBand6"].Visible = false;
                // PageVisible hides the tab entirely. The later EditCertificate check only sets
                // PageEnabled, which does not make the tab visible again for this branch.
                _certificateTabPage.PageVisible = false;
                _breakUpCurentPositionButton.Visible = false;
                _saveButton.Enabled = true;
                _docDate.Properties.ReadOnly = false;
                _startDateOfAcceptanceMaskDateEdit.Properties.ReadOnly = false;
                _contractorLookUpEdit.Properties.ReadOnly = false;
                _purchaseLookUpEdit.Properties.ReadOnly = false;
                _purchaseLookUpEdit.Properties.Buttons[1].Enabled = true;
                _facturaDateEdit.Properties.ReadOnly = false;
                _facturaTextEdit.Properties.ReadOnly = false;
                _sevenNozologyCheckEdit.Properties.ReadOnly = false;
                // Unlike the full branch, the document number stays read-only here while the other
                // header editors open up. _budgetLookUpEdit is not touched, so it keeps its
                // designer state.
                _numberTextEdit.Properties.ReadOnly = true;
            }
            else
            {
                // The loop variable is untyped here, so each item is cast to GridColumn. Header
                // editors other than the purchase lookup are not touched in this branch and keep
                // whatever read-only state the designer gave them.
                foreach (var colum in _documentGridView.Columns)
                    if (((GridColumn)colum).Tag == null)
                        ((GridColumn)colum).OptionsColumn.ReadOnly = true;
                _breakUpCurentPositionButton.Visible = false;
                _purchaseLookUpEdit.Properties.ReadOnly = true;
                _purchaseLookUpEdit.Properties.Buttons[1].Enabled = false;
                // The producer column is locked explicitly, which also covers the case where it
                // has a Tag and was skipped by the loop.
                _producerColumn.OptionsColumn.ReadOnly = true;
            }
            // Checked independently of the three branches above, so EditCertificate adds the
            // certificate grid and the save button on top of whichever branch applied.
            if (
                User.Instance.Actions.Contains(ActionCode.EditCertificate))
            {
                _certificateTabPage.PageEnabled = true;
                _saveButton.Enabled = true;
                _invoicePositionWithCertificateGridControl.Enabled = true;
            }
            // Without ShowCertificateJournal, the journal cannot add entries. With it, the journal
            // shows its binding navigator and popupContainerControl1 is set to a fixed 645 by 230
            // pixels.
            if (
                 !User.Instance.Actions.Contains(ActionCode.ShowCertificateJournal))
            {
                _certificateJournal.CanAddJournalElement = false;
            }
            else
            {
                _certificateJournal.ShowBindingNavigator = true;
                popupContainerControl1.Size = new Size(645, 230);
            }
        }
        /// <summary>
        /// Sets ReadOnly on six header editors together. _docDate, _purchaseLookUpEdit and
        /// _startDateOfAcceptanceMaskDateEdit are not touched. A call after construction overrides
        /// what the constructor's branch chose for these six: for example, CanEditShapka(true)
        /// makes the document number editable even for a distribution-department user, and
        /// CanEditShapka(false) locks the budget lookup even for a full editor.
        /// </summary>
        public void CanEditShapka(bool can)
        {
            _numberTextEdit.Properties.ReadOnly = !can;
            _contractorLookUpEdit.Properties.ReadOnly = !can;
            _sevenNozologyCheckEdit.Properties.ReadOnly = !can;
            _budgetLookUpEdit.Properties.ReadOnly = !can;
            _facturaTextEdit.Properties.ReadOnly = !can;
            _facturaDateEdit.Properties.ReadOnly = !can;
        }
        public List<GALBERIX.DorroDex.Entities.Drug.InvoiceCWDrugItem> EditableActivePositions
        {
            get
            {
                return _editableActivePositions;
            }
        }
        /// <summary>
        /// Saving is raised by button2_Click and Closing by button1_Click, both with null
        /// EventArgs, so handlers must not read e.
        /// </summary>
        public event EventHandler Saving;

        public event EventHandler Closing;

        /// <summary>
        /// Each BindingSource property returns the designer-created source itself, not a copy. The
        /// outside code fills grids and lookups by setting DataSource on these objects, and the
        /// controls bound to them update through the same instance.
        /// </summary>
        public BindingSource DrugNameBindingSource
        {
            get { return _drugNameBindingSource; }
        }

        public BindingSource PurchaseViewBindingSource
        {
            get { return _purchaseViewBindingSource; }
        }

        public BindingSource PurchasePositionBindingSource
        {
            get { return _purchasePositionBindingSource; }
        }

        public BindingSource BindingData
        {
            get { return _invoiceDocumentBindingSource; }
        }

        public BindingSource PurchaseTypeBindingSource
        {
            get { return _purchaseTypeBindingSource; }
        }

        /// <summary>
        /// The null check skips raising Closing when nothing is subscribed. Invoking a null
        /// delegate would throw NullReferenceException.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (Closing != null)
                Closing(this, null);
        }



        private void button2_Click(object sender, EventArgs e)
        {
            if (Saving != null)
                Saving(this, null);
        }



        /// <summary>
        /// Write-only. SuspendLayout and ResumeLayout(true) batch the visibility and z-order change
        /// into one layout pass. BringToFront puts the Fill-docked panel above every sibling, so
        /// while visible it covers the rest of the control.
        /// </summary>
        public bool ShowProgress
        {
            set
            {
                SuspendLayout();
                _progresPanel.Visible = value;
                _progresPanel.BringToFront();
                ResumeLayout(true);
            }
        }

        /// <summary>
        /// Unlike Saving and Closing, Print passes on the click's own EventArgs rather than null.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            if (Print != null)
                Print(this, e);
        }

        public event EventHandler Print;
        public BindingSource ContractorsBindingSource
        {
            get { return this._contractorsBindingSource; }
        }

        public BindingSource WarehouseDivisionsBindingSource
        {
            get { return _warehouseDivisionsBindingSource; }
        }

        /// <summary>
        /// GetCountWithParts casts this source's DataSource straight to List&lt;DrugView&gt;, so
        /// the outside code must assign a list of exactly that type here.
        /// </summary>
        public BindingSource DrugsBindingSource
        {
            get
            {
                return _drugsBindingSource;
            }
        }

        public BindingSource DocumentDrugItemBindingSource
        {
            get { return _documentDrugItemBindingSource; }
        }

        public BindingSource CertificatesBindingSource
        {
            get { return _certificatesBindingSource; }
        }

        public BindingSource DrugStateBindingSource
        {
            get { return _drugStateBindingSource; }
        }

        public BindingSource ProducersBindingSource
        {
            get { return _producersBindingSource; }
        }

        public BindingSource BudgetBindingSource
        {
            get { return _budgetBindingSource; }
        }

        public BindingSource ProtocolNumberPurchaseViewBindingSource
        {
            get
            {
                return _protocolNumberPurchaseViewBindingSource;
            }
        }

        public BindingSource LotPurchaseViewBindingSource
        {
            get { return _lotPurchaseViewBindingSource; }
        }

        /// <summary>
        /// Exposes the journal control itself, so outside code can configure it beyond the settings
        /// the constructor applies.
        /// </summary>
        public Journal CertificateJournal
        {
            get { return _certificateJournal; }
        }

        /// <summary>
        /// Holds a reference to the focused column's header AppearanceObject, not a snapshot of its
        /// values. Any change to that header is visible through this field too.
        /// </summary>
        DevExpress.Utils.AppearanceObject _oldColumnStyle;
        /// <summary>
        /// Makes the newly focused column's header bold and black, and gives the previously focused
        /// header a regular weight and a copy of the new column's colour. The copy must be read
        /// before the new header is set to black: _oldColumnStyle is the very object being changed,
        /// so reading it afterwards would always give black.
        /// </summary>
        private void advBandedGridView1_FocusedColumnChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs e)
        {
            // With no focused column nothing is restyled, and the previous column's header keeps
            // its bold style.
            if (e.FocusedColumn == null) return;
            _oldColumnStyle = e.FocusedColumn.AppearanceHeader;
            if (e.PrevFocusedColumn != null)
            {
                e.PrevFocusedColumn.AppearanceHeader.ForeColor = _oldColumnStyle.ForeColor;
                // Font is immutable, so a new Font is built from the existing one with only the
                // style changed.
                e.PrevFocusedColumn.AppearanceHeader.Font = new Font(e.PrevFocusedColumn.AppearanceHeader.Font,
                                                                 FontStyle.Regular);
            }
            // After both headers are changed, the grid control's Update call repaints at once, so
            // the new header styles show without waiting for the next paint.
            e.FocusedColumn.AppearanceHeader.ForeColor = Color.Black;
            e.FocusedColumn.AppearanceHeader.Font = new Font(e.FocusedColumn.AppearanceHeader.Font, FontStyle.Bold);
            (((AdvBandedGridView)sender).GridControl).Update();
        }

        private bool _isSelectCertificate = false;
        /// <summary>
        /// Custom add and remove accessors keep subscribers in private delegate fields. Code inside
        /// this class can read or invoke a field directly, while outside code can only attach and
        /// detach handlers. The same pattern repeats for each event below.
        /// </summary>
        private AddCertificateEventHandler _addCertificate;
        public event AddCertificateEventHandler AddCertificate
        {
            add
            {
                _addCertificate += value;
            }
            remove
            {
                _addCertificate -= value;
            }
        }

        private EventHandler _printActPositionWithCertificateJournalSelect;
        public event EventHandler  PrintActPositionWithCertificateJournalSelect
        {
            add
            {
                _printActPositionWithCertificateJournalSelect += value;
            }
            remove
            {
                _printActPositionWithCertificateJournalSelect -= value;
            }
        }

     






        private EventHandler _createNewPositionCertificateJournal;
        public event EventHandler CreateNewPositionCertificateJournal
        {
            add
            {
                _createNewPositionCertificateJournal += value;
            }
            remove
            {
                _createNewPositionCertificateJournal -= value;
            }
        }

        private EventHandler _deletePositionCertificateJournal;
        public event EventHandler DeletePositionCertificateJournal
        {
            add
            {
                _deletePositionCertificateJournal += value;
            }
            remove
            {
                _deletePositionCertificateJournal -= value;
            }
        }

        private EventHandler _createNewProtocolNumberJournal;
        public event EventHandler CreateNewProtocolNumberJournal
        {
            add
            {
                _createNewProtocolNumberJournal += value;
            }
            remove
            {
                _createNewProtocolNumberJournal -= value;
            }
        }

        private EventHandler _createNewLotJournal;
        public event EventHandler CreateNewLotJournal
        {
            add
            {
                _createNewLotJournal += value;
            }
            remove
            {
                _createNewLotJournal -= value;
            }
        }
      

        private void InvoicePanel_Load(object sender, EventArgs e)
        {
            
        }

        private EventHandler _drugSearch;
        public event EventHandler DrugSearch
        {
            add
            {
                _drugSearch += value;
            }
            remove
            {
                _drugSearch -= value;
            }
        }

        private bool _drugSelected = false;
        private EventHandler _invoiceSave;
        public event EventHandler InvoiceSave
        {
            add
            {
                _invoiceSave += value;
            }
            remove
            {
                _invoiceSave -= value;
            }
        }

     
      
        private EventHandler _certificateSelectValue;
        public event EventHandler CertificateSelectValue
        {
            add { _certificateSelectValue += value; }
            remove { _certificateSelectValue -= value; }
        }

        /// <summary>
        /// PrintMove and PrintMoveWithoutCertificates are plain delegate properties, not events.
        /// Assigning one replaces every earlier handler, and any holder of the view can read or
        /// invoke it.
        /// </summary>
        public EventHandler PrintMove
        {
            get;
            set;
        }

        public EventHandler PrintMoveWithoutCertificates
        {
            get;
            set; 
        }

        private EventHandler _viewDrugJournal;
        public event EventHandler ViewDrugJournal
        {
            add
            {
                _viewDrugJournal += value;
            }
            remove
            {
                _viewDrugJournal -= value;
            }
        }

        private EventHandler _viewProtocolJournal;
        public event EventHandler ViewProtocolJournal
        {
            add
            {
                _viewProtocolJournal += value;
            }
            remove
            {
                _viewProtocolJournal -= value;
            }
        }

        private EventHandler _viewPurchaseJournal;
        public event EventHandler ViewPurchaseJournal
        {
            add
            {
                _viewPurchaseJournal += value;
            }
            remove
            {
                _viewPurchaseJournal -= value;
            }
        }

        private EventHandler _purchasePositionSelect;
        public event EventHandler PurchasePositionSelect
        {
            add
            {
                _purchasePositionSelect += value;
            }
            remove
            {
                _purchasePositionSelect -= value;
            }
        }

      

        private EventHandler _exportPotocolCertificateJournal;
        public event EventHandler ExportPotocolCertificateJournal
        {
            add
            {
                _exportPotocolCertificateJournal += value;
            }
            remove
            {
                _exportPotocolCertificateJournal -= value;
            }
        }

        private EventHandler _exportPotocolCertificatesCountJournal;
        public event EventHandler ExportPotocolCertificatesCountJournal
        {
            add
            {
                _exportPotocolCertificatesCountJournal += value;
            }
            remove
            {
                _exportPotocolCertificatesCountJournal -= value;
            }
        }

        private EventHandler _exportPotocolLotJournal;
        public event EventHandler ExportPotocolLotJournal
        {
            add
            {
                _exportPotocolLotJournal += value;
            }
            remove
            {
                _exportPotocolLotJournal -= value;
            }
        }
        /// <summary>
        /// Like PrintMove, this is a delegate property with a backing field rather than an event,
        /// so a set replaces any handler assigned before.
        /// </summary>
        private EventHandler _exportInvoice;
        public EventHandler ExportInvoice
        {
            get
            {
                return _exportInvoice;
            }
            set
            {
                _exportInvoice = value;
            }
        }
        /// <summary>
        /// Rounds inputValue down to a whole number of the drug's parts. The row at rowIndex in the
        /// document grid's list gives the drug id. The first DrugView with that id in the drugs
        /// list gives PartCount. The result is Math.Floor(inputValue * partCount) / partCount: for
        /// example, 2.7 with PartCount 4 gives Floor(10.8) / 4 = 10 / 4 = 2.5.
        /// </summary>
        public decimal GetCountWithParts(decimal inputValue, int rowIndex)
        {
            // partCount stays 1 when the row has no drug, when no DrugView matches, or when
            // PartCount is null or at most 1. In those cases the result is Math.Floor(inputValue),
            // so 2.7 becomes 2.
            int partCount = 1;
            decimal result = 0;
            // The grid's DataSource must be a BindingSource whose list holds InvoiceCWDrugItem
            // rows, or the casts throw InvalidCastException. rowIndex is used as a position in
            // that list, not as a grid row handle.
            if (((InvoiceCWDrugItem)((BindingSource)_documentGridView.DataSource).List[rowIndex]).DrugId != null)
            {
                int _drugId = ((InvoiceCWDrugItem)((BindingSource)_documentGridView.DataSource).List[rowIndex]).DrugId.Value;
                // A direct cast: the drugs source must hold a List<DrugView>, or an
                // InvalidCastException is thrown.
                List<DrugView> _drugList = (List<DrugView>)_drugsBindingSource.DataSource;
                foreach (DrugView item in _drugList)
                    if (item.Id == _drugId)
                    {
                        // The first matching id ends the search either way. A PartCount of zero or
                        // below also falls back to 1, which keeps the division below from dividing
                        // by zero.
                        if (item.PartCount == null
                            || item.PartCount <= 1)
                            break;
                        partCount = item.PartCount.Value;
                        break;
                    }
                // Math.Floor rounds toward negative infinity, so negative input moves away from
                // zero: -0.3 with partCount 1 gives -1.
                result = Math.Floor(inputValue * partCount) / partCount;
            }
            else
                result = Math.Floor(inputValue * partCount) / partCount;
            return result;
        }

        /// <summary>
        /// Designer container that owns components such as the binding sources and bar manager
        /// created in InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource _invoiceDocumentBindingSource;
        private Client.Controls.MaskDateEdit _docDate;
        private DevExpress.XtraEditors.TextEdit _numberTextEdit;
        private System.Windows.Forms.Label label2;
        private Client.Controls.MaskDateEdit _facturaDateEdit;
        private DevExpress.XtraEditors.TextEdit _facturaTextEdit;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox _inputDocGroupBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label1;
        private Client.Controls.ExtLookUpEdit _contractorLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit _warehouseLookUpEdit;
        private System.Windows.Forms.BindingSource _contractorsBindingSource;
        private System.Windows.Forms.BindingSource _warehouseDivisionsBindingSource;
        private DevExpress.XtraGrid.GridControl _documentTableGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        /// <summary>
        /// Main position grid view. The constructor toggles its untagged columns per permission
        /// branch, and GetCountWithParts reads its DataSource as a BindingSource.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView _documentGridView;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _codeColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _drugNameColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _seriesColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _countColumn2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _priceColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _summColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _vatColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _totalSummColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _producerColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        /// <summary>
        /// Exposed as DrugsBindingSource. GetCountWithParts searches its List&lt;DrugView&gt; for
        /// the row's drug id.
        /// </summary>
        private System.Windows.Forms.BindingSource _drugsBindingSource;
        private System.Windows.Forms.BindingSource _documentDrugItemBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit _countItemTextEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit _totalSummItemTextEdit;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage _drugsTabPage;
        private DevExpress.XtraTab.XtraTabPage _certificateTabPage;
        private DevExpress.XtraGrid.GridControl _invoicePositionWithCertificateGridControl;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView advBandedGridView1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn5;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn13;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn12;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn11;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn8;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn7;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn6;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCertificate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _organGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView advBandedGridView2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn15;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn16;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn17;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn18;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn19;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private System.Windows.Forms.BindingSource _certificatesBindingSource;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit _certificatePopupContainerEdit;
        /// <summary>
        /// Certificate journal. The constructor either disables adding elements or shows the
        /// binding navigator, depending on ShowCertificateJournal.
        /// </summary>
        private Client.Controls.Journal _certificateJournal;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _analysisDateColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _analysisNumberColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _drugStateColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _drugStateLookUpEdit;
        private System.Windows.Forms.BindingSource _drugStateBindingSource;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _numberColumn;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.BindingSource _producersBindingSource;
        private System.Windows.Forms.BindingSource _purchaseTypeBindingSource;
        /// <summary>
        /// Enabled by the constructor in the full and distribution branches and for
        /// EditCertificate. In the read-only branch without EditCertificate, it keeps its designer
        /// state.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton _saveButton;
        private DevExpress.XtraEditors.SimpleButton button1;
        private DevExpress.XtraEditors.LookUpEdit _budgetLookUpEdit;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.BindingSource _budgetBindingSource;
        private DevExpress.XtraEditors.SimpleButton _printButton;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _effectiveDateColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit _effectiveDateEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit _analysisDateEdit;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _breakCountGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _analysisCountGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _otherWriteOffCountGridColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit _analysisCountTextEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit _breakCountTextEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit _otherWriteOffCountTextEdit;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _countColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn21;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand6;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSurplusCount;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit _inputCountTextEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit _surplusCountTextEdit;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDeficitCount;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit _deficitCountTextEdit;
        private DevExpress.XtraBars.BarManager _actionMenuBarManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.PopupMenu _actionsPopupMenu;
        private DevExpress.XtraEditors.DropDownButton dropDownButton1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colComment;
        /// <summary>
        /// Shown only for users with EditInvoiceCW. The other two branches hide it.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton _breakUpCurentPositionButton;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn9;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private System.Windows.Forms.BindingSource _protocolNumberPurchaseViewBindingSource;
        private System.Windows.Forms.BindingSource _lotPurchaseViewBindingSource;
        private System.Windows.Forms.BindingSource _purchaseViewBindingSource;
        private System.Windows.Forms.BindingSource _purchasePositionBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _purchasePositionLookUpEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit _drugViewPopupContainerEdit;
        private DevExpress.XtraEditors.PopupContainerControl _drugViewContainerControl;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView _drugNameDosagePackingGridView;
        private System.Windows.Forms.Label label11;
        private DevExpress.XtraGrid.Columns.GridColumn colId;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colLatinName;
        private DevExpress.XtraGrid.Columns.GridColumn colProducer;
        private System.Windows.Forms.BindingSource _drugNameBindingSource;
        private DevExpress.XtraEditors.ButtonEdit _drugFilterTextEdit;
        private DevExpress.XtraEditors.CheckEdit _sevenNozologyCheckEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _drugProducersLookUpEdit;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _certificateStartDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _certificateFinishDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _declarator;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _releaseDateColumn;
        /// <summary>
        /// Its ReadOnly flag and its second button's Enabled flag are set together in each
        /// permission branch.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit _purchaseLookUpEdit;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand9;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colNumber;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand7;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand8;
        private System.Windows.Forms.Label label3;
        private Client.Controls.MaskDateEdit _startDateOfAcceptanceMaskDateEdit;
        /// <summary>
        /// The field initializer creates the panel before the constructor body runs, so it can be
        /// added to Controls right after InitializeComponent.
        /// </summary>
        private Client.Controls.ProgressPanel _progresPanel = new Client.Controls.ProgressPanel();
    }
}
