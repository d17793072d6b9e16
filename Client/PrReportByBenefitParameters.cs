/*
 * Gathers prescription report filters (funding source, HCU, write-out period and release period)
 * and raises SearchBegin with them. The caller fills HCUSource and BudgetSource; the look-ups keep
 * only the selected Id, and BudgetName and OrgName turn it back into a name by searching those
 * same lists. Only the funding source is checked; the HCU and all four period bounds are passed as
 * nullable values, null when unset. Unlike PeriodReportParameters, the order of period bounds is
 * not checked here.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Client.Controls;
using DevExpress.XtraPrintingLinks;
using GALBERIX.DorroDex.Entities.ConstRefs;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Prescriptions;
using GALBERIX.ValidationErrors;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace Client
{
    /// <summary>
    /// Параметры отчетов по рецептам: источник финансирования, ЛПУ, периоды выписки и отпуска
    /// (каждый период не обязателен)
    /// </summary>
    public partial class PrReportByBenefitParameters : UserControl, IEntitySearch
    {
        public event SearchEventHandler SearchBegin;

        public PrReportByBenefitParameters()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Список ЛПУ (OrganizationView)
        /// </summary>
        public BindingSource HCUSource
        {
            get { return _hcuSource; }
        }

        /// <summary>
        /// Список источников финансирования (ByteRef)
        /// </summary>
        public BindingSource BudgetSource
        {
            get { return _budgetSource; }
        }

        /// <summary>
        /// Each bound comes from the interval control's nullable Date or EndDate, so an unset bound
        /// arrives as null.
        /// </summary>
        public DateTime? WriteOutStartDate { get { return _writeOutInterval.Date; } }

        public DateTime? WriteOutEndDate { get { return _writeOutInterval.EndDate; } }

        public DateTime? ReleaseStartDate { get { return _releaseInterval.Date; } }

        public DateTime? ReleaseEndDate { get { return _releaseInterval.EndDate; } }

        /// <summary>
        /// Название выбранного источника финансирования
        /// </summary>
        public string BudgetName
        {
            // A linear search of the list; object.Equals compares boxed values, so the Id and
            // EditValue must be of the same type to match. Null when nothing is selected or no
            // entry matches.
            get { return _budgetSource.List.Cast<ByteRef>().Where(b => Equals(b.Id, _budgetLookUpEdit.EditValue)).Select(b => b.Value).FirstOrDefault(); }
        }

        /// <summary>
        /// Название выбранного ЛПУ
        /// </summary>
        public string OrgName
        {
            // Same lookup as BudgetName over the HCU list, returning FullName or null.
            get { return _hcuSource.List.Cast<OrganizationView>().Where(o => Equals(o.Id, _hcuLookUpEdit.EditValue)).Select(o => o.FullName).FirstOrDefault(); }
        }

        /// <summary>
        /// Источник финансирования обязателен; аргументы: Budget, HCU и границы периодов
        /// </summary>
        private void _searchButton_Click(object sender, EventArgs e)
        {
            if (SearchBegin == null)
                return;
            SearchEventExtArgs args = new SearchEventExtArgs();
            // The is-byte test rejects both an empty selection and a value of any other type; a
            // byte such as 2 is then cast to the Budget member with value 2.
            if (!(_budgetLookUpEdit.EditValue is byte))
                args.ValidationResults.AddResult(new ValidationResult("\"Источник финансирования\": значение не задано", null, null, null, null));
            else
                args.Args.Add("Budget", (Budget)(byte)_budgetLookUpEdit.EditValue);
            // as Guid? yields null when no HCU is chosen, so the "HCU" key is always present.
            args.Args.Add("HCU", _hcuLookUpEdit.EditValue as Guid?);
            // Every period key is added even when null, so a subscriber can read them without
            // checking for missing keys.
            args.Args.Add("WriteOutStartDate", WriteOutStartDate);
            args.Args.Add("WriteOutEndDate", WriteOutEndDate);
            args.Args.Add("ReleaseStartDate", ReleaseStartDate);
            args.Args.Add("ReleaseEndDate", ReleaseEndDate);
            // Raised even when the funding source is missing; the subscriber has to look at
            // ValidationResults.
            SearchBegin(args);
        }

        public void PrintHeader(CompositeLink CompositeLink)
        {
        }
    }
}
