/*
 * Edits one patient loaded into _bindingSource and hosts that patient's benefits journal, turning
 * clicks into events for whoever drives the panel. The constructor wires the journal's add,
 * double-click and delete actions and the save and close buttons to events. The sender is null for
 * add, the benefit selected at that moment for edit and remove, and the panel itself for save and
 * close. Most editors bind their EditValue to a patient property, while sex is copied by hand
 * between the combo and the patient. Assigning DataSource swaps the patient, and ReadOnly locks
 * the patient fields and the save button together.
 */
using System;
using System.Windows.Forms;
using Client.Controls;

namespace Client
{
    /// <summary>
    /// Карточка пациента: данные пациента и журнал его льгот
    /// </summary>
    public partial class PatientPanel : UserControl, IPatientView
    {
        public event EventHandler Closing;
        public event EventHandler AddBenefit;
        public event EventHandler EditBenefit;
        public event EventHandler RemoveBenefit;
        public event EventHandler SavePatient;

        public PatientPanel()
        {
            InitializeComponent();
            // The journal starts with its search panel hidden and both add and delete available;
            // CanAddBenefit can switch adding off later.
            _benefitsJournal.IsSearchPanelVisible = false;
            _benefitsJournal.CanAddJournalElement = true;
            _benefitsJournal.DeleteVisible = true;
            // Кнопки журнала льгот: добавить, изменить (двойной щелчок) и снять льготу; льгота
            // передается отправителем события.
            _benefitsJournal.AddNewJournalElement += delegate { Raise(AddBenefit, null); };
            // GetSelected is read when the event fires, so the handler gets whichever row is
            // selected at that moment.
            _benefitsJournal.JournalDoubleClick += delegate { Raise(EditBenefit, _benefitsJournal.GetSelected()); };
            _benefitsJournal.DeleteElement += delegate { Raise(RemoveBenefit, _benefitsJournal.GetSelected()); };
            _saveButton.Click += delegate { Raise(SavePatient, this); };
            _closeButton.Click += delegate { Raise(Closing, this); };
            // These two strings are the only values the combo ever writes into Patient.Sex.
            _sexComboBox.Items.AddRange(new object[] { "М", "Ж" });
            Bind(_lastNameTextEdit, "LastName");
            Bind(_firstNameTextEdit, "FirstName");
            Bind(_secondNameTextEdit, "SecondName");
            Bind(_birthDateEdit, "PersonBirthDate");
            // Пол выбирается из списка: значение переносится в пациента и обратно явно.
            _sexComboBox.SelectedIndexChanged += delegate
            {
                // Both guards are needed: with no patient loaded, or while the selection is being
                // cleared to null, nothing is written back.
                if (Patient != null && _sexComboBox.SelectedItem != null)
                    Patient.Sex = (string)_sexComboBox.SelectedItem;
            };
            // Runs each time DataSource is replaced, so the combo shows the new patient's sex; the
            // assignment fires SelectedIndexChanged, which writes the same value back to the
            // patient.
            _bindingSource.DataSourceChanged += delegate { _sexComboBox.SelectedItem = Patient == null ? null : Patient.Sex; };
            Bind(_snilsTextEdit, "PersonSnils");
            Bind(_insuranceLookUpEdit, "InsuranceCompanyId");
            Bind(_policySeriesTextEdit, "PolicySeries");
            Bind(_policyNumberTextEdit, "PolicyNumber");
            Bind(_actualAddressTextEdit, "ActualAddress");
            Bind(_registrationAddressTextEdit, "RegistrationAddress");
            Bind(_fromAnotherTownCheckEdit, "FromAnotherTown");
            Bind(_sevenNosologyCheckEdit, "SevenNosology");
            Bind(_recusantCheckEdit, "Recusant");
        }

        public BindingSource BindingData
        {
            get { return _bindingSource; }
        }

        public bool ShowProgress
        {
            set { _benefitsJournal.ShowProgression = value; }
        }

        public object DataSource
        {
            get { return _bindingSource.DataSource; }
            set { _bindingSource.DataSource = value; }
        }

        public Journal BenifitsJournal
        {
            get { return _benefitsJournal; }
        }

        public bool CanEditPatient
        {
            // Write-only and simply inverted into ReadOnly, so true enables the patient fields and
            // the save button.
            set { ReadOnly(!value); }
        }

        public BindingSource OrganizationBindingSource
        {
            get { return _organizationBindingSource; }
        }

        public void CanAddBenefit(bool canAddBenefit)
        {
            _benefitsJournal.CanAddJournalElement = canAddBenefit;
        }

        public void CanAddFromAnotherTown(bool can)
        {
            // Only hides the checkbox; its binding remains, so the patient's FromAnotherTown value
            // stays as it was.
            _fromAnotherTownCheckEdit.Visible = can;
        }

        /// <summary>
        /// Только просмотр: поля пациента и кнопка сохранения недоступны
        /// </summary>
        public void ReadOnly(bool readOnly)
        {
            _patientGroupBox.Enabled = !readOnly;
            _saveButton.Enabled = !readOnly;
        }

        public void Close()
        {
            // Raises the same Closing event as the close button; the control neither hides nor
            // disposes itself here.
            Raise(Closing, this);
        }

        private GALBERIX.DorroDex.Entities.Person.Patients.Patient Patient
        {
            // Null when nothing is loaded or the source is not a Patient, which is why the sex
            // handlers check it.
            get { return _bindingSource.DataSource as GALBERIX.DorroDex.Entities.Person.Patients.Patient; }
        }

        private void Bind(Control control, string property)
        {
            // OnPropertyChanged pushes each edit into the patient immediately instead of on
            // validation, so SavePatient sees the current values.
            control.DataBindings.Add("EditValue", _bindingSource, property, true, DataSourceUpdateMode.OnPropertyChanged);
        }

        private static void Raise(EventHandler handler, object sender)
        {
            // Taking the delegate as an argument lets one null check cover every event that has no
            // subscribers.
            if (handler != null)
                handler(sender, EventArgs.Empty);
        }
    }
}
