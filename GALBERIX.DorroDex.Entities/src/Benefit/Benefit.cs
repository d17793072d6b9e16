/*
 * Holds one patient's benefit record, mapped field by field onto a database table, with setup and
 * cancel dates, category, diagnosis, doctors and supporting document details. AddBenefit checks
 * the user's rights for the category and runs the default, "Add" and, when a document is given,
 * "AddIfDocumentSpecified" validation rulesets. It then stores the record through DataProxy and
 * adds it to the patient's Benefits list. RemoveBenefit runs only the "Remove" ruleset, so the
 * cancel date, cancel doctor and cancel reason must be set before it is called. Every property
 * setter clears Saved, and the Patient is loaded on first use from _patientId.
 */
using System;
using System.Collections.Generic;
using GALBERIX.ValidationErrors;
using GALBERIX.DorroDex.Entities.Directories;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Person;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Prescriptions;
using GALBERIX.DorroDex.Entities.Person.Patients;
using GALBERIX.DorroDex.Entities.Mapping;

namespace GALBERIX.DorroDex.Entities.Benefit
{
    // ЛКИ-8474
    [DataContract]
    [TableMap("[dbo].[Льготы]")]
    [Cacheable(60)]
    public class Benefit : Directory<Benefit>
    {
        /// <summary>
        /// Cached patient behind the Patient property. It is filled by the setter or loaded on
        /// first read, and the setter keeps _patientId in step with it.
        /// </summary>
        private Patient _patient;
        /// <summary>
        /// Stays null until AddBenefit stores the id returned by DataProxy.AddBenefit. Identifier
        /// and Id expose this same value.
        /// </summary>
        [DataMember]
        [FieldMap("id")]
        private Guid? _id;
        [DataMember]
        [FieldMap("Пациенты ID")]
        private Guid _patientId;
        [DataMember]
        [FieldMap("Дата установки льготы")]
        private DateTime _setupDate;
        [DataMember]
        [FieldMap("Дата снятия льготы")]
        private DateTime? _cancelDate;
        [DataMember]
        [FieldMap("Виды льгот ID")]
        private Guid _benefitCategoryId;
        // ЛКИ-8591
        [JoinWith("BenefitCategoryId", "Code")]
        public string _benefitCategoryCode;
        [DataMember]
        [FieldMap("Диагнозы ID")]
        private Guid _diseaseId;
        /// <summary>
        /// JoinWith ties these to the Code and Name reached through DiseaseId. This class never
        /// assigns them, and DiseaseCode and DiseaseName only read them.
        /// </summary>
        [JoinWith("DiseaseId", "Code")]
        public string _diseaseCode;
        [JoinWith("DiseaseId", "Name")]
        public string _diseaseName;
        [DataMember]
        [FieldMap("Врач установивший льготу ID")]
        private Guid? _setupDoctorId;
        [DataMember]
        [FieldMap("Врач снявший льготу ID")]
        private Guid? _cancelDoctorId;
        /// <summary>
        /// When this equals ConstRefs BenefitDocumentTypeNotSet, the benefit has no document, and
        /// AddBenefit clears the number and series instead of requiring them.
        /// </summary>
        [DataMember]
        [FieldMap("Вид документов на льготу ID")]
        private Guid _documentTypeId;
        [DataMember]
        [FieldMap("Причина снятия с учёта ID")]
        private Guid? _cancelReasonId;
        [DataMember]
        [FieldMap("Номер документа")]
        private String _documentNumber;
        [DataMember]
        [FieldMap("Серия документа")]
        private String _documentSeries;
        [DataMember]
        [FieldMap("Дата_выдачи_документа")]
        private DateTime? _issueDate;
        [DataMember]
        [FieldMap("Кем_выдан_документ")]
        private String _issuer;

        /// <summary>
        /// Предоставляет доступ к свойству Id
        /// </summary>
        public override object Identifier
        {
            get { return _id; }
        }

        // ЛКИ-8591
        private List<global::GALBERIX.DorroDex.Entities.Prescriptions.Prescription> _prescriptions =
            new List<Prescriptions.Prescription>();
        /// <summary>
        /// A new Benefit starts active until the Active setter changes it.
        /// </summary>
        [DataMember]
        [FieldMap("Действует")]
        private Boolean _active = true;

