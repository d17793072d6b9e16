using System;
using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// Накладная перемещения со склада в ЛПУ
    /// </summary>
    public class InvoiceWHCUPanel : InvoiceMovePanel, IInvoiceWHCUView
    {
        private readonly BindingSource _organizationViewBindingSource = new BindingSource();
        private readonly BindingSource _purchaseTypeBindingSource = new BindingSource();

        public InvoiceWHCUPanel()
        {
            AddLookUp("ЛПУ", _organizationViewBindingSource, "HcuId", "FullName");
            CanDelete = true;
        }

        /// <summary>
        /// ЛПУ
        /// </summary>
        public BindingSource OrganizationViewBindingSource
        {
            get { return _organizationViewBindingSource; }
        }

        /// <summary>
        /// Типы закупок
        /// </summary>
        public BindingSource PurchaseTypeBindingSource
        {
            get { return _purchaseTypeBindingSource; }
        }

        public event EventHandler DeleteDocumen
        {
            add { DeleteDocument += value; }
            remove { DeleteDocument -= value; }
        }
    }
}
