/*
 * Collects the parameters for checking written-out prescriptions and turns them into a search
 * request. On the search button it checks that the period start and the ЛПУ are set and builds
 * conditions on write-out date, organization id and, if chosen, budget. It then raises SearchBegin
 * with the conditions and any validation errors in one argument object. BudgetName and OrgName
 * look up the selected ids in the bound lists to get display names.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Client.Controls;
using DevExpress.XtraPrintingLinks;
using GALBERIX.DorroDex.Entities.ConstRefs;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Organizations;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace Client
{
    /// <summary>
    /// Параметры контроля выписки рецептов: период выписки (начало обязательно), ЛПУ (обязательно)
    /// и источник финансирования (не обязателен)
    /// </summary>
    public partial class WriteOutPrescriptionParameters : UserControl, IEntitySearch
    {
        public event SearchEventHandler SearchBegin;

        public WriteOutPrescriptionParameters()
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
        /// Начало периода выписки
        /// </summary>
        public DateTime? StartDate
        {
            get { return _interval.Date; }
        }

        /// <summary>
        /// Конец периода выписки
        /// </summary>
        public DateTime? EndDate
        {
            get { return _interval.EndDate; }
        }

        /// <summary>
        /// Название выбранного источника финансирования
        /// </summary>
        public string BudgetName
        {
            // Object.Equals compares the boxed values, so an item matches only if EditValue has
            // the same type and value as Id; with no selection or no match the result is null.
            get { return _budgetSource.List.Cast<ByteRef>().Where(b => Equals(b.Id, _budgetLookUpEdit.EditValue)).Select(b => b.Value).FirstOrDefault(); }
        }

        /// <summary>
        /// Название выбранного ЛПУ
        /// </summary>
        public string OrgName
        {
            get { return _hcuSource.List.Cast<OrganizationView>().Where(o => Equals(o.Id, _hcuLookUpEdit.EditValue)).Select(o => o.FullName).FirstOrDefault(); }
        }

        /// <summary>
        /// Условие: дата выписки в периоде (концы включительно), ЛПУ и, если выбран, бюджет
        /// </summary>
        private void _searchButton_Click(object sender, EventArgs e)
        {
            // With no subscriber nothing would receive the request, so no checks are run.
            if (SearchBegin == null)
                return;
            SearchEventArgs args = new SearchEventArgs();
            // A missing start is recorded instead of returning, so one click reports every
            // problem; both period ends are cut to midnight, e.g. 10.03 09:30 becomes 10.03 00:00.
            if (!StartDate.HasValue)
                args.ValidationResults.AddResult(new ValidationResult("\"Период\": не задано начало", null, null, null, null));
            else
                args.Condition.Conditions.Add(new Condition("_writeOutDate", Comparison.GreaterOrEqual, StartDate.Value.Date));
            if (EndDate.HasValue)
                args.Condition.Conditions.Add(new Condition("_writeOutDate", Comparison.LessOrEqual, EndDate.Value.Date));
            // The type test rejects both null and any non-Guid value.
            if (!(_hcuLookUpEdit.EditValue is Guid))
                args.ValidationResults.AddResult(new ValidationResult("\"ЛПУ\": значение не задано", null, null, null, null));
            else
                args.Condition.Conditions.Add(new Condition("_orgId", Comparison.Equal, _hcuLookUpEdit.EditValue));
            // Budget is optional: any value that is not a byte, null included, adds no condition.
            if (_budgetLookUpEdit.EditValue is byte)
                args.Condition.Conditions.Add(new Condition("_budget", Comparison.Equal, _budgetLookUpEdit.EditValue));
            SearchBegin(args);
        }

        public void PrintHeader(CompositeLink CompositeLink)
        {
        }
    }
}
