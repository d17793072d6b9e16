using System;
using System.Windows.Forms;
using Client.Controls;
using DevExpress.XtraPrintingLinks;
using GALBERIX.DorroDex.Entities.Directories.Framework;

namespace Client
{
    /// <summary>
    /// Параметры списка льготников: ЛПУ, поставившее льготу, и бюджет льготы (оба не обязательны)
    /// </summary>
    public partial class BenefitReportParameters : UserControl, IEntitySearch
    {
        public event SearchEventHandler SearchBegin;

        public BenefitReportParameters()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Список ЛПУ (OrganizationView)
        /// </summary>
        public BindingSource OrganizationViewBindingSource
        {
            get { return _hcuSource; }
        }

        /// <summary>
        /// Список бюджетов (ByteRef)
        /// </summary>
        public BindingSource BudgetSource
        {
            get { return _budgetSource; }
        }

        /// <summary>
        /// Условие: ЛПУ (_setupHcuId) и бюджет (_benefitBudget), если выбраны
        /// </summary>
        private void _searchButton_Click(object sender, EventArgs e)
        {
            if (SearchBegin == null)
                return;
            SearchEventArgs args = new SearchEventArgs();
            if (_hcuLookUpEdit.EditValue is Guid)
                args.Condition.Conditions.Add(new Condition("_setupHcuId", Comparison.Equal, _hcuLookUpEdit.EditValue));
            if (_budgetLookUpEdit.EditValue is byte)
                args.Condition.Conditions.Add(new Condition("_benefitBudget", Comparison.Equal, _budgetLookUpEdit.EditValue));
            SearchBegin(args);
        }

        public void PrintHeader(CompositeLink CompositeLink)
        {
        }
    }
}
