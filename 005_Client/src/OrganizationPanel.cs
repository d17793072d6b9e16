using System;
using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// Карточка организации: наименование, код, вид, реквизиты, телефон и комментарий.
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
            if (Closing != null)
                Closing(this, EventArgs.Empty);
        }

        private void _saveButton_Click(object sender, EventArgs e)
        {
            _organizationBindingSource.EndEdit();
            if (Saving != null)
                Saving(this, EventArgs.Empty);
        }
    }
}
