/*
 * Turns the patient name, organization and active-only filters into search conditions and raises
 * SearchBegin when the search button is clicked. The organization lookup and its binding source
 * are exposed so outside code can fill the list. The lookup's Delete button clears the choice, so
 * the search covers all organizations.
 */
using System;
using System.Windows.Forms;
using Client.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPrintingLinks;
using GALBERIX.DorroDex.Entities.Directories.Framework;

namespace Client
{
    /// <summary>
    /// Панель поиска льгот: ФИО пациента (по началу), ЛПУ, поставившее льготу, и только
    /// действующие льготы
    /// </summary>
    public partial class BenefitSearchPanel : UserControl, IEntitySearch
    {
        public event SearchEventHandler SearchBegin;

        public BenefitSearchPanel()
        {
            InitializeComponent();
        }

        public LookUpEdit HcuLookUpEdit
        {
            get { return _hcuLookUpEdit; }
        }

        public BindingSource OrganizationViewBindingSource
        {
            get { return _organizationViewBindingSource; }
        }

        /// <summary>
        /// Empty body, so this panel adds nothing to a printed header.
        /// </summary>
        public void PrintHeader(CompositeLink CompositeLink)
        {
        }

        private void SearchButton_Click(object sender, EventArgs e)
        {
            // With no subscriber no conditions are built at all.
            if (SearchBegin == null)
                return;
            SearchEventArgs args = new SearchEventArgs();
            string fio = _fioTextEdit.Text.Trim();
            // Blank input adds no condition. Otherwise the trimmed text gets a trailing %, so "
            // Ivan " becomes "Ivan%".
            if (fio.Length > 0)
                args.Condition.Conditions.Add(new Condition("_patientFio", Comparison.Equal, fio + "%"));
            // Null, the state the Delete button restores, adds no organization filter.
            if (_hcuLookUpEdit.EditValue != null)
                args.Condition.Conditions.Add(new Condition("_setupHcuId", Comparison.Equal, _hcuLookUpEdit.EditValue));
            // When unchecked, both active and inactive benefits match.
            if (_activeCheckEdit.Checked)
                args.Condition.Conditions.Add(new Condition("_active", Comparison.Equal, true));
            SearchBegin(args);
        }

        private void HcuLookUpEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Other buttons, such as Combo, are left to their default behaviour.
            if (e.Button.Kind == ButtonPredefines.Delete)
                _hcuLookUpEdit.EditValue = null;
        }
    }
}
