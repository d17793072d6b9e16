/*
 * Carries one prescription for import: patient, policy, benefit, doctor, drug, diagnosis and the
 * prescription's series, number, date and quantity arrive through the DataMember properties. The
 * trailing nullable ids and ImportResult have no DataMember, so data contract serialization
 * neither writes nor reads them; they stay null until other code sets them.
 */
using System;
using System.Runtime.Serialization;

namespace GALBERIX.DorroDex.Entities.Import.Prescriptions
{
    [DataContract]
    public class Prescription
    {
        [DataMember]
        public String FirstName { get; set; }

        [DataMember]
        public String SecondName { get; set; }

        [DataMember]
        public String LastName { get; set; }

        [DataMember]
        public String Sex { get; set; }

        /// <summary>
        /// Not nullable; when absent from the incoming data it keeps DateTime.MinValue, and
        /// WriteOutDate behaves the same.
        /// </summary>
        [DataMember]
        public DateTime DateOfBirth { get; set; }

        [DataMember]
        public String HcuOGRN { get; set; }

        [DataMember]
        public String Snils { get; set; }

        [DataMember] 
        public String PolicyNumber { get; set; }

        [DataMember] 
        public String BenefitCode { get; set; }

        [DataMember]
        public String DoctorFirstName { get; set; }

        [DataMember]
        public String DoctorSecondName { get; set; }

        [DataMember]
        public String DoctorLastName { get; set; }

        /// <summary>
        /// A missing drug id reads as 0, not null.
        /// </summary>
        [DataMember]
        public Int32 DrugId { get; set; }

        [DataMember]
        public String DrugDosage { get; set; }

        [DataMember]
        public String DiseaseCode { get; set; }

        [DataMember]
        public String PrescriptionSeries { get; set; }

        [DataMember]
        public String PrescriptionNumber { get; set; }

        [DataMember]
        public DateTime WriteOutDate { get; set; }

        /// <summary>
        /// Decimal, so a fractional quantity such as 0.5 can be carried.
        /// </summary>
        [DataMember]
        public Decimal Count { get; set; }

        [DataMember]
        public String ApplicationMethod { get; set; }
        
        [DataMember]
        public Boolean Deleted { get; set; }

        /// <summary>
        /// Null means no outcome has been assigned yet.
        /// </summary>
        public ImportResult? ImportResult { get; set; }

        public Int32? BenefitDruId { get; set; }

        public Guid? PatientId { get; set; }

        public Guid? DoctorId { get; set; }

        public Guid? OrganizationId { get; set; }

        public Guid? DiseaseId { get; set; }

        public Guid? BenefitId { get; set; }

        public Guid? PolicyId { get; set; }

        
        public Guid? PrescriptionId { get; set; }
    }
}
