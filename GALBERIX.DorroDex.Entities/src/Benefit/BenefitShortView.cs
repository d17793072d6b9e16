/*
 * Holds one row of the gtbenefit benefit view as a read-only object. Attributes pair each private
 * field with a column, and the public properties only return those fields. Nothing in the class
 * writes the fields, so they are filled from outside, either through the FieldMap pairs or by
 * DataContract deserialization of the DataMember fields. Document is the one derived value, and
 * Identifier gives no key.
 */
using System;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Mapping;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Prescriptions;
using GALBERIX.DorroDex.Entities.Directories;
using GALBERIX.DorroDex.Entities.Directories.Framework;

namespace GALBERIX.DorroDex.Entities.Benefit
{
    [DataContract]
    [Cacheable(20)]
    [TableMap("[gtbenefit].[VW_Benefit]")]
    public class BenefitShortView : Directory<BenefitShortView>
    {
        [FieldMap("Fio"), DataMember]
        private string _patientFio;

        [FieldMap("DateOfBirth"), DataMember]
        private DateTime _patientBirth;
        
        [DataMember]
        [FieldMap("Snils")]
        private string _patientSnils;

        [FieldMap("InsurancePolicyNumber"), DataMember]
        private string _patientPolicyNumber;

        [FieldMap("Patient_ID"), DataMember]
        private Guid _patientId;

        [FieldMap("BenefitBudget"), DataMember]
        private byte _benefitBudget;

        [FieldMap("CancelDate"), DataMember]
        private DateTime? _cancelDate;

        [FieldMap("SetupDate"), DataMember]
        private DateTime _setupDate;

        [FieldMap("BenefitCategoryCode"), DataMember] 
        private string _benefitCategoryCode;

        [DataMember]
        [FieldMap("Series")]
        private string _documentSeries;

        [DataMember]
        [FieldMap("Number")]
        private string _documentNumber;

        [DataMember]
        [FieldMap("SetupHcu_ID")]
        private Guid _setupHcuId;

        /// <summary>
        /// This field carries no DataMember attribute, so DataContract serialization leaves it out
        /// and Hcu is null on the receiving side. The first JoinWith argument names the SetupHcuId
        /// property as a string, which the compiler does not check on a rename.
        /// </summary>
        [JoinWith("SetupHcuId", "FullName")]
        public string _hcu;

        [FieldMap("RegistrationAddress"), DataMember] 
        private string _registrationAddress;

        /// <summary>
        /// Льгота действует (не снята)
        /// </summary>
        [FieldMap("Active"), DataMember]
        private bool _active;

        public BenefitShortView() : base(null)
        {
        }

        public string PatientFIO
        {
            get { return _patientFio; }
        }

        public DateTime PatientBirth
        {
            get { return _patientBirth; }
        }

        public string PatientSnils
        {
            get { return _patientSnils; }
        }

        public string PatientPolicyNumber
        {
            get { return _patientPolicyNumber; }
        }

        public Guid PatientId
        {
            get { return _patientId; }
        }

        public byte BenefitBudget
        {
            get { return _benefitBudget; }
        }

        public DateTime? CancelDate
        {
            get { return _cancelDate; }
        }

        public DateTime SetupDate
        {
            get { return _setupDate; }
        }

        public string BenefitCategoryCode
        {
            get { return _benefitCategoryCode; }
        }

        /// <summary>
        /// Joins series and number with one space, and null parts become empty strings. Series "AB"
        /// and number "123" give "AB 123", a missing series gives " 123", and both missing give a
        /// single space.
        /// </summary>
        public string Document
        {
            get
            {
                return _documentSeries + " " + _documentNumber;
            }
        }
        [Association(typeof(Organization), "Id")]
        public Guid SetupHcuId
        {
            get { return _setupHcuId; }
        }

        public string Hcu 
        { 
            get { return _hcu;} 
        }

        public string RegistrationAddress
        {
            get { return _registrationAddress; }
        }
        /// <summary>
        /// Returns null for every instance, so no row of this view has a key of its own.
        /// </summary>
        public override object Identifier
        {
            get { return null; }
        }
    }
}
