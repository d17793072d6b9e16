/*
 * Collects the parameters for the 039-1/у report: a date interval and an optional budget. When the
 * search button is pressed, it turns them into filter conditions and raises SearchBegin. The
 * filter always requires released prescriptions from the current user's organization. A bad
 * interval is reported as a validation result attached to the event arguments, and the event is
 * still raised.
 */
using System;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Validation;

using GALBERIX.DorroDex.Entities.ConstRefs;

namespace Client
{
    /// <summary>
    /// Параметры для отчета 039-1/у
    /// </summary>
    public partial class _039RuParams : UserControl, Controls.IEntitySearch
    {
        public _039RuParams()
        {
            InitializeComponent();
            // The lookup shows the "Value" column and stores "Id" as its EditValue, as set up in
            // the designer.
            _budgetLookUpEdit.Properties.DataSource = ConstDirectory.Inst.FinSource;
        }

        #region IEntitySearch Members

        public event Controls.SearchEventHandler SearchBegin;

        public Controls.IntervalDateTime Interval
        {
            get { return _intervalDate; }
        }

        public void PrintHeader(DevExpress.XtraPrintingLinks.CompositeLink CompositeLink)
        {
        }
        #endregion

        private void _searchButton_Click(object sender, EventArgs e)
        {
            // Conditions are built only when a subscriber exists. Validation errors do not stop
            // the event, so the handler must check args.ValidationResults itself.
            if (SearchBegin != null)
            {
                Controls.SearchEventArgs args = new Client.Controls.SearchEventArgs();
                ValidationResults results = CreateConditions(args.Condition);
                if (!results.IsValid)
                    args.ValidationResults.AddAllResults(results);
                SearchBegin(args);
            }
        }

        /// <summary>
        /// Adds conditions directly to the passed-in operation and returns any interval errors. The
        /// state and pharmacy conditions are added even when the interval is invalid.
        /// </summary>
        private ValidationResults CreateConditions(GALBERIX.DorroDex.Entities.Directories.Framework.LogicalOperation condition)
        {
            ValidationResults dr = new ValidationResults();
            condition.Conditions.Add(new GALBERIX.DorroDex.Entities.Directories.Framework.Condition("_state",
                GALBERIX.DorroDex.Entities.Directories.Framework.Comparison.Equal, GALBERIX.DorroDex.Entities.Prescriptions.PrescriptionState.Released));
            condition.Conditions.Add(new GALBERIX.DorroDex.Entities.Directories.Framework.Condition("_pharmacyId",
                GALBERIX.DorroDex.Entities.Directories.Framework.Comparison.Equal, GALBERIX.DorroDex.Entities.User.Instance.OrganizationId));

            // A null EditValue, for example after the Delete button, means no finance-source
            // filter.
            if (_budgetLookUpEdit.EditValue != null)
                condition.Conditions.Add(new GALBERIX.DorroDex.Entities.Directories.Framework.Condition("_financeSource",
                    GALBERIX.DorroDex.Entities.Directories.Framework.Comparison.Equal, (byte)_budgetLookUpEdit.EditValue));
            // From 1 Mar to 31 Mar gives two bounds, >= 1 Mar and <= 31 Mar. Equal dates give one
            // Equal condition. A reversed range, or either date null, adds no date condition and
            // records the error.
            if (_intervalDate.Date != null && _intervalDate.EndDate != null)
            {
                if (_intervalDate.Date < _intervalDate.EndDate)
                {
                    condition.Conditions.Add(new GALBERIX.DorroDex.Entities.Directories.Framework.Condition("_releaseDate", GALBERIX.DorroDex.Entities.Directories.Framework.Comparison.GreaterOrEqual, _intervalDate.Date));
                    condition.Conditions.Add(new GALBERIX.DorroDex.Entities.Directories.Framework.Condition("_releaseDate", GALBERIX.DorroDex.Entities.Directories.Framework.Comparison.LessOrEqual, _intervalDate.EndDate));
                }
                else if (_intervalDate.Date == _intervalDate.EndDate)
                    condition.Conditions.Add(new GALBERIX.DorroDex.Entities.Directories.Framework.Condition("_releaseDate", GALBERIX.DorroDex.Entities.Directories.Framework.Comparison.Equal, _intervalDate.Date));
                else
                    dr.AddResult(new ValidationResult("Интервал задан не правильно", null, null, null, null));
            }
            else
                dr.AddResult(new ValidationResult("Интервал задан не правильно", null, null, null, null));
            return dr;
        }

        private void BudgetLookUpEdit_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Index 1 is the Delete button, the second one added in the designer after Combo.
            if (e.Button.Index == 1)
                _budgetLookUpEdit.EditValue = null;
        }
    }
}
