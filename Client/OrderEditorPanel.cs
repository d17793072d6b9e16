/*
 * A panel that edits an order bound to Year, HalfYear, Budget and HcuId; clicking the button
 * raises Save for whoever subscribed, and the organization lookup is read-only unless the current
 * user holds ManageAllOrganizations.
 */
using System;
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities;

namespace Client
{
    public partial class OrderEditorPanel : UserControl, IOrderEditorView
    {
        public event EventHandler Closing;

        public event EventHandler Save;

        public BindingSource BindingData
        {
            get { return orderBindingSource; }
        }

        public bool ShowProgress
        {
            set { }
        }

        public OrderEditorPanel()
        {
            InitializeComponent();
            // This must follow InitializeComponent, because the lookup control does not exist
            // before it.
            if (!User.Instance.Actions.Contains(ActionCode.ManageAllOrganizations))
            {
                _hcuLookUpEdit.Properties.ReadOnly = true;
            }
        }

        private void _saveButton_Click(object sender, EventArgs e)
        {
            // Nothing happens if no handler is attached, and the event args are passed as null.
            if (Save != null) Save(this, null);
        }

        public BindingSource OrgViewBindingSource
        {
            get { return _organizationViewBindingSource; }
        }

        public DevExpress.XtraEditors.TextEdit Year
        {
            get { return yearTextEdit; }
        }

        public DevExpress.XtraEditors.LookUpEdit Budget
        {
            get { return _budgetLookUpEdit; }
        }
    }

}
