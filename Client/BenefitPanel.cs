/*
 * Edits one benefit record for a patient: its fields bind two-way to the entity held in the main
 * binding source, while the lookup lists come from binding sources the presenter fills, except
 * diseases, which load at construction. Save, close and patient selection only raise events, so
 * the panel itself never stores anything. Assigning a record to BindingData also pushes its
 * patient into the patient control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities.Directories;
using GALBERIX.DorroDex.Entities.Directories.Framework;

namespace Client
{
    /// <summary>
    /// Карточка льготы: пациент, льготная категория, диагноз, врач и документ на льготу
    /// </summary>
    public partial class BenefitPanel : UserControl, IBenefitView
    {
        public event EventHandler Closing;
        public event EventHandler AddBenefit;
        public event EventHandler PatientChanged;

        public BenefitPanel()
        {
            InitializeComponent();
            // Loads only diseases whose _deleted flag is false; CurentDisease casts this data
            // source to List<Disease>, so a value that is not a List<Disease> would make that
            // property throw.
            _diseaseBindingSource.DataSource = Directory<Disease>.Get(Proxy.Instance, new Condition("_deleted", Comparison.Equal, false));
            _saveButton.Click += delegate { if (AddBenefit != null) AddBenefit(this, EventArgs.Empty); };
            _closeButton.Click += delegate { Close(); };
            _patientControl.ValueChanged += PatientControl_ValueChanged;
            // Карточка с уже выбранным пациентом сразу показывает его.
            _bindingSource.DataSourceChanged += delegate
            {
                // An empty PatientId means no patient is set yet, so the control keeps what it
                // already shows.
                if (Benefit != null && Benefit.PatientId != Guid.Empty)
                    _patientControl.Patient = Benefit.Patient;
            };
            // Lookup editors store the selected item's Id, matching each lookup's ValueMember,
            // into the entity's Id properties.
            Bind(_categoryLookUpEdit, "BenefitCategoryId");
            Bind(_diseaseLookUpEdit, "DiseaseId");
            Bind(_doctorLookUpEdit, "SetupDoctorId");
            Bind(_setupDateEdit, "SetupDate");
            Bind(_documentTypeLookUpEdit, "DocumentTypeId");
            Bind(_documentSeriesTextEdit, "DocumentSeries");
            Bind(_documentNumberTextEdit, "DocumentNumber");
            Bind(_cancelDateEdit, "CancelDate");
            Bind(_cancelReasonLookUpEdit, "CancelReasonId");
        }

        public BindingSource BindingData
        {
            get { return _bindingSource; }
        }

        public bool ShowProgress
        {
            // True shows the wait cursor over the panel and its children; there is no getter.
            set { UseWaitCursor = value; }
        }

        public Disease CurentDisease
        {
            get
            {
                var diseases = (List<Disease>)_diseaseBindingSource.DataSource;
                // Returns null when nothing is selected or the selected Id is not in the loaded
                // list.
                return diseases.Find(d => Equals(d.Id, _diseaseLookUpEdit.EditValue));
            }
        }

        public BindingSource DoctorsBindingSource
        {
            get { return _doctorsBindingSource; }
        }

        public BindingSource BenefitDocumentTypeBindingSource
        {
            get { return _documentTypeBindingSource; }
        }

        public BindingSource BenefitCategoryBindingSource
        {
            get { return _categoryBindingSource; }
        }

        public BindingSource BenefitCancelReasonBindingSource
        {
            get { return _cancelReasonBindingSource; }
        }

        public bool CanChangePatient
        {
            set { _patientControl.ReadOnly = !value; }
        }

        /// <summary>
        /// false - карточка только для просмотра
        /// </summary>
        public void DoNotEdit(bool canEdit)
        {
            // Disabling the group box disables every benefit editor inside it, while the patient
            // control and close button stay usable.
            _benefitGroupBox.Enabled = canEdit;
            _saveButton.Enabled = canEdit;
        }

        public void Close()
        {
            // Only raises Closing; hiding or disposing the panel is left to subscribers.
            if (Closing != null)
                Closing(this, EventArgs.Empty);
        }

        private GALBERIX.DorroDex.Entities.Benefit.Benefit Benefit
        {
            // Null while no Benefit instance is bound, including while the data source is still
            // the designer's type.
            get { return _bindingSource.DataSource as GALBERIX.DorroDex.Entities.Benefit.Benefit; }
        }

        /// <summary>
        /// Выбранный пациент становится пациентом льготы; презентер получает его отправителем
        /// </summary>
        private void PatientControl_ValueChanged(object sender, EventArgs e)
        {
            var patient = _patientControl.Patient;
            // A read-only patient control only reports the change and never overwrites the
            // entity's patient.
            if (Benefit != null && !_patientControl.ReadOnly)
                Benefit.Patient = patient;
            if (PatientChanged != null)
                PatientChanged(patient, EventArgs.Empty);
        }

        private void Bind(Control control, string property)
        {
            // Formatting is on, and OnPropertyChanged writes each edit into the entity at once
            // rather than when the editor is validated.
            control.DataBindings.Add("EditValue", _bindingSource, property, true, DataSourceUpdateMode.OnPropertyChanged);
        }
    }
}
