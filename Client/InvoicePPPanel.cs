/*
 * Panel for a move invoice from one pharmacy to another. Both pharmacy lookups share one list of
 * pharmacies, while each side's healthcare unit lookup has its own list. Choosing a destination
 * pharmacy raises DestPharmacyChanged with that pharmacy's Guid, so a presenter can refill the
 * destination unit list. The presenter can then set either unit's value and lock or unlock the
 * destination unit through write-only setters. The acceptance date editor is bound to AcceptDate
 * and shown only on this panel.
 */
using System;
using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// Накладная перемещения из аптеки в аптеку
    /// </summary>
    public class InvoicePPPanel : InvoiceMovePanel, IInvoicePPView
    {
        /// <summary>
        /// Shared by the source and destination pharmacy lookups, so both offer the same
        /// pharmacies.
        /// </summary>
        private readonly BindingSource _organizationViewBindingSource = new BindingSource();
        private readonly BindingSource _releaseEmployeeBindingSource = new BindingSource();
        private readonly BindingSource _acceptedEmployeeBindingSource = new BindingSource();
        /// <summary>
        /// The two unit lists are kept apart because each depends on a different pharmacy, and
        /// refilling one must not change the other.
        /// </summary>
        private readonly BindingSource _sourceHcuBindingSource = new BindingSource();
        private readonly BindingSource _destHcuBindingSource = new BindingSource();
        /// <summary>
        /// Kept so that the setters below can change this editor's value and read-only state after
        /// construction.
        /// </summary>
        private readonly DevExpress.XtraEditors.LookUpEdit _sourceHcuId;
        private readonly DevExpress.XtraEditors.LookUpEdit _destinationHcuId;

        public InvoicePPPanel()
        {
            AddLookUp("Из аптеки", _organizationViewBindingSource, "SourcePharmacyId", "FullName");
            _sourceHcuId = AddLookUp("ЛПУ", _sourceHcuBindingSource, "SourceHcuId", "FullName");
            // Only the destination pharmacy is watched, so changing the source pharmacy raises no
            // event here.
            AddLookUp("В аптеку", _organizationViewBindingSource, "DestinationPharmacyId", "FullName").EditValueChanged += DestinationPharmacyChanged;
            _destinationHcuId = AddLookUp("ЛПУ", _destHcuBindingSource, "DestinationHcuId", "FullName");
            AddLookUp("Отпустил", _releaseEmployeeBindingSource, "ReleaseEmployeeID", "PersonFio");
            AddLookUp("Принял", _acceptedEmployeeBindingSource, "AcceptedEmployeeID", "PersonFio");
            CanDelete = true;
            // The binding has formatting enabled and uses the inherited invoice binding source, so
            // AcceptDate follows the current invoice.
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
        /// Сотрудники, отпускающие ЛС
        /// </summary>
        public BindingSource ReleaseEmployeeBindingSource
        {
            get { return _releaseEmployeeBindingSource; }
        }

        /// <summary>
        /// Сотрудники, принимающие ЛС
        /// </summary>
        public BindingSource AcceptedEmployeeBindingSource
        {
            get { return _acceptedEmployeeBindingSource; }
        }

        /// <summary>
        /// ЛПУ аптеки-отправителя
        /// </summary>
        public BindingSource SourceHcuBindingSource
        {
            get { return _sourceHcuBindingSource; }
        }

        /// <summary>
        /// ЛПУ аптеки-получателя
        /// </summary>
        public BindingSource DestHcuBindingSource
        {
            get { return _destHcuBindingSource; }
        }

        public event EventHandler DrugChanged
        {
            add { ValueChanged += value; }
            remove { ValueChanged -= value; }
        }

        /// <summary>
        /// Выбрана другая аптека-получатель: presenter отбирает ее ЛПУ; источник события -
        /// идентификатор выбранной аптеки
        /// </summary>
        public event EventHandler DestPharmacyChanged;

        private void DestinationPharmacyChanged(object sender, EventArgs e)
        {
            // EditValue can hold something other than a Guid, for example when the lookup is
            // cleared.
            object pharmacyId = ((DevExpress.XtraEditors.LookUpEdit)sender).EditValue;
            // The event is raised only if there is a subscriber and the value is a Guid. Its
            // sender is the boxed Guid, not the lookup control.
            if (DestPharmacyChanged != null && pharmacyId is Guid)
                DestPharmacyChanged(pharmacyId, EventArgs.Empty);
        }

        /// <summary>
        /// Write-only. Passing false sets ReadOnly to true.
        /// </summary>
        public bool CanEditDestinationHCU
        {
            set { _destinationHcuId.Properties.ReadOnly = !value; }
        }

        /// <summary>
        /// Write-only. The value is written directly into the source unit lookup's EditValue.
        /// </summary>
        public Guid? SourceHCUEditValue
        {
            set { _sourceHcuId.EditValue = value; }
        }

        public Guid? DestHCUEditValue
        {
            set { _destinationHcuId.EditValue = value; }
        }
    }
}
