using System;
using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// Возвратная накладная поставщику
    /// </summary>
    public class InvoiceWCPanel : InvoiceMovePanel, IInvoiceWCView
    {
        private readonly BindingSource _organizationViewBindingSource = new BindingSource();

        public InvoiceWCPanel()
        {
            AddLookUp("Отдел", WarehouseDivisionsBindingSource, "WarehouseDivisionId", "Name");
            AddLookUp("Поставщик", _organizationViewBindingSource, "ContractorId", "FullName");
        }

        /// <summary>
        /// Поставщики
        /// </summary>
        public BindingSource OrganizationViewBindingSource
        {
            get { return _organizationViewBindingSource; }
        }

        /// <summary>
        /// Возврат сохранен: документ больше не меняется
        /// </summary>
        public void WCComplete(bool p)
        {
            ReadOnly = p;
        }
    }
}
