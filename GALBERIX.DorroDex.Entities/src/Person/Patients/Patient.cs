/*
 * A patient record read from a patient view, holding personal data, insurance policy data,
 * addresses and benefit flags. Most setters clear Saved, and validators mark the name, birth date,
 * sex and policy number as required. Benefits is loaded by patient id on first access and then
 * kept in the instance. Save first checks that the current user may edit patients, while
 * SaveWithOutCheckActions skips that check. Both send the patient through the proxy and, for a new
 * patient, copy back the returned id and policy id.
 */
#region using
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;
using GALBERIX.ValidationErrors;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using GALBERIX.DorroDex.Entities.Benefit;
#endregion

namespace GALBERIX.DorroDex.Entities.Person.Patients
{
    [TableMap("[gtbenefit].[VW_Patient]")]
    [DataContract]
    [Cacheable(600)]
    public class Patient : Directory<Patient>
    {
        [DataMember]
        [FieldMap("id")]
        private Guid? _id;

        [DataMember]
        [FieldMap("Фамилия")]
        private string _lastName;

        [DataMember]
        [FieldMap("Имя")]
        private string _firstName;

        [DataMember]
        [FieldMap("Отчество")]
        private string _secondName;

        [DataMember]
        [FieldMap("DateOfBirth")]
        private DateTime? _birthDate;

        [DataMember]
        [FieldMap("Snils")]
        private string _snils;

        [DataMember]
        [FieldMap("Sex")]
        private string _sex;

        /// <summary>
        /// Has DataMember but no FieldMap, unlike its neighbours, and only a getter is exposed.
        /// </summary>
        [DataMember]
        private string _insuranceCompany;

        [DataMember]
        [FieldMap("InsuranceComoany_ID")]
        private Guid? _insuranceCompanyId;

        [DataMember]
        [FieldMap("InsurancePolicySeries")]
        private string _policySeries;

        [DataMember]
        [FieldMap("InsurancePolicyNumber")]
        private string _policyNumber;

        /// <summary>
        /// Non-nullable, so a new patient holds Guid.Empty here until Save copies back the value
        /// returned by the proxy.
        /// </summary>
        [DataMember]
        [FieldMap("InsurancePolicy_ID")]
        private Guid _insurancePolicyId;

        [DataMember]
        [FieldMap("PatientCardNumber")]
        private string _cardNumber;

        [DataMember]
        [FieldMap("ActualAddress")]
        private string _actualAddress;

        [DataMember]
        [FieldMap("RegistrationAddress")]
        private string _registrationAddress;

        [DataMember]
        [FieldMap("7_нозологий")]
        private bool _sevenNosology;

        [DataMember]
        [FieldMap("Иногородний")]
        private bool _fromAnotherTown;

        [DataMember]
        [FieldMap("Отказался_от_льгот")]
        private bool _recusant;

        public override object Identifier
        {
            get
            {
                return _id;
            }
        }

        public Patient()
            : base(null)
        {
        }

        public Patient(IBenefitProxy proxy)
            : base(proxy)
        {
        }

        /// <summary>
        /// Not a DataMember, so it is not serialized and a deserialized copy loads it again on
        /// first access.
        /// </summary>
        private List<Entities.Benefit.Benefit> _benefits;

        public List<Entities.Benefit.Benefit> Benefits
        {
            get
            {
                if (_benefits == null)
                {
                    // Loaded once per instance; later changes to benefits are not seen through
                    // this instance.
                    _benefits = Benefit.Benefit.Get(DataProxy, new Condition("_patientId", Comparison.Equal, Id));
                }
                return _benefits;
            }
        }

        /// <summary>
        /// Requires exactly one match; zero or several matches throw the same exception.
        /// </summary>
        public static Patient Load(IBenefitProxy proxy, Guid id)
        {
            var patientList = Get(proxy, new Condition("_id", Comparison.Equal, id));
            if (patientList.Count != 1)
            {
                throw new Exception("Пациент не найден или найдено более одного пациента");
            }
            else
            {
                return patientList[0];
            }
        }

        public Guid? Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        [Field("ФИО")]
        public string PersonFio
        {
            get
            {
                // Plain concatenation with single spaces; a null part becomes empty. For example,
                // no patronymic gives "Ivanov Ivan " with a trailing space.
                return _lastName + " " + _firstName + " " + _secondName;
            }
        }

