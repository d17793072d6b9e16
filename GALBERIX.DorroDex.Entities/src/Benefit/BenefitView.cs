/*
 * Holds one read-only row of a patient's grounds for benefit status: patient identity, benefit
 * category, diagnosis, supporting document, and setup or cancel details. Every private field has
 * both a FieldMap column name and DataMember, so DataContract serialization carries all of them.
 * The getters only expose the fields, except BenefitPayPercent, which scales the stored fraction,
 * and Document, which joins series and number. GetExtendEntity and GetExtendEntityType work as a
 * pair: the first loads the full Benefit entity that shares this row's id, and the second names
 * that type without loading anything.
 */
using System;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;

namespace GALBERIX.DorroDex.Entities.Benefit
{
    /// <summary>
    /// Представление записи о наличии оснований для получения прав льготника 
    /// на внеочердное обеспечение ЛС.
    /// </summary>
    [Cacheable(20)]
    [DataContract]
    [TableMap("[gtbenefit].[VW_Benefit]")]
    public class BenefitView : Directory<BenefitView>, IEntityView
    {
        /// <summary>
        /// No property below has a setter, so the row cannot be changed through its public surface.
        /// </summary>
        [DataMember, FieldMap("Active")] 
        private bool _active;
        [DataMember, FieldMap("Fio")]
        private string _patientFio;
        [DataMember]
        [FieldMap("DateOfBirth")] 
        private DateTime _patientBirth;
        [DataMember, FieldMap("Snils")]
        private string _patientSnils;
        [DataMember, FieldMap("InsurancePolicyNumber")]
        private string _patientPolicyNumber;
        [DataMember]
        [FieldMap("id")] 
        private Guid _id;
        [DataMember]
        [FieldMap("Patient_ID")] 
        private Guid _patientId;
        [DataMember, FieldMap("BenefitCategoryType")]
        private string _benefitCategoryType;
        [DataMember, FieldMap("BenefitTextView")]
        private string _benefitTextView;
        /// <summary>
        /// This is nullable, unlike SetupDate, so a missing cancel date is null rather than a
        /// default DateTime.
        /// </summary>
        [DataMember, FieldMap("CancelDate")]
        private DateTime? _cancelDate;
        [DataMember, FieldMap("SetupDate")]
        private DateTime _setupDate;
        /// <summary>
        /// The value is held as a fraction; the BenefitPayPercent getter multiplies it by 100
        /// before returning it.
        /// </summary>
        [DataMember]
        [FieldMap("BenefitPayPercent")] 
        private decimal _benefitPayPercent;
        [DataMember, FieldMap("BenefitCategory_ID")]
        private Guid _benefitCategoryId;
        [DataMember, FieldMap("BenefitCategoryCode")]
        private string _benefitCategoryCode;
        [DataMember]
        [FieldMap("Disease_ID")] 
        private Guid _diseaseId;
        [DataMember, FieldMap("DiseaseCode")]
        private string _diseaseCode;
        [DataMember, FieldMap("DiseaseName")]
        private string _diseaseName;
        [DataMember]
        [FieldMap("SetupDoctor_ID")] 
        private Guid _setupDoctorId;
        [DataMember, FieldMap("CancelDoctor_ID")]
        private Guid _cancelDoctorId;
        [DataMember, FieldMap("BenefitDocumentType_ID")]
        private Guid _documentTypeId;
        [DataMember, FieldMap("DocumentType")]
        private string _documentType;
        [DataMember, FieldMap("Series")]
        private string _documentSeries;
        [DataMember]
        [FieldMap("Number")] 
        private string _documentNumber;
        [DataMember]
        [FieldMap("SetupDoctor")] 
        private string _setupDoctor;
        [DataMember, FieldMap("SetupHcu_ID")]
        private Guid _setupHcuId;
        [DataMember]
        [FieldMap("CancelReason_ID")] 
        private Guid _cancelReasonId;
        [DataMember, FieldMap("ActualAddress")]
        private string _actualAddress;
        [DataMember, FieldMap("RegistrationAddress")]
        private string _registrationAddress;

        [Field("Действует")]
        public bool Active
        {
            get { return _active; }
        }

        [Field("ФИО")]
        public string PatientFIO
        {
            get { return _patientFio; }
        }

