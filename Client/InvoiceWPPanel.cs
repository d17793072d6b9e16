using System;
using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// Накладная перемещения со склада в аптеку
    /// </summary>
    public class InvoiceWPPanel : InvoiceMovePanel, IInvoiceWPView
    {
        private readonly BindingSource _organizationViewBindingSource = new BindingSource();
        private readonly BindingSource _toHcuBindingSource = new BindingSource();
        private readonly BindingSource _purchaseTypeBindingSource = new BindingSource();

        public InvoiceWPPanel()
        {
            AddLookUp("Отдел", WarehouseDivisionsBindingSource, "WarehouseDivisionId", "Name");
            AddLookUp("Аптека", _organizationViewBindingSource, "PharmacyId", "FullName").EditValueChanged += PharmacyChanged;
            _drugsGrid.Columns.Add(new DataGridViewComboBoxColumn
            {
                Name = "_hcuColumn", HeaderText = "ЛПУ", DataPropertyName = "HcuId", DataSource = _toHcuBindingSource,
                ValueMember = "Id", DisplayMember = "FullName", Width = 160
            });
            CanDelete = true;
            _acceptDate.DataBindings.Add(new Binding("EditValue", _invoiceBindingSource, "AcceptDate", true));
            ShowAcceptDate = true;
        }

        /// <summary>
        /// Аптеки
        /// </summary>
        public BindingSource OrganizationViewBindingSource
        {
            get { return _organizationViewBindingSource; }
        }

        /// <summary>
        /// ЛПУ выбранной аптеки
        /// </summary>
        public BindingSource ToHcuBindingSource
        {
            get { return _toHcuBindingSource; }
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

        /// <summary>
        /// Выбрана другая аптека-получатель
        /// </summary>
        public event Action<Guid> NewPharmacy;

        private void PharmacyChanged(object sender, EventArgs e)
        {
            object pharmacyId = ((DevExpress.XtraEditors.LookUpEdit)sender).EditValue;
            if (NewPharmacy != null && pharmacyId is Guid)
                NewPharmacy((Guid)pharmacyId);
        }
    }
}
