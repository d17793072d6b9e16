/*
 * Builds a drug-item search filter from a budget/division picker, an optional date and an
 * essential-drugs check box, then raises SearchBegin with the resulting condition tree. A search
 * starts from the Find button, from Search(), or when Enter is pressed in the budget, division or
 * date editors. When the warehouse division list receives its data, the date is cleared, the
 * budget list is loaded and budget 1 is selected. PrintHeader writes the chosen budget and
 * division into a printout heading.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Client.Controls;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.ConstRefs;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using DevExpress.XtraGrid.Views.Grid;

using System.Collections.Generic;
using Client.Controls.PrintingLinks;

namespace Client
{

    public partial class DrugItemSearchPanel : UserControl, IEntitySearch
    {

        /// <summary>
        /// Backing delegate for the explicit SearchBegin accessors; while it is null, a search
        /// request does nothing.
        /// </summary>
        SearchEventHandler _search;
        public event SearchEventHandler SearchBegin
        {
            add
            {
                _search += value;
            }

            remove
            {
                _search -= value;
            }
        }

        public DrugItemSearchPanel()
        {
            InitializeComponent();
            // The date editor's Enter handler is attached in the designer, so only the two lookups
            // are wired up here.
            this.budgetDivisionPanel1.BudgetLookUp.KeyUp += new KeyEventHandler(_budgetLookUpEdit_KeyUp);
            this.budgetDivisionPanel1.DivisionLookUp.KeyUp += new KeyEventHandler(lookUpEdit_KeyUp);
        }

        private void _searchButton_Click(object sender, EventArgs e)
        {
            if (_search != null)
            {
                SearchEventArgs args = new SearchEventArgs();
                // The condition tree is filled in before the event is raised, so subscribers
                // always receive a complete filter.
                CreateConditions(args.Condition);
                _search(args);
            }
        }

        public void Search()
        {
            // Null event args are fine here, because the click handler never reads them.
            _searchButton_Click(this, null);
        }

        /// <summary>
        /// The organization filter and the Created/Returned state filter are always added; the rest
        /// are added only when set. Example: with no division, no date, budget 0 and the box
        /// unchecked, exactly two conditions result.
        /// </summary>
        private void CreateConditions(LogicalOperation condition)
        {
            condition.Conditions.Add(new Condition("_organizationId", Comparison.Equal,
                ConstDirectory.Inst.WarehouseId));
            if (this.budgetDivisionPanel1.DivisionLookUp.EditValue != null)
            {
                condition.Conditions.Add(new Condition("_warehouseDivisionID",
                        Comparison.Equal, this.budgetDivisionPanel1.DivisionLookUp.EditValue));
            }
            if (this.dateEdit.EditValue != null)
            {
                condition.Conditions.Add(new Condition("_invoiceCreatedDate", Comparison.GreaterOrEqual, this.dateEdit.EditValue));
            }
            List<byte> ls = new List<byte>();
            ls.Add((byte)GALBERIX.DorroDex.Entities.Drug.DrugItemState.Created);
            ls.Add((byte)GALBERIX.DorroDex.Entities.Drug.DrugItemState.Returned);

            condition.Conditions.Add(new Condition("_drugItemState", Comparison.In, ls));

            // Budget 0 means no budget filter. The unboxing cast needs EditValue to be a boxed
            // byte, and any other boxed type throws InvalidCastException.
            if (this.budgetDivisionPanel1.BudgetLookUp.EditValue != null &&
                (byte)this.budgetDivisionPanel1.BudgetLookUp.EditValue != 0)
            {
                condition.Conditions.Add(new Condition("_budget", Comparison.Equal,
                    this.budgetDivisionPanel1.BudgetLookUp.EditValue));
            }
            if (this._isEssentialCheckEdit.Checked)
            {
                condition.Conditions.Add(new Condition("_isEssential", Comparison.Equal,
                    true));
            }
        }

        public BindingSource WarehouseDivisionBindingSource
        {
            get { return this.warehouseDivisionBindingSource; }
        }

        private int? _warehouseDivisionID = null;

        public int? WarehouseDivisionID
        {
            get { return _warehouseDivisionID; }
            set
            {
                // Setting null clears the lookup but keeps any default division set earlier.
                this.budgetDivisionPanel1.DivisionLookUp.EditValue = value;
                _warehouseDivisionID = value;
                if (_warehouseDivisionID.HasValue)
                {
                    this.budgetDivisionPanel1.NeedToSetDivisionDefault = _warehouseDivisionID.Value;
                }
            }
        }

        public void PrintHeader(DevExpress.XtraPrintingLinks.CompositeLink CompositeLink)
        {


            // Three header blocks are added in this order: title, budget text and division text,
            // each followed by a blank line.
            WrappedStringListHeaderLink Link = new WrappedStringListHeaderLink(new Font("Arial", 14));
            Link.List = new string[2];
            Link.List[0] = "Журнал ЛС";
            Link.List[1] = " ";
            Link.CreateDocument(CompositeLink.PrintingSystem);
            CompositeLink.Links.Add(Link);

            WrappedStringListHeaderLink Link1 = new WrappedStringListHeaderLink(new Font("Arial", 10));
            Link1.List = new string[2];
            Link1.List[0] = "Бюджет: " + this.budgetDivisionPanel1.BudgetLookUp.Text;
            Link1.List[1] = " ";
            Link1.CreateDocument(CompositeLink.PrintingSystem);
            CompositeLink.Links.Add(Link1);

            WrappedStringListHeaderLink Link2 = new WrappedStringListHeaderLink(new Font("Arial", 10));
            Link2.List = new string[2];
            Link2.List[0] = this.budgetDivisionPanel1.DivisionLookUp.Text;
            Link2.List[1] = " ";
            Link2.CreateDocument(CompositeLink.PrintingSystem);
            CompositeLink.Links.Add(Link2);



        }

        private void _budgetLookUpEdit_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.simpleButton1.PerformClick();
            }
        }

        private void dateEdit_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.simpleButton1.PerformClick();
            }
        }

        private void lookUpEdit_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.simpleButton1.PerformClick();
            }
        }

        private void warehouseDivisionBindingSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Only a real list of divisions counts here; the designer-time type placeholder does
            // not match, so design-time list changes are ignored.
            if (warehouseDivisionBindingSource.DataSource is List<GALBERIX.DorroDex.Entities.Warehouse.WarehouseDivision>)
            {
                this.dateEdit.EditValue = null;
                this._budgetBindingSource.DataSource = ConstDirectory.Inst.FinSource;
                // Stored as a boxed byte so that the byte cast in CreateConditions succeeds.
                this.budgetDivisionPanel1.BudgetLookUp.EditValue = (byte)1;

            }
        }

        /// <summary>
        /// Pulls the Find button back inside the panel if it sticks out. With the designer sizes
        /// (613 + 100 = 713 within 717) it stays put. At a width of 600 it moves to 600 − 100 − 4 =
        /// 496.
        /// </summary>
        private void DrugItemSearchPanel_Load(object sender, EventArgs e)
        {
            if (this.simpleButton1.Left + this.simpleButton1.Width > this.Width)
            {
                this.simpleButton1.Left = this.Width - this.simpleButton1.Width - this.simpleButton1.Margin.Right;
            }
            if (this.simpleButton1.Top + this.simpleButton1.Height > this.Height)
            {
                this.simpleButton1.Top = this.Height - this.simpleButton1.Height - this.simpleButton1.Margin.Bottom;
            }
        }
    }


}
