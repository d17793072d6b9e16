/*
 * Panel for a return invoice from a pharmacy back to a warehouse. Its four lookups are for the
 * pharmacy, the receiving warehouse division, and the releasing and accepting employees. The
 * pharmacy and employee lists are fields exposed to a presenter through getters, and the division
 * list comes from the base panel. Deletion is allowed.
 */
using System;
using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// Возвратная накладная из аптеки на склад
    /// </summary>
    public class InvoicePWPanel : InvoiceMovePanel, IInvoicePWView
    {
        /// <summary>
        /// Pharmacy list for the single pharmacy lookup. It is exposed below so a presenter can
        /// fill it.
        /// </summary>
        private readonly BindingSource _organizationViewBindingSource = new BindingSource();
        /// <summary>
        /// The releasing and accepting employee lists are separate sources, so each lookup can be
        /// filled independently.
        /// </summary>
        private readonly BindingSource _releaseEmployeeBindingSource = new BindingSource();
        private readonly BindingSource _acceptedEmployeeBindingSource = new BindingSource();

        public InvoicePWPanel()
        {
            AddLookUp("Аптека", _organizationViewBindingSource, "PharmacyId", "FullName");
            // Uses the inherited division list and shows its Name field, unlike the other lookups,
            // which show FullName or PersonFio.
            AddLookUp("В отдел", WarehouseDivisionsBindingSource, "WarehouseDivisionId", "Name");
            AddLookUp("Отпустил", _releaseEmployeeBindingSource, "ReleaseEmployeeID", "PersonFio");
            AddLookUp("Принял", _acceptedEmployeeBindingSource, "AcceptedEmployeeID", "PersonFio");
            CanDelete = true;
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
    }
}
