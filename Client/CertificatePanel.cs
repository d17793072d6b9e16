/*
 * Presents a certificate card as a passive view: the presenter binds data through the exposed
 * binding sources and subscribes to the events, while each button click only raises one of those
 * events. Progress flags disable either the whole control or just the find button, and CloseView
 * asks the owner to close by raising Closing.
 */
using System;
using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// Карточка декларации (сертификата): номер, срок действия, декларант, орган регистрации,
    /// регистрационное удостоверение и позиции накладных с этой декларацией.
    /// </summary>
    public partial class CertificatePanel : UserControl, ICertificateView
    {
        public event EventHandler Closing;
        public event EventHandler Saving;
        public event EventHandler FindInvoiceDrugItem;
        public event EventHandler AddNewCertOrgan;
        public event EventHandler EditCertOrgan;
        public event EventHandler AddNewDeclarant;
        public event EventHandler EditDeclarant;

        public CertificatePanel()
        {
            InitializeComponent();
        }

        public BindingSource BindingData
        {
            get { return _certificateBindingSource; }
        }

        public BindingSource DeclaratorBindingSource
        {
            get { return _declaratorBindingSource; }
        }

        public BindingSource OrganizationViewBindingSource
        {
            get { return _organizationBindingSource; }
        }

        public BindingSource InvoiceDrugItemBindingSource
        {
            get { return _invoiceDrugItemBindingSource; }
        }

        public bool ShowProgress
        {
            // Disables the entire panel, every editor and button included, while a long operation
            // runs; setting false re-enables it.
            set { Enabled = !value; }
        }

        public bool ShowDrugProgress
        {
            // Only the search for invoice drug items is blocked, so the rest of the card stays
            // editable while that search runs.
            set { _findButton.Enabled = !value; }
        }

        public void CloseView()
        {
            if (Closing != null)
                Closing(this, EventArgs.Empty);
        }

        private void _saveButton_Click(object sender, EventArgs e)
        {
            // Commits pending edits of the current certificate into the bound item before Saving
            // fires, so the handler reads the values just typed rather than the last committed
            // ones.
            _certificateBindingSource.EndEdit();
            if (Saving != null)
                Saving(this, EventArgs.Empty);
        }

        private void _findButton_Click(object sender, EventArgs e)
        {
            if (FindInvoiceDrugItem != null)
                FindInvoiceDrugItem(this, EventArgs.Empty);
        }

        private void _addDeclaratorButton_Click(object sender, EventArgs e)
        {
            if (AddNewDeclarant != null)
                AddNewDeclarant(this, EventArgs.Empty);
        }

        /// <summary>
        /// Презентер получает идентификатор выбранной организации вместо отправителя.
        /// </summary>
        private void _editDeclaratorButton_Click(object sender, EventArgs e)
        {
            if (EditDeclarant != null)
                EditDeclarant(_declaratorLookUpEdit.EditValue as Guid?, EventArgs.Empty);
        }

        private void _addOrganizationButton_Click(object sender, EventArgs e)
        {
            if (AddNewCertOrgan != null)
                AddNewCertOrgan(this, EventArgs.Empty);
        }

        private void _editOrganizationButton_Click(object sender, EventArgs e)
        {
            if (EditCertOrgan != null)
                EditCertOrgan(_organizationLookUpEdit.EditValue as Guid?, EventArgs.Empty);
        }
    }
}
