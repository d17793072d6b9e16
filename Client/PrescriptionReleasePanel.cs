/*
 * A WinForms user control that shows a prescription for writing out or releasing drugs. It hands
 * its designer binding sources and write-only field setters to an outside caller, and reports user
 * actions through plain EventHandler events. The constructor picks the starting tab from the
 * organization type. InitPanelLayout then shows one of three tab and button sets, chosen by the
 * current user's actions and the organization type. Lookup editors turn selected keys into row
 * objects (doctor permission, benefit, drug item), which are raised as event senders or copied
 * into text fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Benefit;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Person;
using GALBERIX.DorroDex.Entities.Person.Patients;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using DevExpress.XtraTreeList.Nodes;

namespace Client
{
    internal partial class PrescriptionReleasePanel : UserControl, IPrescriptionReleaseView, IView
    {
        /// <summary>
        /// The organization the panel was opened for. Its OrganizationTypeId picks the starting tab
        /// in the constructor and, with the user's actions, the layout in InitPanelLayout.
        /// </summary>
        private OrganizationView _curentOrganizationView;
        /// <summary>
        /// Created with the control and added in the constructor, where it is docked to fill the
        /// whole panel.
        /// </summary>
        private Controls.ProgressPanel _progresPanel = new Controls.ProgressPanel();
        /// <summary>
        /// Created for every panel, but configured and placed on panel2 only by the notImported
        /// constructor.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton _transactButton = new DevExpress.XtraEditors.SimpleButton();

        public PrescriptionReleasePanel(OrganizationView organizationView)
        {
            _curentOrganizationView = organizationView;
            // Subscribed before InitializeComponent so that every control the designer adds, and
            // every control nested inside those, also gets hooked by
            // PrescriptionReleasePanel_ControlAdded.
            ControlAdded += PrescriptionReleasePanel_ControlAdded;
            InitializeComponent();
            // Read after InitializeComponent, because the label and its designer text exist only
            // once that call has run.
            _captionText = _captionLabel.Text;

            Controls.Add(_progresPanel);
            _progresPanel.Dock = DockStyle.Fill;

            // Pharmacies start on xtraTabPage2; InitPanelLayout can still change which pages are
            // visible.
            if (_curentOrganizationView.OrganizationTypeId == OrganizationType.Pharmacy)
            {
                xtraTabControl1.SelectedTabPage = xtraTabPage2;
            }
        }

        // загруженные рецепты федеральные
        public PrescriptionReleasePanel(OrganizationView organizationView, bool notImported): this(organizationView)
        {
            // The chained constructor has already built the layout. Here the defer, release, save
            // and quick-print controls are hidden, so the transact button configured below is the
            // only action left.
            _deferCheckEdit.Visible = false;
            _releaseButton.Visible = false;
            _saveButton.Visible = false;
            _quickPrintCheckEdit.Visible = false;
            // Anchored bottom-right so that it keeps its place relative to panel2's lower-right
            // corner when the panel is resized.
            _transactButton.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
            _transactButton.Location = new Point(506, 6);
            _transactButton.LookAndFeel.SkinName = "Blue";
            _transactButton.LookAndFeel.UseDefaultLookAndFeel = false;
            _transactButton.Size = new Size(139, 23);
            _transactButton.TabIndex = 0;
            _transactButton.Text = "Провести";

            // A click is relayed as the Transact event through TransactButton_Click.
            _transactButton.Click += TransactButton_Click;

            panel2.Controls.Add(_transactButton);
        }

        public event EventHandler SaveNotImported;

        /// <summary>
        /// Raises SaveNotImported with this panel as sender, and only when a handler is attached.
        /// </summary>
        private void SaveNotImportedButton_Click(object sender, EventArgs e)
        {
            if( SaveNotImported!= null)
            SaveNotImported(this, EventArgs.Empty);
        }

        public event EventHandler Transact;
        /// <summary>
        /// Relays the click as Transact; the sender is the panel, not the button.
        /// </summary>
        private void TransactButton_Click(object sender, EventArgs e)
        {
            if (Transact != null)
                Transact(this, EventArgs.Empty);
        }

        //это для сбора информации о состоянии панелей
        private void PrescriptionReleasePanel_ControlAdded(object sender, ControlEventArgs e)
        {
            // Hooking the same handler on the added control means controls added to it later are
            // caught too. Each hooked control's Enter is routed to Control_GotFocus.
            e.Control.ControlAdded += PrescriptionReleasePanel_ControlAdded;
            e.Control.Enter += Control_GotFocus;

            // Children already inside the added container never raise ControlAdded on it, so they
            // are walked here by calling the handler directly, which recurses to any depth.
            foreach (Control control in e.Control.Controls)
            {
                PrescriptionReleasePanel_ControlAdded(e.Control, new ControlEventArgs(control));
            }
        }

        /// <summary>
        /// Every nested control's Enter event reaches this one handler, and its sender is the
        /// control that took focus.
        /// </summary>
        private void Control_GotFocus(object sender, EventArgs e)
        {
             //здесь ставим брэйкпоинт для отладки
        }
        /// <summary>
        /// Holds the caption label's text as the designer set it.
        /// </summary>
        private string _captionText;

        public string HCUName
        {
            // Write-only; the name is shown in label23.
            set { label23.Text = value; }
        }

        /// <summary>
        /// Decides which DoctorPermission field fills _organizationCode: EmployeeNo when true,
        /// JobCode otherwise.
        /// </summary>
        private bool _isFederalPrescription;

        /// <summary>
        /// Three layouts are possible. A writer in an HCU gets tabs 1 and 3 without release
        /// controls. A releaser in a pharmacy gets tabs 2 and 4 with save disabled. Anyone else
        /// gets tabs 1, 2 and 3 with neither release nor save. For example, a user holding both
        /// actions in a pharmacy fails the first test, because the type is not Hcu, and lands in
        /// the second.
        /// </summary>
        public void InitPanelLayout()
        {
            //if в зависимости от прав выбираем набор вкладок два варианта из 4 первый ниже
            if (User.Instance.Actions.Contains(ActionCode.WriteOutPrescription)
                && _curentOrganizationView.OrganizationTypeId == OrganizationType.Hcu)
            {
                _releaseButton.Visible = false;
                _deferCheckEdit.Visible = false;

                xtraTabPage2.PageVisible = false;
                xtraTabPage4.PageVisible = false;
                xtraTabPage1.PageVisible = true;
                xtraTabPage3.PageVisible = true;
            }
                //второй
            else if (User.Instance.Actions.Contains(ActionCode.ReleasePrescription)
                && _curentOrganizationView.OrganizationTypeId == OrganizationType.Pharmacy)
            {
                _saveButton.Enabled = false;
                xtraTabPage2.PageVisible = true;
                xtraTabPage4.PageVisible = true;
                xtraTabPage1.PageVisible = false;
                xtraTabPage3.PageVisible = false;
                xtraTabControl1.SelectedTabPage = xtraTabPage2;

                ReadOnlyBeforeRelease();
            }
            else
            {
                _releaseButton.Visible = false;
                _deferCheckEdit.Visible = false;
                _saveButton.Enabled = false;

                xtraTabPage2.PageVisible = true;
                xtraTabPage4.PageVisible = false;
                xtraTabPage1.PageVisible = true;
                xtraTabPage3.PageVisible = true;
            }

            // The benefit editor's button at index 1 opens patient editing through
            // Benefit_Properties_ButtonClick. It stays visible if the user holds either AddPerson
            // or EditPatients.
            if (!User.Instance.Actions.Contains(ActionCode.AddPerson) && !User.Instance.Actions.Contains(ActionCode.EditPatients))
            {
                (_benefit.Properties.Buttons[1]).Visible = false;
            }
        }

        public event EventHandler Closing;

        public event EventHandler Save;

        public event EventHandler EditPatient;

        public event EventHandler PatientChanged;

        public event EventHandler Print;

        /// <summary>
        /// The designer instances themselves are returned, so a caller that sets their DataSource
        /// fills the bound editors directly.
        /// </summary>
        public BindingSource BindingData
        {
            get { return _prescriptionBindingSource; }
        }

        public BindingSource BenefitsBindingSource
        {
            get { return _benefitsBindingSource; }
        }

        public BindingSource DrugMeasureBindingSource
        {
            get { return _drugMeasureBindingSource; }
        }

        public BindingSource PharmacyDrugViewsBindingSource
        {
            get { return _pharmacyDrugViewsBindingSource; }
        }

        public BindingSource PhemployeePermissionBindingSource
        {
            get { return _phemployeePermissionBindingSource; }
        }

        public BindingSource EmployeePermissionBindingSource
        {
            get { return _employeePermissionBindingSource; }
        }

        public BindingSource DrugNameDosagePackingBindingSource
        {
            get { return drugNameDosagePackingViewBindingSource; }
        }

        public BindingSource DrugViewBindingSource
        {
            get { return _drugNameWithCountBindingSource; }
        }

        /// <summary>
        /// The getter returns null when the grid's DataSource is itself a BindingSource, and
        /// otherwise the object held. The setter accepts any object.
        /// </summary>
        public object ReleaseDrugsGridSource
        {
            //здесь возвращаемый тип может быть object
            get { return _drugsToReleaseBindingSource.DataSource is BindingSource ? null : _drugsToReleaseBindingSource.DataSource; }
            set { _drugsToReleaseBindingSource.DataSource = value; }
        }

        public BindingSource ExpirationDatesBindingSource
        {
            get { return _expirationDateBindingSource; }
        }

        public int? DrugNameDosagePacking
        {
            set { _drugDosagePackingLookUpEdit.EditValue = value; }
        }

        /// <summary>
        /// Reads and writes the check box directly, so the value always matches what the user sees.
        /// </summary>
        public bool Defer
        {
            get { return _deferCheckEdit.Checked; }
            set { _deferCheckEdit.Checked = value; }
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            // Passes the original sender and arguments on, while the other relays send this panel
            // and null.
            if (Closing != null)
            {
                Closing(sender, e);
            }
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            if (Save != null)
            {
                Save(this, null);
            }
        }

        private void OnEditPatient()
        {
            if (EditPatient != null)
            {
                EditPatient(this, null);
            }
        }

        private void Benefit_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Only the button at index 1, the same one InitPanelLayout may hide, starts patient
            // editing; other buttons do nothing here.
            if (e.Button == _benefit.Properties.Buttons[1])
            {
                OnEditPatient();
            }
        }

        private void PersonControl1_ValueChanged(object sender, EventArgs e)
        {
            // PatientChanged's sender is the selected Patient, possibly null, instead of the
            // panel. The card number then follows the selection and is emptied when no patient is
            // chosen.
            if (PatientChanged != null)
            {
                PatientChanged(personControl1.Patient, null);
            }
            _cardNumberTextEdit.Text = personControl1.Patient == null ? "" : personControl1.Patient.CardNumber;
        }

        public Patient Patient
        {
            // Setting the patient from outside also fills the card number from the given value.
            set { personControl1.Patient = value;
                _cardNumberTextEdit.Text = value.CardNumber;
            }
        }

        private void PrintButton_Click(object sender, EventArgs e)
        {
            if (Print != null)
            {
                Print(this, null);
            }
        }

        private void DoctorLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            // The key is looked up in the editor's data source. When a row is found it is cast to
            // DoctorPermission to show the job name and a code. When no row matches, for example
            // after the editor is emptied, both fields are cleared.
            if (_doctorLookUpEdit.Properties.GetDataSourceRowByKeyValue(_doctorLookUpEdit.EditValue) != null)
            {
                var permission = (DoctorPermission)_doctorLookUpEdit.Properties.GetDataSourceRowByKeyValue(_doctorLookUpEdit.EditValue);
                _appointment.Text = permission.JobName;
                if (_isFederalPrescription)
                {
                    _organizationCode.Text = permission.EmployeeNo;
                }
                else
                    _organizationCode.Text = permission.JobCode;
            }
            else
            {
                _appointment.Text = string.Empty;
                _organizationCode.Text = string.Empty;
            }
        }

        public event EventHandler DrugChanged;

        /// <summary>
        /// The type of the editor's list chooses the match. A List&lt;DrugNameWithCount&gt; is
        /// matched on Id; any other list is treated as PharmacyDrugsView and matched on GroupId.
        /// Only the first match is raised as the DrugChanged sender. Null, DBNull, or no match
        /// raises nothing. For example, value 7 against a pharmacy list picks the first view whose
        /// GroupId is 7.
        /// </summary>
        private void DrugItem_ParseEditValue(object sender, DevExpress.XtraEditors.Controls.ConvertEditValueEventArgs e)
        {
            if (e.Value != null && e.Value != DBNull.Value)
            {
                if (((BindingSource)((DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase)(((LookUpEdit)(sender)).Properties)).DataSource).List is List<DrugNameWithCount>)
                {
                    var list = (List<DrugNameWithCount>)((BindingSource)((DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase)(((LookUpEdit)(sender)).Properties)).DataSource).List;
                    foreach (var drugItem in list)
                    {
                        if (drugItem.Id == (int?)e.Value)
                        {
                            DrugChanged(drugItem, null);
                            break;
                        }
                    }
                }
                else
                {
                    var list = (List<PharmacyDrugsView>)((BindingSource)((DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase)(((LookUpEdit)(sender)).Properties)).DataSource).List;
                    foreach (var drugItem in list)
                    {
                        if (drugItem.GroupId == (int?)e.Value)
                        {
                            DrugChanged(drugItem, null);
                            break;
                        }
                    }
                }

            }
        }

        public event EventHandler ReleasedDrugChanged;

        private void ReleasedDrug_EditValueChanged(object sender, EventArgs e)
        {
            // Null and DBNull selections raise nothing. Otherwise the DrugNameWithCount row for
            // the key becomes the ReleasedDrugChanged sender.
            if (_releasedDrug.EditValue != null && _releasedDrug.EditValue != DBNull.Value)
            {
                var drugItem = (DrugNameWithCount)_releasedDrug.Properties.GetDataSourceRowByKeyValue(_releasedDrug.EditValue);
                ReleasedDrugChanged(drugItem, null);
            }
        }

        public string LatinDrugName
        {
            set
            {
                _latinDrugNameTextBox.Text = value;
                // The pharmacy field is seeded only while it is empty, so a name already shown
                // there is kept.
                if (string.IsNullOrEmpty(_latinNameInPharmacyTextBox.Text))
                {
                    _latinNameInPharmacyTextBox.Text = value;
                }
            }
        }

        public string ReleasedLatinDrugName
        {
            set { _releasedLatinDrugNameTextBox.Text = value; }
        }

        public string ReleasedDrugDose
        {
            set { _releasedDrugDoseTextBox.Text = value; }
        }

        public int? DrugMeasure
        {
            // This and the following measure setters pass nullable keys straight to their lookup
            // editors' EditValue.
            set { _measureLookUpEdit.EditValue = value; }
        }

        public string DrugDosagePackingInPharmacy
        {
            set { _dosagePackingInPharmacyTextBox.Text = value; }
        }

        public int? WriteOutDrugMeasure
        {
            set { _drugMesureInPharmacyLookUpEdit.EditValue = value; }
        }

        public int? ReleasedDrugMeasure
        {
            set { _releaseMeasurelookUpEdit.EditValue = value; }
        }

        public event EventHandler BenefitChanged;

        private void Benefit_EditValueChanged(object sender, EventArgs e)
        {
            // The diagnosis is the chosen benefit's disease.
            var benefit = (BenefitView)_benefit.Properties.GetDataSourceRowByKeyValue(_benefit.EditValue);
            // The text is the code and the name joined by one space, and it is empty when no row
            // matches the key.
            _diagnose.Text = benefit == null ? "" : benefit.DiseaseCode + " " + benefit.DiseaseName;
            if (BenefitChanged != null)
            {
                // The row is looked up again for the sender, so the sender is null when no benefit
                // is chosen.
                BenefitChanged(_benefit.Properties.GetDataSourceRowByKeyValue(_benefit.EditValue), null);
            }
        }
    }
}
