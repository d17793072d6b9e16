/*
 * Builds a search filter for orders from three look-up editors and passes it to SearchBegin
 * subscribers when the search button is clicked. The caller fills the three exposed binding
 * sources with choices and may preselect an organization through CurrentOrganization.
 */
using System;
using System.Windows.Forms;
using Client.Controls;
using DevExpress.XtraPrintingLinks;
using GALBERIX.DorroDex.Entities.Directories.Framework;

namespace Client
{
    /// <summary>
    /// Поиск заявок ЛПУ: ЛПУ, источник финансирования и статус заявки; пустое поле не ограничивает поиск.
    /// </summary>
    public partial class OrderSearchPanel : UserControl, IEntitySearch
    {
        public event SearchEventHandler SearchBegin;

        public OrderSearchPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ЛПУ для выбора
        /// </summary>
        public BindingSource OrganizationBindingSource
        {
            get { return _organizationBindingSource; }
        }

        /// <summary>
        /// Источники финансирования для выбора
        /// </summary>
        public BindingSource BudgetBindingSource
        {
            get { return _budgetBindingSource; }
        }

        /// <summary>
        /// Статусы заявки для выбора
        /// </summary>
        public BindingSource OrderStateBindingSource
        {
            get { return _orderStateBindingSource; }
        }

        /// <summary>
        /// Выбранное ЛПУ
        /// </summary>
        public Guid CurrentOrganization
        {
            // A Guid is never null, so any value set here, Guid.Empty included, makes the next
            // search filter on organization.
            set { _hcuLookUpEdit.EditValue = value; }
        }

        public void PrintHeader(CompositeLink CompositeLink)
        {
        }

        private void _searchButton_Click(object sender, EventArgs e)
        {
            // With no subscribers the click does nothing and no condition is built.
            if (SearchBegin == null)
                return;
            SearchEventArgs args = new SearchEventArgs();
            // Each editor adds one Equal condition only when it holds a value. For example, an
            // organization and a state chosen with the budget left empty gives two conditions; all
            // three empty gives a condition with nothing added.
            if (_hcuLookUpEdit.EditValue != null)
                args.Condition.Conditions.Add(new Condition("_hcuId", Comparison.Equal, _hcuLookUpEdit.EditValue));
            if (_budgetLookUpEdit.EditValue != null)
                args.Condition.Conditions.Add(new Condition("_budget", Comparison.Equal, _budgetLookUpEdit.EditValue));
            if (_orderStateLookUpEdit.EditValue != null)
                args.Condition.Conditions.Add(new Condition("_orderState", Comparison.Equal, _orderStateLookUpEdit.EditValue));
            SearchBegin(args);
        }
    }
}