        [Field("Дата рождения")]
        public DateTime PatientBirth
        {
            get { return _patientBirth; }
        }

        [Field("СНИЛС")]
        public string PatientSnils
        {
            get { return _patientSnils; }
        }

        public string PatientPolicyNumber
        {
            get { return _patientPolicyNumber; }
        }

        /// <summary>
        /// Returns the same Guid as Identifier, but typed rather than boxed into object.
        /// </summary>
        public Guid Id
        {
            get { return _id; }
        }

        public Guid PatientId
        {
            get { return _patientId; }
        }

        [Field("Вид льготы")]
        public String BenefitCategoryType
        {
            get { return _benefitCategoryType; }
        }

        [Field("Льготная категория")]
        public String BenefitTextView
        {
            get { return _benefitTextView; }
        }

        [Field("Дата снятия с учета")]
        public DateTime? CancelDate
        {
            get { return _cancelDate; }
        }

        [Field("Дата постановки")]
        public DateTime SetupDate
        {
            get { return _setupDate; }
        }

        public decimal BenefitPayPercent
        {
            // Scales the stored fraction to a percentage: a stored 0.5 reads as 50, and 1 reads as
            // 100. Decimal arithmetic keeps the result exact, with no floating-point rounding.
            get { return _benefitPayPercent*100; }
        }
        
        public Guid BenefitCategoryId
        {
            get { return _benefitCategoryId; }
        }
        
        public string BenefitCategoryCode
        {
            get { return _benefitCategoryCode; }
        }
        
        public Guid DiseaseId
        {
            get { return _diseaseId; }
        }
        
        [Field("Код диагноза")]
        public String DiseaseCode
        {
            get { return _diseaseCode; }
        }
        
        [Field("Диагноз")]
        public String DiseaseName
        {
            get { return _diseaseName; }
        }
        
        public Guid SetupDoctorId
        {
            get { return _setupDoctorId; }
        }
        
        public Guid CancelDoctorId
        {
            get { return _cancelDoctorId; }
        }
        
        public Guid DocumentTypeId
        {
            get { return _documentTypeId; }
        }
        
        [Field("Вид документа")]
        public string DocumentType
        {
            get { return _documentType; }
        }

        [Field("Серия документа")]
        public String DocumentSeries
        {
            get { return _documentSeries; }
        }

        [Field("Номер документа")]
        public String DocumentNumber
        {
            get { return _documentNumber; }
        }

        [Field("Поставил на учет")]
        public string SetupDoctor
        {
            get { return _setupDoctor; }
        }

        public Guid SetupHcu
        {
            get { return _setupHcuId; }
        }

        public Guid CancelReasonId
        {
            get { return _cancelReasonId; }
        }

        public string ActualAddress
        {
            get { return _actualAddress; }
        }

        public string RegistrationAddress 
        {
            get { return _registrationAddress; }
        }

        public string Document
        {
            // Joins series and number with one space. C# string concatenation treats null as
            // empty, so series "AB" and number "123" give "AB 123", and a null series gives "
            // 123".
            get { return DocumentSeries + " " + DocumentNumber; }
        }

        /// <summary>
        /// Конструктор по умолчанию
        /// </summary>
        public BenefitView() :
            base(null)
        {
            
        }

        public override object Identifier
        {
            // The Guid key is boxed into object to satisfy the base class Identifier contract.
            get { return _id; }
        }

        /**
         * Получить полную сущность льготы
         * */
        public Entity GetExtendEntity()
        {
            // Looks up Benefit rows through the inherited DataProxy, using one equality condition
            // on the _id field name against this view's id. The view and the full entity are
            // therefore matched on the same key.
            var benefits = Directory<Benefit>.Get(DataProxy, new Condition("_id", Comparison.Equal, _id));
            // Only an exact single match is returned as the full entity; any other count, zero
            // included, goes to the throw.
            if (benefits.Count == 1)
                return benefits[0];
            else
                throw new Exception("По одному идентификатору найдено более одной льготы");
        }

        public Type GetExtendEntityType()
        {
            // Reports the full entity type without a lookup, so callers can know what
            // GetExtendEntity returns before loading it.
            return typeof(Benefit);
        }
    }
}
