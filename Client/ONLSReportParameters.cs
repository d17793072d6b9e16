/*
 * Lets the user pick a date period and, on a button click, turns it into two filter trees that are
 * handed to the SearchBegin subscribers. The click handler first calls ValidateConditions. If the
 * period is valid, it builds an And root for benefits and another for prescriptions, and the
 * Create…Conditions methods fill them. The interval editor is the only shared state: the condition
 * builders and the StartDate/EndDate properties each read its Interval again when they run.
 */
using System;
using System.Windows.Forms;
using Client.Controls;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;

using GALBERIX.DorroDex.Entities.Directories.Framework;

using DevExpress.XtraEditors;
using GALBERIX.DorroDex.Entities.Organizations;

using GALBERIX.DorroDex.Entities;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using GALBERIX.ValidationErrors;


namespace Client
{
    public class ONLSReportParameters : UserControl, IEntitySearch
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton _searchButton;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Interval[0] is the period start and Interval[1] its end; every date used below comes
        /// from here.
        /// </summary>
        private IntervalDateTime _writeOutInterval;
        private System.Windows.Forms.BindingSource _organizationViewBindingSource;
        private System.Windows.Forms.BindingSource _budgetBindingSource;

        public ONLSReportParameters()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The interval editor starts with both Date and EndDate set to null, so no period is
        /// chosen until the user sets one.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._searchButton = new DevExpress.XtraEditors.SimpleButton();
            this.label1 = new System.Windows.Forms.Label();
            this._organizationViewBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._budgetBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._writeOutInterval = new IntervalDateTime();
            ((System.ComponentModel.ISupportInitialize)(this._organizationViewBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // _searchButton
            // 
            this._searchButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._searchButton.Location = new System.Drawing.Point(382, 9);
            this._searchButton.LookAndFeel.SkinName = "Lilian";
            this._searchButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._searchButton.Name = "_searchButton";
            this._searchButton.Size = new System.Drawing.Size(106, 23);
            this._searchButton.TabIndex = 35;
            this._searchButton.Text = "Построить отчет";
            this._searchButton.Click += new System.EventHandler(this._searchButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 13);
            this.label1.TabIndex = 36;
            this.label1.Text = "Период";
            // 
            // _organizationViewBindingSource
            // 
            this._organizationViewBindingSource.DataSource = typeof(OrganizationView);
            // 
            // _budgetBindingSource
            // 
            this._budgetBindingSource.AllowNew = true;
            this._budgetBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.ConstRefs.ByteRef);
            // 
            // _writeOutInterval
            // 
            this._writeOutInterval.Date = null;
            this._writeOutInterval.EndDate = null;
            this._writeOutInterval.FixedState = true;
            this._writeOutInterval.IsInterval = true;
            this._writeOutInterval.Location = new System.Drawing.Point(58, 6);
            this._writeOutInterval.Name = "_writeOutInterval";
            this._writeOutInterval.Size = new System.Drawing.Size(293, 26);
            this._writeOutInterval.TabIndex = 38;
            // 
            // ONLSReportParameters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._writeOutInterval);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._searchButton);
            this.Name = "ONLSReportParameters";
            this.Size = new System.Drawing.Size(496, 36);
            ((System.ComponentModel.ISupportInitialize)(this._organizationViewBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region IEntitySearch Members
        /// <summary>
        /// Handlers get a SearchEventExtArgs that carries either validation errors or the two
        /// condition trees, never both.
        /// </summary>
        public event SearchEventHandler SearchBegin;

        private void _searchButton_Click(object sender, EventArgs e)
        {
            // Without a subscriber the click does nothing, not even validation.
            if (SearchBegin == null) return;
            SearchEventExtArgs args = new SearchEventExtArgs();

            // The event is raised in both cases, so a subscriber must check args.ValidationResults
            // before reading the condition entries.
            ValidationResults validationResults = ValidateConditions();
            // A null result counts as valid, although ValidateConditions as shown always returns
            // an object.
            if (validationResults != null && !validationResults.IsValid)
            {
                args.ValidationResults.AddAllResults(validationResults);
            }
            else
            {

                LogicalOperation rootOperation = new LogicalOperation(LogicalOperationType.And);
                // Subscribers look these conditions up by the key names "benefitCondition" and
                // "prescriptionCondition".
                args.Args.Add("benefitCondition", rootOperation);
                CreateBenefitConditions(rootOperation);

                LogicalOperation rootPrescriptionOperation = new LogicalOperation(LogicalOperationType.And);
                args.Args.Add("prescriptionCondition", rootPrescriptionOperation);
                CreatePrescriptionConditions(rootPrescriptionOperation);
            }
            // Errors are reported through the event rather than thrown, so the control shows
            // nothing itself.
            SearchBegin(args);
        }

        /// <summary>
        /// Проверка корректности введенных данных
        /// </summary>
        /// <returns></returns>
        private ValidationResults ValidateConditions()
        {
            // Returned even when empty, so IsValid is true when no check failed.
            ValidationResults results = new ValidationResults();
            // Reading Interval can throw BusinessLogicException. Its results are returned like the
            // range check instead of leaving the click handler.
            try
            {
                // Equal start and end are rejected too, so a valid period spans at least two
                // distinct values.
                if (_writeOutInterval.Interval[0] >= _writeOutInterval.Interval[1])
                {
                    results.AddResult(new ValidationResult("\"Дата\": Конечная дата интервала меньше или равна начальной", null, null, null, null));
                }
            }
            catch (BusinessLogicException ble)
            {
                // The exception's own results are merged into the same collection the range check
                // writes to.
                results.AddAllResults(ble.ValidationResults);
            }
            return results;
        }

        /// <summary>
        /// Формирование доп условий 
        /// </summary>
        /// <param name="condition"></param>
        private void CreateBenefitConditions(LogicalOperation condition)
        {

            // Keeps benefits that overlap the period: set up on or before its end, and cancelled
            // on or after its start or never cancelled. For the period 1 to 31 March, a benefit
            // set up on 15 Feb and cancelled on 5 Mar matches. One cancelled on 28 Feb does not,
            // and neither does one set up on 1 Apr.
            condition.Conditions.Add(
                new Condition("_setupDate", Comparison.LessOrEqual, _writeOutInterval.Interval[1].Date));            

            LogicalOperation cancelDateOperation = new LogicalOperation(LogicalOperationType.Or);

            cancelDateOperation.Conditions.Add(
                new Condition("_cancelDate", Comparison.GreaterOrEqual, _writeOutInterval.Interval[0].Date));
            // A null cancel date marks a benefit that is still active, which the Or keeps.
            cancelDateOperation.Conditions.Add(
                new Condition("_cancelDate", Comparison.Equal, null));

            condition.Conditions.Add(cancelDateOperation);
        }


        /// <summary>
        /// A prescription matches if it was written in the period or released in it, both bounds
        /// inclusive.
        /// </summary>
        private void CreatePrescriptionConditions(LogicalOperation condition)
        {
            // Or of two inclusive ranges. For the period 1 to 31 March, a prescription written on
            // 20 Feb and released on 3 Mar matches through the release range.
            LogicalOperation prescriptionOperation = new LogicalOperation(LogicalOperationType.Or);

            LogicalOperation createWriteOutDateOperation = new LogicalOperation(LogicalOperationType.And);
            createWriteOutDateOperation.Conditions.Add
                (new Condition("_writeOutDate", Comparison.GreaterOrEqual, _writeOutInterval.Interval[0].Date));

            createWriteOutDateOperation.Conditions.Add
                (new Condition("_writeOutDate", Comparison.LessOrEqual, _writeOutInterval.Interval[1].Date));

            LogicalOperation releaseDateOperation = new LogicalOperation(LogicalOperationType.And);

            releaseDateOperation.Conditions.Add(
                            new Condition("_releaseDate", Comparison.GreaterOrEqual, _writeOutInterval.Interval[0].Date));
            releaseDateOperation.Conditions.Add(
                new Condition("_releaseDate", Comparison.LessOrEqual, _writeOutInterval.Interval[1].Date));

            prescriptionOperation.Conditions.Add(createWriteOutDateOperation);
            prescriptionOperation.Conditions.Add(releaseDateOperation);


            condition.Conditions.Add(prescriptionOperation);
        }


        /// <summary>
        /// Both dates drop the time of day.
        /// </summary>
        public DateTime StartDate { get { return _writeOutInterval.Interval[0].Date; } }

        /// <summary>
        /// Like the condition builders, this reads Interval on every get, so it can throw the same
        /// exception that ValidateConditions catches.
        /// </summary>
        public DateTime EndDate { get { return _writeOutInterval.Interval[1].Date; } }


        #endregion

        /// <summary>
        /// Leaves the composite link untouched, so the report gets no parameter header from this
        /// control.
        /// </summary>
        public void PrintHeader(CompositeLink CompositeLink)
        {
        }
    }
}
