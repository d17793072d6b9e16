/*
 * A WinForms panel that shows drug stock rows in a grid and passes user actions on as events to
 * whatever owns the IDrugJournalView. A search starts in the embedded search control and is
 * forwarded as SearchBegin only once an organization id is set. The owner then fills BindingData,
 * and its ListChanged handler reshapes the columns and grouping using the organization last
 * reported by the search control. Each row carries a Selected flag and a CountToReplace amount.
 * That amount is rounded in the unbound column setter using PartCount from AllDrugs, then checked
 * against stock in ValidateRow.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.ConstRefs;
using DevExpress.XtraEditors.Repository;
using Client.Controls;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;

namespace Client
{
    public partial class DrugJournalPanel : UserControl, IDrugJournalView
    {
        /// <summary>
        /// Overlay shown over the grid while data loads; ShowProgress toggles it.
        /// </summary>
        private readonly ProgressPanel _progresPanel = new ProgressPanel();
        /// <summary>
        /// Set only by the OrganizationChanged handler; the ListChanged handler does nothing while
        /// it is null.
        /// </summary>
        private OrganizationView _currentOrganization;

        public DrugJournalPanel()
        {
            InitializeComponent();
            _budgetBindingSource.DataSource = ConstDirectory.Inst.FinSource;
            // The progress panel gets the grid's exact bounds and all four anchors, so it keeps
            // covering the grid as the panel resizes.
            Controls.Add(_progresPanel);
            _progresPanel.Location = _documentTableGridControl.Location;
            _progresPanel.Size = _documentTableGridControl.Size;
            _progresPanel.Anchor = AnchorStyles.Top|AnchorStyles.Bottom|AnchorStyles.Left|AnchorStyles.Right;
            _searchPanel.OrganizationChanged += _drugItemSearchPanel_OrganizationChanged;
            // Each menu item is enabled only if the user holds the matching action code. These are
            // the warehouse codes, which SetActionButtons replaces once an organization type is
            // known.
            barButtonItem1.Enabled = User.Instance.Actions.Contains(ActionCode.EditInvoiceWW);
            barButtonItem2.Enabled = User.Instance.Actions.Contains(ActionCode.EditInvoiceWP);
            barButtonItem3.Enabled = User.Instance.Actions.Contains(ActionCode.EditDeduction);
            barButtonItem5.Enabled = User.Instance.Actions.Contains(ActionCode.EditInvoiceWC);
            barButtonItem6.Enabled = User.Instance.Actions.Contains(ActionCode.EditInvoiceWHCU);
            barButtonItem7.Enabled = User.Instance.Actions.Contains(ActionCode.EditInvoicePLPU);
            // Without this permission the button is hidden outright, while the menu items above
            // are only disabled.
            if(!User.Instance.Actions.Contains(ActionCode.Fl_Replace_PrintStillageCard))
            {
                _printStillageCardButton.Visible = false;
            }
        }

        /// <summary>
        /// A Warehouse type never enables ChangeHCU; a Pharmacy type uses its own codes for the
        /// first two moves and never enables return to vendor or move to HCU. Any other Guid leaves
        /// every item as it was.
        /// </summary>
        public void SetActionButtons(Guid orgType)
        {
            if (orgType == OrganizationType.Warehouse)
            {
                barButtonItem1.Enabled = User.Instance.Actions.Contains(ActionCode.EditInvoiceWW);
                barButtonItem2.Enabled = User.Instance.Actions.Contains(ActionCode.EditInvoiceWP);
                barButtonItem3.Enabled = User.Instance.Actions.Contains(ActionCode.EditDeduction);
                barButtonItem5.Enabled = User.Instance.Actions.Contains(ActionCode.EditInvoiceWC);
                barButtonItem6.Enabled = User.Instance.Actions.Contains(ActionCode.EditInvoiceWHCU);
                barButtonItem7.Enabled = false;
            }
            else if (orgType == OrganizationType.Pharmacy)
            {
                barButtonItem1.Enabled = User.Instance.Actions.Contains(ActionCode.EditInvoicePP);
                barButtonItem2.Enabled = User.Instance.Actions.Contains(ActionCode.EditInvoicePW);
                barButtonItem3.Enabled = User.Instance.Actions.Contains(ActionCode.EditDeduction);
                barButtonItem5.Enabled = false;
                barButtonItem6.Enabled = false;
                barButtonItem7.Enabled = User.Instance.Actions.Contains(ActionCode.EditInvoicePLPU);
            }
        }

        /// <summary>
        /// The sender is the OrganizationView itself, not the search control. A null sender is
        /// ignored, so the previous organization stays current.
        /// </summary>
        void _drugItemSearchPanel_OrganizationChanged(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            _currentOrganization = (OrganizationView) sender;
        }

        public event EventHandler Closing;

        private void CloseButton_Click(object sender, EventArgs e)
        {
            if (Closing != null)
                Closing(this, null);
        }

        public bool ShowProgress
        {
            set
            {
                // Layout is suspended so visibility and z-order change in one pass. BringToFront
                // is needed because the panel was added after the grid and so sits below it in
                // z-order.
                SuspendLayout();
                _progresPanel.Visible = value;
                _progresPanel.BringToFront();
                ResumeLayout(true);
            }
        }

        public event SearchEventHandler SearchBegin;

        private void drugItemSearchPanel1_SearchBegin(SearchEventArgs args)
        {
            // Without a subscriber or an organization id on the search panel, the search is
            // dropped silently.
            if (SearchBegin != null)
                if (_searchPanel.OrganizationId != null)
                    SearchBegin(args);
        }

        /// <summary>
        /// The owner fills this list; every change fires ListChanged, which regroups the grid.
        /// </summary>
        public BindingSource BindingData
        {
            get { return _warehouseDrugsBindingSource; }
        }

        public BindingSource WarehouseDivisionBindingSource
        {
            get { return _searchPanel.WarehouseDivisionBindingSource; }
        }

        public BindingSource PositionStateBindingSource
        {
            get { return _positionStateBindingSource; }
        }

        public BindingSource DrugItemStateBindingSource
        {
            get { return _drugItemStateBindingSource;}
        }

        public BindingSource OrganizationBindingSource
        {
            get { return _searchPanel.OrganizationBindingSource; }
        }

        /// <summary>
        /// An unselected row is always valid and has its count reset to 0. A selected row with
        /// InvoicePositionState 0 or 1, or DrugItemState 7, is rejected and deselected. Otherwise a
        /// count above stock is clamped: a request of 5.5 against a DecimalCount of 3 shows the
        /// message, marks the row invalid and sets the count to 3.
        /// </summary>
        private void gridView1_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            var item = (WarehouseDrugs) e.Row;
            if(!item.Selected)
            {
                item.CountToReplace = 0;
                return;
            }
            
            if (item.InvoicePositionState == 1 || item.InvoicePositionState == 0||item.DrugItemState==7)
            {
                e.ErrorText = "Нельзя выбирать те ЛС, которые не обработаны или находятся в движении. ";
                e.Valid = false;
                item.Selected = false;
                item.CountToReplace = 0;
            }
            else if (item.CountToReplace != null && item.CountToReplace > 0)
            {
                // The full requested count, fraction included, is compared with the stock.
                if (item.CountToReplace > ((WarehouseDrugs) e.Row).DecimalCount)
                {
                    e.ErrorText = "Вы пытаетесь переместить " + ((WarehouseDrugs) e.Row).CountToReplace + " шт " + ((WarehouseDrugs) e.Row).DrugName + ", однако, на складе всего: " + ((WarehouseDrugs) e.Row).DecimalCount + " шт. " +
                    "Количество для перемещения будет уменьшено до: " + ((WarehouseDrugs)e.Row).DecimalCount + " шт.";
                    e.Valid = false;
                    ((WarehouseDrugs) e.Row).CountToReplace = ((WarehouseDrugs) e.Row).DecimalCount;
                }
            }

            
        }

        /// <summary>
        /// Raised with null EventArgs, as are Closing and the move events below.
        /// </summary>
        public event EventHandler Deduct;

        private void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (Deduct != null)
                Deduct(this, null);
        }

        /// <summary>
        /// Runs the embedded search control's search.
        /// </summary>
        public void Search()
        {
            _searchPanel.Search();
        }

        public event EventHandler ReplaceWarehouseDivision;

        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (ReplaceWarehouseDivision != null)
                ReplaceWarehouseDivision(this, null);
        }

        public event EventHandler ReplaceToPharmacy;

        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (ReplaceToPharmacy != null)
                ReplaceToPharmacy(this, null);

        }

        public event EventHandler ReturnToVendor;

        private void barButtonItem5_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (ReturnToVendor != null)
                ReturnToVendor(this, null);
        }

        /// <summary>
        /// Prefix match: typing 12 gives [DrugCode] LIKE '12%'. Single quotes are doubled so a
        /// quote in the text cannot end the string literal. Empty text removes the filter.
        /// </summary>
        private void _codeToolBoxText_TextChanged(object sender, EventArgs e)
        {
            if (_codeToolBoxText.Text.Length != 0)
            {
                string columnFilter = "[" + _drugCodeColumn.FieldName + "] LIKE '" + _codeToolBoxText.Text.Replace("'", "''") + "%'";

                _drugCodeColumn.FilterInfo = new DevExpress.XtraGrid.Columns.ColumnFilterInfo(columnFilter);
            }
            else
                _drugCodeColumn.ClearFilter();
        }

        /// <summary>
        /// Substring match: the text is wrapped in % on both sides, so it may appear anywhere in
        /// the name.
        /// </summary>
        private void _nameToolBoxText_TextChanged(object sender, EventArgs e)
        {
            if (_nameToolBoxText.Text.Length != 0)
            {
                string columnFilter = "[" + _drugNameColumn.FieldName + "] LIKE '%" + _nameToolBoxText.Text.Replace("'", "''") + "%'";
                _drugNameColumn.FilterInfo = new DevExpress.XtraGrid.Columns.ColumnFilterInfo(columnFilter);
            }
            else
                _drugNameColumn.ClearFilter();
        }

        /// <summary>
        /// Emptying the text boxes fires their TextChanged handlers, which clear both column
        /// filters.
        /// </summary>
        public void ClearFilter()
        {
            _codeToolBoxText.Text = "";
            _nameToolBoxText.Text = "";
        }

        /// <summary>
        /// When p is true, the filter bar, search control and every button, including Close, are
        /// disabled; the grid itself stays enabled.
        /// </summary>
        public void ReadOnly(bool p)
        {
            bindingNavigator1.Enabled = !p;
            _searchPanel.Enabled = !p;
            _closeButton.Enabled = !p;
            _actionsButton.Enabled = !p;
            _printButton.Enabled = !p;
            _printStillageCardButton.Enabled = !p;
        }

        /// <summary>
        /// Must be set before a count is edited, because the unbound setter calls Where on this
        /// list and a null list throws.
        /// </summary>
        public List<DrugView> AllDrugs
        {
            set { _allDrugs = value; }
        }

        private void gridView1_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            if (e.Column == _countToReplaceColumn && e.IsGetData)
            {
                // Reads give the row's own CountToReplace, so the unbound column mirrors the
                // entity.
                var warehouseDrugs = (WarehouseDrugs) _gridView.GetRow(e.RowHandle);
                e.Value = warehouseDrugs.CountToReplace;
            }
            if (e.Column == _countToReplaceColumn && e.IsSetData)
            {
              var warehouseDrugs=(WarehouseDrugs) _gridView.GetRow(e.RowHandle);

              // Taken from the first drug whose Id equals the row's DrugId. It stays 0 when DrugId
              // is null, no drug matches, or PartCount is null.
              int stepToGram=0;
              foreach (DrugView drug in _allDrugs.Where(drug => warehouseDrugs.DrugId != null && drug.Id == warehouseDrugs.DrugId.Value))
              {
                  if (drug.PartCount == null)
                      break;
                  stepToGram = drug.PartCount.Value;
                  break;
              }

              decimal value;
              value = (e.Value == null || e.Value == DBNull.Value) ? 0 : (decimal)e.Value;
              // With no step the value is floored to whole units: 2.7 becomes 2. With step 4, 2.3
              // gives 9.2 parts, which floors to 9 and yields 9/4 = 2.25. A value already on a
              // step, such as 2.5 (10 parts), is kept.
              if (stepToGram == 0)
                  value = Math.Floor(value);
              else
              {
                  if (stepToGram != 0&&(value*(decimal)stepToGram)-Math.Floor(value*stepToGram)>0)
                  {
                      value = Math.Floor(value * stepToGram) / stepToGram;
                  }
              }
              warehouseDrugs.CountToReplace = value;
            }
            // Sum is price times count for each row, and the group and footer summaries add up
            // this column. If either cell is null, no value is assigned.
            if(e.Column==_sumColumn&&e.IsGetData)
            {
                if(_gridView.GetRowCellValue(e.RowHandle,_priceColumn)!=null&&_gridView.GetRowCellValue(e.RowHandle,_countColumn)!=null)
                e.Value = (decimal) _gridView.GetRowCellValue(e.RowHandle,_priceColumn)* (decimal)_gridView.GetRowCellValue(e.RowHandle,_countColumn);
            }
        }

        /// <summary>
        /// True hides the move-to-pharmacy and move-to-HCU items; false shows them.
        /// </summary>
        public bool IsReceivingDivision
        {
            set
            {
                var barVisibility = ( value ) ? 
                    DevExpress.XtraBars.BarItemVisibility.Never: 
                    DevExpress.XtraBars.BarItemVisibility.Always;
                barButtonItem2.Visibility = barVisibility;
                barButtonItem6.Visibility = barVisibility;
            }
        }

        private List<DrugView> _allDrugs;

        private void dropDownButton1_Click(object sender, EventArgs e)
        {
            // With no Tag the button opens its menu. Otherwise the Tag is cast to a BarButtonItem
            // and clicked directly, skipping the menu.
            if (_actionsButton.Tag == null)
            {
                _actionsButton.ShowDropDown();
            }
            else
            {
                ((DevExpress.XtraBars.BarButtonItem) _actionsButton.Tag).PerformClick();
            }
        }

        public event EventHandler ReplaceToHCU;

        private void barButtonItem6_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (ReplaceToHCU != null)
                ReplaceToHCU(this, EventArgs.Empty);
        }

        public event EventHandler ChangeHCU;

        private void barButtonItem7_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (ChangeHCU != null)
                ChangeHCU(this, EventArgs.Empty);
        }

        public event EventHandler Print;

        private void PrintButton_Click(object sender, EventArgs e)
        {
            if (Print != null)
                Print(this, EventArgs.Empty);
        }

        public DevExpress.XtraGrid.GridControl GridControl
        {
            get { return _documentTableGridControl;}
        }

        public IEntitySearch SearchPanel
        {
            get { return _searchPanel; }
        }

        private void gridView1_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // Every cell of a row is drawn in red once today is within six months of its
            // expiration date, or the date has passed. For example, an item expiring in five
            // months is red, because its date minus six months is already behind today.
            var item=(WarehouseDrugs)_gridView.GetRow(e.RowHandle);
            if(item.ExpirationDate!=null)
            {
                if(item.ExpirationDate.Value.AddMonths(-6)<DateTime.Today)
                {
                    e.Appearance.ForeColor = Color.Red;
                }
            }
        }

        public int WarehouseDivisionID
        {
            // Passed straight to the search control.
            set { _searchPanel.WarehouseDivisionID = value; }
        }

        public event EventHandler PrintStillageCard;

        private void _printStillageCardButton_Click(object sender, EventArgs e)
        {
            if (PrintStillageCard != null)
                PrintStillageCard(this, EventArgs.Empty);
        }

        public Guid OrganizationID
        {
            // A non-null OrganizationId on the search control is what lets SearchBegin through.
            set { _searchPanel.OrganizationId = value; }
        }

        /// <summary>
        /// Runs on every list change. For a pharmacy, the invoice columns and comment are hidden,
        /// the drug name is shown and rows are grouped by current item state. For any other
        /// organization, those columns are shown, rows are grouped by drug name, and the state
        /// grouping is removed.
        /// </summary>
        private void _warehouseDrugsBindingSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (_currentOrganization == null)
                return;
            if (_currentOrganization.OrganizationTypeId == OrganizationType.Pharmacy)
            {
                _invoicePositionStateColumn.Visible = false;
                _invoiceDateColumn.Visible = false;
                _colComment.Visible = false;
                _drugNameColumn.Visible = true;
                _drugItemStateColumn.GroupIndex = 0;
            }
            else
            {
                _invoicePositionStateColumn.Visible = true;
                _invoiceDateColumn.Visible = true;
                _colComment.Visible = true;
                _drugNameColumn.GroupIndex = 0;
                _drugItemStateColumn.GroupIndex = -1;
            }
        }
    }
}
