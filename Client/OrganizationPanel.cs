/*
 * Organization card control that hands its binding sources to whoever drives the view and reports
 * user actions through the Closing and Saving events. When the organization binding source
 * receives an Organization, the legal and postal address binding sources are pointed at that
 * object's address objects, so the address fields edit them in place. Save commits pending edits
 * before raising Saving.
 */
using System;
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities.Organizations;

namespace Client
{
    /// <summary>
    /// Карточка организации: наименование, код, вид, реквизиты, телефон, комментарий,
    /// юридический и почтовый адреса.
    /// </summary>
    public partial class OrganizationPanel : UserControl, IOrganizationView
    {
        public event EventHandler Closing;
        public event EventHandler Saving;

        public OrganizationPanel()
        {
            InitializeComponent();
        }

        public BindingSource BindingData
        {
            get { return _organizationBindingSource; }
        }

        public BindingSource OrganizationTypeBindingSource
        {
            get { return _organizationTypeBindingSource; }
        }

        public bool ShowProgress
        {
            set { }
        }

        public void Close()
        {
            // The control does not close itself; it only raises Closing, and nothing happens when
            // no handler is attached.
            if (Closing != null)
                Closing(this, EventArgs.Empty);
        }

        /// <summary>
        /// Поля адресов правят юридический и почтовый адрес организации карточки.
        /// </summary>
        private void _organizationBindingSource_DataSourceChanged(object sender, EventArgs e)
        {
            Organization organization = _organizationBindingSource.DataSource as Organization;
            // A null data source, a type or any other object leaves the address binding sources as
            // they were.
            if (organization == null)
                return;
            _legalAddressBindingSource.DataSource = organization.LegalAddress;
            _postalAddressBindingSource.DataSource = organization.PostalAddress;
        }

        private void _saveButton_Click(object sender, EventArgs e)
        {
            // Pending editor values are committed to the current organization first, so Saving
            // handlers read the edited data.
            _organizationBindingSource.EndEdit();
            if (Saving != null)
                Saving(this, EventArgs.Empty);
        }
    }
}
