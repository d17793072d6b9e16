/*
 * Declares the controls and non-visual components of an invoice document panel and releases them
 * on disposal. The header holds a date editor, text editors, labels and a stand-alone budget
 * lookup, and a tab control separates two banded grids whose columns can use lookup, text, check
 * and popup editor items. Binding sources stand between the grids or lookups and their data, so
 * replacing one source's DataSource changes what every control bound to it shows. Dispose releases
 * the component container first and then the base control together with its child controls.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using GALBERIX.ValidationErrors;

namespace Client
{
    public partial class InvoiceSurplusPanel : UserControl, IInvoiceSurplusView, IView
    {
        /// <summary>
        /// Runs with disposing true when called through Dispose() and false when called from the
        /// finalizer. Other managed objects may be touched only in the first case, because during
        /// finalization they may already have been collected.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is created only when the designer has components that need one, so it
            // can still be null here. Skipping the null check would throw during teardown.
            if (disposing && (components != null))
            {
                // Releases every component registered in the container, such as binding sources
                // and repository items that are not child controls. Without this call they would
                // stay alive until finalization.
                components.Dispose();
            }
            // Must run on both paths. It releases the panel's window handle and disposes its child
            // controls, including the grids and editors declared below.
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// This container owns the designer's non-control components, and Dispose releases them as
        /// a group. A component created outside the designer and not added here must be disposed
        /// separately.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Setting DataSource on a binding source swaps the data for every control bound to it, and
        /// ResetBindings makes those controls read it again.
        /// </summary>
        private BindingSource _invoiceDocumentBindingSource;
        private Controls.MaskDateEdit _docDate;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private Label label5;
        private Label label6;
        private BindingSource _warehouseDivisionsBindingSource;
        /// <summary>
        /// The grid control only hosts views; columns, bands, filtering and editing belong to the
        /// view objects, not to the control itself.
        /// </summary>
        private DevExpress.XtraGrid.GridControl _documentTableGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        /// <summary>
        /// An advanced banded view groups columns under bands and lets a band lay its columns out
        /// in several rows, so one record can span more than one line.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView _documentGridView;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _codeColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _drugNameColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _countColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _priceColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _summColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _totalSummColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _producerColumn;
        /// <summary>
        /// In a banded view a column is shown only when it belongs to a band, so a banded column
        /// left outside every band stays hidden.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private BindingSource _drugsBindingSource;
        /// <summary>
        /// A lookup item shows display text from its list while the cell keeps the matching key, so
        /// the column's value type must match the list's key field or the cell shows no text.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _drugLookUpEdit;
        private BindingSource _documentDrugItemBindingSource;
        /// <summary>
        /// A repository item is a shared editor template; one instance can serve several columns,
        /// and changing its settings affects every column that uses it.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit _countItemTextEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit _totalSummItemTextEdit;
        /// <summary>
        /// Only the selected page's controls are shown, so the contents of _drugsTabPage and
        /// _certificateTabPage are visible one at a time.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage _drugsTabPage;
        private DevExpress.XtraTab.XtraTabPage _certificateTabPage;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView advBandedGridView1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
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
        private BindingSource _certificatesBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _certificateLookUpEdit;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        /// <summary>
        /// A popup container edit opens a PopupContainerControl as its drop-down;
        /// popupContainerControl1 is the only such control declared here.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit _certificatePopupContainerEdit;
        private Controls.Journal _certificateJournal;
        /// <summary>
        /// A check edit item shows a boolean cell value as a checkbox.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _analysisDateColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _analysisNumberColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _drugStateColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _drugStateLookUpEdit;
        private BindingSource _drugStateBindingSource;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _numberColumn;
        private BindingSource _producersBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private DevExpress.XtraEditors.SimpleButton _saveButton;
        private DevExpress.XtraEditors.SimpleButton _printButton;
        private DevExpress.XtraEditors.SimpleButton button1;
        private BindingSource _budgetBindingSource;
        private Label label2;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private GroupBox _inputDocGroupBox;
        /// <summary>
        /// Unlike the repository items, a LookUpEdit is a stand-alone control that keeps its own
        /// EditValue outside any grid.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit budgetLookUpEdit;
        private Label label1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn _warehouseColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraEditors.SimpleButton _deleteButton;
        /// <summary>
        /// warehouseLookUp is another in-grid lookup item, so the same rule holds: the column's
        /// value type must match the key field of its list.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit warehouseLookUp;
        private BindingSource organizationBindingSource;
        #endregion

        /// <summary>
        /// A delegate can be removed from an event with -= only when an equal delegate is passed,
        /// and keeping it in a field makes that possible.
        /// </summary>
        private EventHandler _firstHandler;
        private EventHandler _secondHandler;
        private EventHandler _thirdHandler;
        /// <summary>
        /// An AppearanceObject holds colours and font settings, and keeping one in a field lets
        /// those settings outlive a single handler call.
        /// </summary>
        private DevExpress.Utils.AppearanceObject _oldColumnStyle;
        private EventHandler _fourthHandler;
        /// <summary>
        /// Starts false for each new panel instance.
        /// </summary>
        private bool _isSelectCertificate;
        private EventHandler _fifthHandler;
        private EventHandler _sixthHandler;
    }
}
