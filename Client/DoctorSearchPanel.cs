/*
 * Builds doctor search criteria from the name box and the healthcare-unit lookup and hands them to
 * whoever listens on SearchBegin, and forwards the refresh button's click as UpdateDoctors. The
 * owner fills the unit lookup through the exposed lookup and binding source. Clearing the lookup
 * with its delete button removes the organization filter from the next search.
 */
using System;
using System.Windows.Forms;
using Client.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPrintingLinks;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Person;

namespace Client
{
    /// <summary>
    /// Панель поиска врачей ЛПУ (имеющих право выписки рецептов) по ФИО и ЛПУ; кнопка
    /// обновления списка врачей
    /// </summary>
    public partial class DoctorSearchPanel : UserControl, IEntitySearch
    {
        public event SearchEventHandler SearchBegin;

        /// <summary>
        /// Нажата кнопка "Обновить врачей"
        /// </summary>
        public event EventHandler UpdateDoctors;

        public DoctorSearchPanel()
        {
            InitializeComponent();
            // The null check lets the button be clicked safely when nothing has subscribed.
            _updateButton.Click += delegate { if (UpdateDoctors != null) UpdateDoctors(this, EventArgs.Empty); };
        }

        public LookUpEdit HcuLookUpEdit
        {
            get { return _hcuLookUpEdit; }
        }

        public BindingSource OrganizationViewBindingSource
        {
            get { return _organizationViewBindingSource; }
        }

        public void PrintHeader(CompositeLink CompositeLink)
        {
        }

        private void SearchButton_Click(object sender, EventArgs e)
        {
            if (SearchBegin == null)
                return;
            SearchEventArgs args = new SearchEventArgs();
            // The prescription-permission condition is always added, so even an empty form narrows
            // the results.
            args.Condition.Conditions.Add(new Condition("_employeePermissionCodeId", Comparison.Equal, EmployeePermissionCodes.WriteOutPrescription));
            string fio = _fioTextEdit.Text.Trim();
            // Surrounding spaces are trimmed and "%" is appended, so " Ivan " becomes "Ivan%"; an
            // all-blank name adds no condition.
            if (fio.Length > 0)
                args.Condition.Conditions.Add(new Condition("_fio", Comparison.Equal, fio + "%"));
            if (_hcuLookUpEdit.EditValue != null)
                args.Condition.Conditions.Add(new Condition("_organizationId", Comparison.Equal, _hcuLookUpEdit.EditValue));
            SearchBegin(args);
        }

        private void HcuLookUpEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Only the Delete button clears the selection; other buttons keep their normal lookup
            // behaviour.
            if (e.Button.Kind == ButtonPredefines.Delete)
                _hcuLookUpEdit.EditValue = null;
        }
    }
}
