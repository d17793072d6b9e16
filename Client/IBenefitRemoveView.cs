/*
 * Declares the screen for ending a patient's benefit. It raises RemoveBenefit and PatientChanged,
 * holds the current patient and benefit id, and exposes the chosen cancel date, reason and doctor.
 * It also provides binding sources for the benefit lists, cancel reasons and doctors.
 */
using System;
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities.Prescriptions;
using Client.Controls;
using GALBERIX.DorroDex.Entities.Benefit;
using GALBERIX.DorroDex.Entities.Person.Patients;

namespace Client {
    internal interface IBenefitRemoveView : IView {
        #region Public Events
        event EventHandler RemoveBenefit;
        event EventHandler PatientChanged;
        #endregion

        /// <summary>
        /// Текущий больной
        /// </summary>
        Patient CurentPatient {
            get ;
            set ;
        }
        /// <summary>
        /// Id действующей льготы
        /// </summary>
        Guid? BenefitId { get; set; }

        #region Public Properties

        // Дата окончания льготы
        DateTime CancelDate { get; }

        // Причина окончания
        Guid? CancelReasonId { get; }

        // Врач
        Guid? DoctorId { get; }

        BindingSource BenefitsBindingSource { get; }
        BindingSource BenefitBindingSource { get; }
        BindingSource BenefitCancelReasonBindingSource { get; }
        BindingSource DoctorsBindingSource { get; }
        /// <summary>
        /// A write-only switch that turns editing of the patient and benefit fields on or off.
        /// </summary>
        bool CanEditPatientAndBeneFit { set;}
        #endregion
        void Close();
    }
}
