using System;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;
using System.Runtime.Serialization;
using GALBERIX.ValidationErrors;

namespace GALBERIX.DorroDex.Entities.Person.Patients
{
    /// <summary>
    /// Сущность отображения пациента
    /// </summary>
    [DataContract, TableMap("[synoro].[VW_Patient]"), Cacheable(1800)]
    public class PatientView : Directory<PatientView>, IEntityView
    {
        /// <summary> Идентификатор записи </summary>
        [DataMember, FieldMap("id")]
        protected Guid _id;
        /// <summary> Количество выданных льгот </summary>
        [DataMember, FieldMap("BenefitsCount")]
        private Int32 _benefitsCount;
        /// <summary> Номер пациента </summary>
        [DataMember, FieldMap("PatientCardNumber")]
        private String _cardNumber;  
        /// <summary> Количество выданных федеральных льгот </summary>
        [DataMember, FieldMap("FederalBenefitsCount")]
        protected Int32 _federalBenefitsCount;  
        /// <summary> Количество выданных региональных льгот </summary>
        [DataMember, FieldMap("RegionalBenefitsCount")]
        protected Int32 _regionalBenefitsCount;  
        /// <summary> ФИО пациента </summary>
        [DataMember, FieldMap("Фамилия")]
        protected String _lastName;
        /// <summary> ФИО пациента </summary>
        [DataMember, FieldMap("Имя")]
        protected String _firstName;
        /// <summary> ФИО пациента </summary>
        [DataMember, FieldMap("Отчество")]
        protected String _secondName;
        /// <summary> Дата рождения пациента </summary>
        [DataMember, FieldMap("DateOfBirth")]
        protected DateTime _birthDate = DateTime.MinValue;
        /// <summary> Год рождения </summary>
        [FieldMap("datepart(year, [DateOfBirth])", false)]
        private String _birthYear;
        /// <summary> СНИЛС </summary>
        [DataMember, FieldMap("Snils")]
        protected String _snils;   
        /// <summary> Пол </summary>
        [DataMember, FieldMap("Sex")]
        protected String _sex;
        /// <summary> Номер страхового полиса </summary>
        [DataMember, FieldMap("InsurancePolicyNumber")]
        protected string _insurancePolicyNumber;
        /// <summary> Идентификатор страхового полиса </summary>
        [DataMember, FieldMap("InsurancePolicy_ID")]
        protected Guid _insurancePolicyId;
        /// <summary> Адрес фактический проживания </summary>
        [DataMember, FieldMap("ActualAddress")]
        protected String _actualAddress;
        /// <summary> Адрес регистрации </summary>
        [DataMember, FieldMap("RegistrationAddress")]
        protected String _registrationAddress;
        /// <summary> 7 нозологий </summary>
        [DataMember, FieldMap("7_нозологий")]
        protected Boolean _sevenNosology;
        /// <summary> Иногородний </summary>
        [DataMember, FieldMap("Иногородний")]
        protected Boolean _fromAnotherTown;
        /// <summary> Отказался от льгот </summary>
        [DataMember, FieldMap("Отказался_от_льгот")]
        protected Boolean _recusant;       
        
        

        #region Реализация IEntityView

        /// <summary>
        /// Первичный ключ записи. Используется для заполнения uiForm.
        /// </summary>
        public override Object Identifier { get { return _id; } }
        
        #endregion Реализация IEntityView


        /// <summary> Идентификатор записи </summary>
        public System.Guid Id
        {
            get { return _id; }
        }

        /// <summary> ФИО пациента </summary>
        [Field("ФИО")]
        public string PersonFio
        {
            get
            {
                // The last name and first name are always joined with a space. A null part becomes
                // empty, so a missing first name leaves a trailing space.
                var result = $"{_lastName} {_firstName}";
                // The patronymic is appended only when present. This avoids a dangling space for
                // patients without one.
                if (!string.IsNullOrEmpty(_secondName))
                    result = $"{result} {_secondName}";
                return result;
            }
        }

        /// <summary> Количество выданных льгот </summary>
        public int BenefitsCount
        {
            get { return _benefitsCount; }
        }

        /// <summary> Номер пациента </summary>
        [Field("№ карты")]
        public string CardNumber
        {
            get { return _cardNumber; }
        }

        /// <summary> Количество выданных федеральных льгот </summary>
        public int FederalBenefitsCount
        {
            get { return _federalBenefitsCount; }
        }

        /// <summary> Количество выданных региональных льгот </summary>
        public int RegionalBenefitsCount
        {
            get { return _regionalBenefitsCount; }
        }

        /// <summary> Фамилия пациента </summary>
        public string LastName
        {
            get { return _lastName; }
        }

        /// <summary> Имя пациента </summary>
        public string FirstName
        {
            get { return _firstName; }
        }

        /// <summary> Отчество пациента </summary>
        public string SecondName
        {
            get { return _secondName; }
        }

        /// <summary> Дата рождения пациента </summary>
        [Field("Дата рождения")]
        public DateTime PersonBirthDate
        {
            get { return _birthDate; }
        }

        /// <summary> СНИЛС </summary>
        public string PersonSnils
        {
            get { return _snils; }
        }

        /// <summary> Пол </summary>
        [Field("Пол")]
        public string Sex
        {
            get { return _sex; }
        }

        /// <summary> Номер страхового полиса </summary>
        [Field("№ страхового полиса")]
        public string InsurancePolicyNumber
        {
            get { return _insurancePolicyNumber; }
        }

        /// <summary> Идентификатор страхового полиса </summary>
        public Guid InsurancePolicyId
        {
            get { return _insurancePolicyId; }
        }

        /// <summary> Адрес фактического проживания </summary>
        [Field("Адрес фактический")]
        public string ActualAddress
        {
            get { return _actualAddress; }
        }

        /// <summary> Адрес регистрации </summary>
        [Field("Адрес регистрации")]
        public string RegistrationAddress
        {
            get { return _registrationAddress; }
        }

        /// <summary> 7 нозологий </summary>
        [Field("7 нозологий")]
        public bool SevenNosology
        {
            get { return _sevenNosology; }
        }

        /// <summary> Иногородний </summary>
        [Field("Иногородний")]
        public bool FromAnotherTown
        {
            get { return _fromAnotherTown; }
        }

        /// <summary> Отказался от льгот </summary>
        [Field("Отказался от льгот")]
        public bool Recusant
        {
            get { return _recusant; }
        }

        #region Конструкторы

        /// <summary> Конструктор объекта </summary>
        public PatientView(IBenefitProxy proxy) : base(proxy) { }

        /// <summary> Конструктор объекта. Конструирует объект без проксирования. </summary>
        public PatientView() : base(null) { }

        #endregion

        /// <summary>
        /// Возвращает расширенную версию PatientView
        /// </summary>
        public Entity GetExtendEntity()
        {
            // The patient is looked up by the view's id. The id is non-nullable, so an unloaded
            // view queries with Guid.Empty.
            var result = Patient.Get(DataProxy, new Condition("_id", Comparison.Equal, _id));
            // An empty or null result means the view row has no matching patient. This is reported
            // as a business error, not a null return.
            if (result == null || result.Count == 0)
                throw new BusinessLogicException("Не удалось получить пациента");
            // The id must identify exactly one patient. Duplicates are rejected rather than
            // choosing one.
            if (result.Count > 1)
                throw new BusinessLogicException("По идентификатору получено более одного пациента");
            return result[0];
        }

        /// <summary>
        /// Возвращает тип сущности для расширенной версии PatientView
        /// </summary>
        public Type GetExtendEntityType()
        {
            return (typeof(Patient));
        }
    }
}