        /// <summary>
        /// Конструктор
        /// </summary>
        public Benefit()
            : base(null)
        {
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="proxy">Прокси</param>
        public Benefit(IBenefitProxy proxy)
            : base(proxy)
        {

        }

        /// <summary>
        /// Stores only the patient id. The Patient object is loaded from it on the first read of
        /// Patient, and only when a DataProxy is present.
        /// </summary>
        public Benefit(Guid patient, IBenefitProxy proxy)
            : base(proxy)
        {
            this._patientId = patient;
        }

        /// <summary>
        /// Assigns through the Patient setter so that _patientId follows the object. A null patient
        /// is rejected at once.
        /// </summary>
        public Benefit(Patient patient, IBenefitProxy proxy)
            : base(proxy)
        {
            if (patient != null)
            {
                this.Patient = patient;
            }
            else
            {
                throw new ArgumentNullException("Нет ссылки на экземпляр Person");
            }
        }

        /// <summary>
        /// Queries by _id and requires exactly one match. Both zero and several matches throw a
        /// plain Exception.
        /// </summary>
        public static Benefit Load(IBenefitProxy proxy, Guid id)
        {
            ICondition condition = new Condition("_id", Comparison.Equal, id);
            List<Benefit> benefits = Get(proxy, condition);
            if (benefits.Count != 1)
            {
                throw new Exception("Льгота не найдена или найдено более одной льготы");
            }
            return benefits[0];
        }

        // Добавить в базу данных.
        public void AddBenefit()
        {
            // База и основные поля
            if (Patient != null)
            {
                // Guards against a second AddBenefit on the same object, because a successful add
                // appends this object to the same list. The Patient read just above may have
                // lazily loaded _patient, so it is non-null here.
                if (_patient.Benefits.Contains(this))
                {
                    throw new GALBERIX.ValidationErrors.ProgramLogicException("Льгота уже добавлена пациенту, хотя этого быть не должно");
                }
                // ЛКИ-8591
                if (_benefitCategoryId != Guid.Empty)
                {
                    // The category is read only to pick which right to check. When no category is
                    // set, the right checks are skipped, and the empty id is reported later by the
                    // "Add" checks.
                    BenefitCategory benefitCategory =
                        BenefitCategory.Get(DataProxy,
                                            new Condition("_id", Comparison.Equal,
                                                          _benefitCategoryId))[0];

                    // The federal right is needed only for an out-of-town patient with a category
                    // whose type, compared in lower case, is "федеральная". For example, an
                    // out-of-town patient with any other category type falls to the else branch
                    // and needs ActionCode.AddBenefit.
                    if (_patient.FromAnotherTown && benefitCategory.CategoryType.ToLower() == "федеральная")
                    {
                        if (!User.Instance.Actions.Contains(ActionCode.AddFedBenefitToAnotherTownPatient))
                        {
                            throw new GALBERIX.ValidationErrors.BusinessLogicException(
                                "Недостаточно прав для добавления льготы иногороднему пациенту");
                        }
                    }
                    else
                    {
                        if (!User.Instance.Actions.Contains(ActionCode.AddBenefit))
                        {
                            throw new GALBERIX.ValidationErrors.BusinessLogicException("Недостаточно прав для добавления льготы");
                        }
                    }
                }
            }
            // Проверки из ИО
            ValidationResults validationResults = new ValidationResults();
            // The default ruleset includes the NotEmptyGuidValidator on PatientId. Its failures
            // throw ProgramLogicException here, before the user-input checks below are even
            // gathered.
            validationResults.AddAllResults(Validation.Validate(this));
            if (!validationResults.IsValid)
            {
                throw new ProgramLogicException(validationResults);
            }
            // Доп. Проверки
            validationResults = Validation.Validate(this, "Add");
            // ЛКИ-8591
            if (_setupDoctorId == null || _setupDoctorId == Guid.Empty)
            {
                // The missing-field checks below add to the results of the "Add" ruleset, which
                // checks that SetupDate is not after today. This way a single
                // BusinessLogicException lists every problem at once.
                validationResults.AddResult(new ValidationResult("Не задан врач", null, null, null, null));
            }
            if (_benefitCategoryId == Guid.Empty)
            {
                validationResults.AddResult(new ValidationResult("Не задана льготная категория", null, null, null, null));
            }
            if (_diseaseId == Guid.Empty)
            {
                validationResults.AddResult((new ValidationResult("Не задан диагноз", null, null, null, null)));
            }
            if (_documentTypeId == Guid.Empty)
            {
                validationResults.AddResult((new ValidationResult("Не задан вид документа", null, null, null, null)));
            }
            else
            {
                // A real document type needs both number and series. Only when both are non-empty
                // are the 50-character length validators of "AddIfDocumentSpecified" run.
                if (this._documentTypeId != ConstRefs.ConstDirectory.Inst.BenefitDocumentTypeNotSet)
                {
                    if (String.IsNullOrEmpty(_documentNumber) || String.IsNullOrEmpty(_documentSeries))
                    {
                        validationResults.AddResult(
                            (new ValidationResult("Не заданы серия и номер документа на льготу",
                                                  null, null, null, null)));
                    }
                    else
                    {
                        validationResults.AddAllResults(Validation.Validate(this, "AddIfDocumentSpecified"));
                    }
                }
                else
                {
                    // For the "not set" document type, any typed-in number and series are blanked
                    // so that they are not saved with the benefit.
                    _documentNumber = String.Empty;
                    _documentSeries = String.Empty;
                }
            }
            if (!validationResults.IsValid)
            {
                throw new BusinessLogicException(validationResults);
            }
            // Добавление
            this._id = this.DataProxy.AddBenefit(this, User.Instance.UserId);
            if (_patient != null)
            {
                _patient.Benefits.Add(this);
            }
        }
        /// <summary>
        /// Удалить льготу
        /// </summary>
        public void RemoveBenefit()
        {
            // The "Remove" ruleset requires CancelDate to be non-null and not after today, and
            // requires CancelDoctorId and CancelReasonId to be non-null. Only the proxy call
            // follows, and this object and the patient's Benefits list are left as they are.
            ValidationResults validationResults = new ValidationResults();
            validationResults.AddAllResults(Validation.Validate(this, "Remove"));
            if (!validationResults.IsValid)
            {
                throw new BusinessLogicException(validationResults);
            }
            this.DataProxy.RemoveBenefit(this, User.Instance.UserId);
        }

        /// <summary>
        /// Рецепты, по которым пользуются льготой
        /// </summary>
        // ЛКИ-8591
        public List<Prescription> Prescriptions
        {
            // Returns the live list, so callers add prescriptions to it directly. Doing so does
            // not touch Saved.
            get { return this._prescriptions; }
        }

        /// <summary>
        /// Пациент
        /// </summary>
        public Patient Patient
        {
            get
            {
                // The patient is loaded only once and only when a proxy exists. Without one, a
                // benefit built from an id alone returns null. The loaded patient is given this
                // benefit's DataProxy.
                if (_patient == null && DataProxy != null)
                {
                    _patient = Patient.Load(DataProxy, _patientId);
                    if (_patient != null)
                    {
                        _patient.DataProxy = this.DataProxy;
                    }
                }
                return _patient;
            }
            set
            {
                _patient = value;
                // Setting null resets the id to Guid.Empty. A non-null patient must already have
                // an Id, since reading .Value on an empty Guid? throws InvalidOperationException.
                _patientId = (value == null) ? Guid.Empty : _patient.Id.Value;
            }
        }

        // ИСКА-15
        public string PatientFIO
        {
            // These pass-through properties go through the Patient getter, so reading them may
            // trigger the lazy load and depends on a patient being resolvable.
            get { return Patient.PersonFio; }
        }

        // ИСКА-15
        public DateTime PatientBirth
        {
            get
            {
                // A missing birth date is returned as default(DateTime), that is 01.01.0001,
                // rather than as null.
                DateTime? date = Patient.PersonBirthDate;
                return date == null
                   ? new DateTime()
                   : Patient.PersonBirthDate.Value;
            }
        }

        // ИСКА-15
        public string PatientSnils
        {
            get { return Patient.PersonSnils; }
        }

        // ИСКА-15
        public string PatientPolicyNumber
        {
            get { return Patient.PolicyNumber; }
        }

        public Guid? Id
        {
            get { return _id; }
        }

        /// <summary>
        /// Part of the default ruleset, which AddBenefit checks first. A benefit built without a
        /// patient fails here, because PatientId is then Guid.Empty.
        /// </summary>
        [NotEmptyGuidValidator(MessageTemplate = "У льготы не установлен пациент")]
        public Guid PatientId
        {
            get { return _patientId; }
        }

        [Field("Дата постановки на учет")]
        [DateTimeBelowEqualsTodayValidator(MessageTemplate = "Дата постановки на учет больше сегодняшней", Ruleset = "Add")]
        public DateTime SetupDate
        {
            get { return _setupDate; }
            // Every setter marks the entity unsaved on any assignment, even when the value is the
            // same.
            set
            {
                _setupDate = value;
                this.Saved = false;
            }
        }

        [Field("Дата снятия с учета")]
        [NotNullValidator(MessageTemplate = "Не задана дата снятия с учета", Ruleset = "Remove")]
        [DateTimeBelowEqualsTodayValidator(MessageTemplate = "Дата снятия с учета больше сегодняшней", Ruleset = "Remove")]
        public DateTime? CancelDate
        {
            get { return _cancelDate; }
            set
            {
                _cancelDate = value;
                this.Saved = false;
            }
        }

        [Association(typeof(BenefitCategory),"Id")]
        public Guid BenefitCategoryId
        {
            get { return _benefitCategoryId; }
            set
            {
                _benefitCategoryId = value;
                this.Saved = false;
            }
        }

        // ЛКИ-8591
        public string BenefitCategoryCode
        {
            get { return _benefitCategoryCode; }
        }

        [Association(typeof(Disease),"Id")]
        public Guid DiseaseId
        {
            get { return _diseaseId; }
            set
            {
                // Unlike the other setters, this one clears Saved only when the value actually
                // changes.
                if (_diseaseId != value)
                {
                    _diseaseId = value;
                    this.Saved = false;
                }
            }
        }

        public string DiseaseCode
        {
            get { return _diseaseCode; }
        }
        public string DiseaseName
        {
            get { return _diseaseName; }
        }

        /// <summary>
        /// Not validated in any ruleset. AddBenefit itself rejects null or Guid.Empty here.
        /// </summary>
        public Guid? SetupDoctorId
        {
            get { return _setupDoctorId; }
            set 
            { 
                _setupDoctorId = value;
                this.Saved = false;
            }
        }

        [NotNullValidator(MessageTemplate = "Не задан врач, снявший с учета", Ruleset = "Remove")]
        public Guid? CancelDoctorId
        {
            get { return _cancelDoctorId; }
            set 
            { 
                _cancelDoctorId = value;
                this.Saved = false;
            }
        }

        public Guid DocumentTypeId
        {
            get { return _documentTypeId; }
            set
            {
                _documentTypeId = value;
                this.Saved = false;
            }
        }

        [NotNullValidator(MessageTemplate = "Не задана причина снятия с учета", Ruleset = "Remove")]
        public Guid? CancelReasonId
        {
            get { return _cancelReasonId; }
            set 
            { 
                _cancelReasonId = value;
                this.Saved = false;
            }
        }

        /// <summary>
        /// Not checked by AddBenefit or RemoveBenefit. Only this setter changes it.
        /// </summary>
        public Boolean Active
        {
            get { return this._active; }
            set 
            { 
                this._active = value;
                this.Saved = false;
            }
        }

        [Field("Номер")]
        [StringLengthValidator(50, MessageTemplate = "Номер документа должен содержать не более 50 символов", Ruleset = "AddIfDocumentSpecified")]
        public string DocumentNumber
        {
            get { return _documentNumber; }
            set 
            { 
                _documentNumber = value;
                this.Saved = false;
            }
        }

        [Field("Серия")]
        [StringLengthValidator(50, MessageTemplate = "Серия документа должна содержать не более 8 символов", Ruleset = "AddIfDocumentSpecified")]
        public string DocumentSeries
        {
            get { return _documentSeries; }
            set 
            { 
                _documentSeries = value;
                this.Saved = false;
            }
        }

        [Field("Дата выдачи документа")]
        public DateTime? IssueDate
        {
            get { return _issueDate; }
            set 
            { 
                _issueDate = value;
                this.Saved = false;
            }
        }

        [Field("Кем выдан документ")]
        public string Issuer
        {
            get { return _issuer; }
            set 
            { 
                _issuer = value;
                this.Saved = false;
            }
        }
    }
}