        /// <summary>
        /// These validators have no Ruleset, so they belong to the default ruleset rather than
        /// "User".
        /// </summary>
        [StringLengthValidator(1, 256, MessageTemplate = "Фамилия должна содержать не менее одного символа")]
        [NotNullValidator(MessageTemplate = "Не задана фамилия пациента")]
        public string LastName
        {
            get { return _lastName; }
            set { _lastName = value; Saved = false; }
        }

        [NotNullValidator(MessageTemplate = "Не задано имя пациента")]
        [StringLengthValidator(1, 256, MessageTemplate = "Имя должно содержать не менее одного символа")]
        public string FirstName
        {
            get { return _firstName; }
            set { _firstName = value; Saved = false; }
        }

        public string SecondName
        {
            get { return _secondName; }
            set { _secondName = value; Saved = false; }
        }

        [NotNullValidator(MessageTemplate = "Не задана дата рождения")]
        [Field("Дата рождения")]
        [DateTimeBelowEqualsTodayValidator(MessageTemplate = "Дата рождения больше сегодняшней", Ruleset = "Remove")]
        public DateTime? PersonBirthDate
        {
            get { return _birthDate; }
            set { _birthDate = value; Saved = false; }
        }

        public string PersonSnils
        {
            get { return _snils; }
            // Removes dashes and spaces, for example "123-456-789 01" becomes "12345678901". A
            // null value throws NullReferenceException from Replace.
            set { _snils = value.Replace("-", "").Replace(" ", ""); Saved = false; }
        }

        [Field("Пол")]
        [NotNullValidator(MessageTemplate = "Не задан пол пациента")]
        public string Sex
        {
            get { return _sex; }
            set { _sex = value; Saved = false; }
        }

        public string InsuranceCompany
        {
            get { return _insuranceCompany; }
        }

        /// <summary>
        /// This setter, like those of PolicySeries and InsurancePolicyId, does not clear Saved.
        /// </summary>
        public Guid? InsuranceCompanyId
        {
            get { return _insuranceCompanyId; }
            set { _insuranceCompanyId = value; }
        }

        public string PolicySeries
        {
            get { return _policySeries; }
            set { _policySeries = value; }
        }

        [StringLengthValidator(1, 256, MessageTemplate = "Номер полиса должен содержать не менее одного символа")]
        [NotNullValidator(MessageTemplate = "Не задан номер полиса пациента")]
        public string PolicyNumber
        {
            get { return _policyNumber; }
            set { _policyNumber = value; Saved = false; }
        }

        public Guid InsurancePolicyId
        {
            get { return _insurancePolicyId; }
            set { _insurancePolicyId = value; }
        }

        public string CardNumber
        {
            get
            {
                return _cardNumber;
            }

            set
            {
                // Only a real change marks the patient unsaved.
                if (_cardNumber != value)
                {
                    _cardNumber = value;
                    Saved = false;
                }
            }
        }

        public string ActualAddress
        {
            get { return _actualAddress; }
            set { _actualAddress = value; Saved = false; }
        }

        public string RegistrationAddress
        {
            get { return _registrationAddress; }
            set { _registrationAddress = value; Saved = false; }
        }

        [Field("7 нозологий")]
        public bool SevenNosology
        {
            get { return _sevenNosology; }
            set { _sevenNosology = value; Saved = false; }
        }

        [Field("Иногородний")]
        public bool FromAnotherTown
        {
            get { return _fromAnotherTown; }
            set { _fromAnotherTown = value; Saved = false; }
        }

        [Field("Отказался от льгот")]
        public bool Recusant
        {
            get { return _recusant; }
            set { _recusant = value; Saved = false; }
        }

        public void Save()
        {
            // The permission check comes first; without EditPatients nothing is sent to the proxy.
            if (!User.Instance.Actions.Contains(ActionCode.EditPatients))
                throw new BusinessLogicException("Недостаточно прав");

            if (_id.HasValue)
            {
                DataProxy.SavePatient(this, User.Instance.UserId);
            }
            else
            {
                // For a new patient the proxy returns a patient; copying its id means later saves
                // take the update branch.
                var p = DataProxy.SavePatient(this, User.Instance.UserId);
                _id = p.Id;
                _insurancePolicyId = p.InsurancePolicyId;
            }
            Saved = true;
        }


        /// <summary>
        /// Same steps as Save, but without the EditPatients permission check.
        /// </summary>
        public void SaveWithOutCheckActions()
        {
            if (_id.HasValue)
            {
                DataProxy.SavePatient(this, User.Instance.UserId);
            }
            else
            {
                var p = DataProxy.SavePatient(this, User.Instance.UserId);
                _id = p.Id;
                _insurancePolicyId = p.InsurancePolicyId;
            }
            Saved = true;
        }
    }
}
