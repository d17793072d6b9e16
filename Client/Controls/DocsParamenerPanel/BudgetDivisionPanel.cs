/*
 * Keeps a budget choice and a division choice in step in a two-row panel, where the division list
 * shows only the divisions that match the chosen budget. Warehouse divisions come in through
 * WarehouseSource, whose ListChanged event reruns the budget filter. The filter fills the
 * current-division source that backs the division lookup. A preset default division is applied
 * after each refilter. The "all divisions" check box disables the division lookup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities.ConstRefs;
using GALBERIX.DorroDex.Entities.Warehouse;

namespace Client.Controls.DocsParamenerPanel
{
    public partial class BudgetDivisionPanel : UserControl
    {
        /// <summary>
        /// When false, budget changes leave the division list and its selection untouched.
        /// </summary>
        private bool _enableReference = true;
        /// <summary>
        /// -1 means no default; any other value is written to the division lookup after every
        /// change to the warehouse list.
        /// </summary>
        private int _needToSetDivisionDefault = -1;

        public BudgetDivisionPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs only for sources assigned through WarehouseSource. The default is applied after the
        /// refilter because the refilter clears the division selection.
        /// </summary>
        private void _warehouseDivisionBindingSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (_warehouseDivisionBindingSource.DataSource is List<WarehouseDivision>)
            {
                _budgetLookUpEdit_EditValueChanged(null, EventArgs.Empty);
            }
            if (_needToSetDivisionDefault != -1)
            {
                _warehouseDivisionLookUpEdit.EditValue = _needToSetDivisionDefault;
            }
        }

        private void _checkEditAllDivisions_CheckedChanged(object sender, EventArgs e)
        {
            // Only disables the lookup; the current division value stays as it was.
            _warehouseDivisionLookUpEdit.Enabled = !_checkEditAllDivisions.Checked;
        }

        /// <summary>
        /// Builds the division list for the chosen budget. Budget 0 or 3 keeps every division. Any
        /// other budget, e.g. 1, keeps divisions whose WarehouseGroup is 1 or 3. If the warehouse
        /// source does not hold a List&lt;WarehouseDivision&gt;, the division list becomes empty.
        /// </summary>
        private void _budgetLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (_budgetLookUpEdit.EditValue == null || !EnableReference)
            {
                return;
            }

            List<WarehouseDivision> warehouseDivisions = _warehouseDivisionBindingSource.DataSource as List<WarehouseDivision>;
            List<WarehouseDivision> currentDivisions = new List<WarehouseDivision>();
            var budget = (byte) _budgetLookUpEdit.EditValue;
            if (warehouseDivisions != null)
            {
                if (budget == 3 || budget == 0)
                {
                    currentDivisions = warehouseDivisions;
                }
                else
                {
                    warehouseDivisions.ForEach(wd =>
                                                 {
                                                     if (wd.WarehouseGroup == budget || wd.WarehouseGroup == 3)
                                                     {
                                                         currentDivisions.Add(wd);
                                                     }
                                                 });
                }
            }
            // Cleared before the list is swapped so that a division chosen under the previous
            // budget does not stay selected.
            _warehouseDivisionLookUpEdit.EditValue = null;
            // The division lookup is bound to this source, so setting it replaces the rows offered
            // in the dropdown.
            _currentDivisionBindingSource.DataSource = currentDivisions;
        }

        public bool EnableReference
        {
            get { return _enableReference; }
            set { _enableReference = value; }
        }

        public bool ShowSelectAllCheckBox
        {
            get { return _checkEditAllDivisions.Visible; }
            set { _checkEditAllDivisions.Visible = value; }
        }

        public bool SelectAllDivision
        {
            get { return _checkEditAllDivisions.Checked; }
            set { _checkEditAllDivisions.Checked = value; }
        }

        public bool ReadOnlyDivision
        {
            get { return _warehouseDivisionLookUpEdit.Properties.ReadOnly; }
            set { _warehouseDivisionLookUpEdit.Properties.ReadOnly = value; }
        }

        public bool ReadOnlyBudget
        {
            get { return _budgetLookUpEdit.Properties.ReadOnly; }
            set { _budgetLookUpEdit.Properties.ReadOnly = value; }
        }

        public DevExpress.XtraEditors.LookUpEdit DivisionLookUp
        {
            get { return _warehouseDivisionLookUpEdit; }
            set { _warehouseDivisionLookUpEdit = value; }
        }

        public DevExpress.XtraEditors.LookUpEdit BudgetLookUp
        {
            get { return _budgetLookUpEdit; }
            set { _budgetLookUpEdit = value; }
        }

        public object DivisionLookUpValue
        {
            get { return _warehouseDivisionLookUpEdit.EditValue; }
            set { _warehouseDivisionLookUpEdit.EditValue = value; }
        }

        public object BudgetLookUpValue
        {
            get { return _budgetLookUpEdit.EditValue; }
            set { _budgetLookUpEdit.EditValue = value; }
        }

        /// <summary>
        /// Replacing the source also rebinds the budget lookup, so the lookup shows the new list.
        /// </summary>
        public BindingSource  BudgetSource
        {
            get { return _budgetBindingSource; }
            set
            {
                _budgetBindingSource = value;
                _budgetLookUpEdit.Properties.DataSource = _budgetBindingSource;
            }
        }

        /// <summary>
        /// Attaching ListChanged here is what lets later loads of the warehouse list refilter
        /// divisions by budget.
        /// </summary>
        public BindingSource WarehouseSource
        {
            get { return _warehouseDivisionBindingSource; }
            set
            {
                _warehouseDivisionBindingSource = value;
                _warehouseDivisionBindingSource.ListChanged += _warehouseDivisionBindingSource_ListChanged;
            }
        }

        /// <summary>
        /// Resizes only the budget row panel and keeps its height; the flow layout places the rows.
        /// </summary>
        public int BudgetWidth
        {
            get { return _budgetPanel.Width; }
            set { _budgetPanel.Size = new Size(value, _budgetPanel.Size.Height); }
        }

        public int DivisionWidth
        {
            get { return _divisionPanel.Width; }
            set { _divisionPanel.Size = new Size(value, _divisionPanel.Size.Height); }
        }

        public string BudgetCaption
        {
            get { return label9.Text; }
            set { label9.Text = value; }
        }
        public string DivisionCaption
        {
            get { return label1.Text; }
            set { label1.Text = value; }
        }


        /// <summary>
        /// Write-only; set it before loading the warehouse list so the default is applied after the
        /// filter.
        /// </summary>
        public int NeedToSetDivisionDefault
        {
            set { _needToSetDivisionDefault = value; }
        }
    }

}
