/*
 * Lets the user pick a patient and one of their benefits, then a cancel date, reason and doctor,
 * and passes every action on as an event. The panel holds no logic of its own. Its properties read
 * the editors' current values and expose binding sources for the listener to fill. Button clicks
 * and patient changes become the RemoveBenefit, Closing and PatientChanged events.
 */
using System;
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities.Person.Patients;

namespace Client
{
    /// <summary>
    /// Снятие льготы: пациент, его действующая льгота, дата, причина и врач снятия
    /// </summary>
    public partial class BenefitRemovePanel : UserControl, IBenefitRemoveView
    {
        public event EventHandler Closing;
        public event EventHandler RemoveBenefit;
        public event EventHandler PatientChanged;

        public BenefitRemovePanel()
        {
            InitializeComponent();
            // Starts at today, which is also what CancelDate falls back to when the editor is
            // cleared.
            _cancelDateEdit.EditValue = DateTime.Today;
            _removeButton.Click += delegate { if (RemoveBenefit != null) RemoveBenefit(this, EventArgs.Empty); };
            _closeButton.Click += delegate { Close(); };
            _patientControl.ValueChanged += delegate
            {
                // Clearing the patient raises nothing, so this event never reports a null
                // CurentPatient.
                if (PatientChanged != null && _patientControl.Patient != null)
                    PatientChanged(this, EventArgs.Empty);
            };
        }

        /// <summary>
        /// Returns the same source as BenefitBindingSource.
        /// </summary>
        public BindingSource BindingData
        {
            get { return _benefitBindingSource; }
        }

        public bool ShowProgress
        {
            set { UseWaitCursor = value; }
        }

        public Patient CurentPatient
        {
            get { return _patientControl.Patient; }
            set { _patientControl.Patient = value; }
        }

        public Guid? BenefitId
        {
            // Null when nothing is selected or the value is not a Guid.
            get { return _benefitLookUpEdit.EditValue as Guid?; }
            set { _benefitLookUpEdit.EditValue = value; }
        }

        public DateTime CancelDate
        {
            // An empty editor reads as today, so callers always get a date.
            get { return _cancelDateEdit.EditValue as DateTime? ?? DateTime.Today; }
        }

        public Guid? CancelReasonId
        {
            get { return _cancelReasonLookUpEdit.EditValue as Guid?; }
        }

        public Guid? DoctorId
        {
            get { return _doctorLookUpEdit.EditValue as Guid?; }
        }

        public BindingSource BenefitsBindingSource
        {
            get { return _benefitsBindingSource; }
        }

        public BindingSource BenefitBindingSource
        {
            get { return _benefitBindingSource; }
        }

        public BindingSource BenefitCancelReasonBindingSource
        {
            get { return _cancelReasonBindingSource; }
        }

        public BindingSource DoctorsBindingSource
        {
            get { return _doctorsBindingSource; }
        }

        public bool CanEditPatientAndBeneFit
        {
            set
            {
                // For example, false makes the patient read-only and disables the benefit lookup,
                // but date, reason and doctor stay editable.
                _patientControl.ReadOnly = !value;
                _benefitLookUpEdit.Enabled = value;
            }
        }

        public void Close()
        {
            // The close button also comes here, and the listener decides how to dispose of the
            // panel.
            if (Closing != null)
                Closing(this, EventArgs.Empty);
        }
    }
}
