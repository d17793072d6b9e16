/*
 * Certificate record with a number, validity dates, declarant, registration certificate and
 * issuing organization, stored through the proxy's SaveCertificate. Save validates twice, with the
 * default ruleset and with the User ruleset, merges the results and does not write if any failed.
 * HasSelfValidation adds ValidateUserInput to the User ruleset. That method checks that the number
 * is present and unique in the database, that the dates are in order and that an issuing
 * organization is set. Every setter clears Saved, and Save sets it after a successful write.
 */
using System;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Mapping;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using GALBERIX.ValidationErrors;

namespace GALBERIX.DorroDex.Entities.Drug
{
    /// <summary>
    /// Сертификат
    /// </summary>
    [TableMap("[gtbenefit].[Сертификат]"), DataContract, HasSelfValidation()]
    public class Certificate : Directory<Certificate>
    {
        /// <summary>
        /// Unlike the identifier in the other directories, this id uses the one-argument FieldMap,
        /// so it must exist in results but is not flagged as the identifier.
        /// </summary>
        [DataMember]
        [FieldMap("id")]
        private int? _id;

        /// <summary>
        /// Идентификатор в базе
        /// </summary>
        [Field("id")]
        public int? Id
        {
            get { return _id; }
        }

        [FieldMap("Number"), DataMember]
        private string _number;

        /// <summary>
        /// Номер
        /// </summary>
        [Field("Number")]
        public string Number
        {
            get { return _number; }
            set
            {
                // Surrounding whitespace is removed, so ' AB 12 ' is stored as 'AB 12'; a null
                // value makes Trim throw NullReferenceException.
                _number = value.Trim();
                Saved = false;
            }
        }

        [FieldMap("StartDate"), DataMember]
        private DateTime? _startDate;

        /// <summary>
        /// Дата начала действия
        /// </summary>
        [Field("StartDate")]
        public DateTime? StartDate
        {
            get { return _startDate; }
            set
            {
                _startDate = value;
                Saved = false;
            }
        }

        [DataMember]
        [FieldMap("FinishDate")]
        private DateTime? _finishDate;

        /// <summary>
        /// Дата окончания действия
        /// </summary>
        [Field("FinishDate")]
        public DateTime? FinishDate
        {
            get { return _finishDate; }
            set
            {
                _finishDate = value;
                Saved = false;
            }
        }

        [FieldMap("Declarator_ID"), DataMember]
        private Guid? _declaratorId;

        /// <summary>
        /// Ид декларанта
        /// </summary>
        [Field("Declarator_ID")]
        public Guid? DeclaratorId
        {
            get { return _declaratorId; }
            set
            {
                _declaratorId = value;
                Saved = false;
            }
        }

        [DataMember]
        [FieldMap("RegistrationCertificate")]
        private string _registrationCertificate;

        /// <summary>
        /// Регистрационное удостоверение
        /// </summary>
        [Field("RegistrationCertificate")]
        public string RegistrationCertificate
        {
            get { return _registrationCertificate; }
            set
            {
                _registrationCertificate = value;
                Saved = false;
            }
        }

        [DataMember]
        [FieldMap("RegisterOrganization_ID")]
        private Guid? _registerOrganizationId;

        /// <summary>
        /// Ид организации, выдавшей сертификат
        /// </summary>
        [Field("RegisterOrganization_ID")]
        public Guid? RegisterOrganizationId
        {
            get { return _registerOrganizationId; }
            set
            {
                _registerOrganizationId = value;
                Saved = false;
            }
        }

        public override object Identifier
        {
            get { return _id; }
        }

        public Certificate(IBenefitProxy proxy)
            : base(proxy)
        {
        }

        public Certificate()
        {
        }

        public void Save()
        {
            // The default-ruleset pass covers validators declared without a ruleset; the second
            // pass adds the User rules, including ValidateUserInput.
            var validationResults = Validation.Validate<Certificate>(this);
            validationResults.AddAllResults(Validation.Validate<Certificate>(this, "User"));

            if (!validationResults.IsValid)
            {
                throw new BusinessLogicException(validationResults);
            }

            // A missing id means an insert, and the returned id is kept; otherwise the same call
            // updates the record and its return value is ignored.
            if (!_id.HasValue)
            {
                _id = DataProxy.SaveCertificate(this, User.Instance.UserId);
            }
            else
            {
                DataProxy.SaveCertificate(this, User.Instance.UserId);
            }

            Saved = true;
        }

        [SelfValidation(Ruleset = "User")]
        public void ValidateUserInput(ValidationResults results)
        {
            // Проверка номера
            if (String.IsNullOrEmpty(_number))
            {
                results.AddResult(new ValidationResult("Необходимо указать номер сертификата", this, "_number", "", null));
            }
            // Uniqueness is checked only for a non-empty number, by loading every certificate that
            // has the same number.
            if (!String.IsNullOrEmpty(_number))
            {
                var list = Directory<Certificate>.Get(
                    DataProxy, new Condition("_number", Comparison.Equal, _number));

                // && binds tighter than ||, so one match that is a different record, or two or
                // more matches, counts as a duplicate. For example, a new certificate (null id)
                // with one existing match fails, while certificate 5 whose only match is itself
                // passes.
                if (list.Count == 1 && list[0].Id != _id || list.Count > 1)
                {
                    results.AddResult(new ValidationResult("Номер сертификата не уникален", this, "_number", "", null));
                }
            }

            // Проверка даты
            if (_startDate.HasValue && _finishDate.HasValue)
            {
                // This check runs only when both dates are set, and equal dates are allowed.
                if (_startDate > _finishDate)
                {
                    results.AddResult(new ValidationResult("Дата начала действия не может быть больше даты окончания",
                                                            this, "_startDate", "", null));
                }
            }

            // Проверка орг регистрации
            if (!_registerOrganizationId.HasValue)
            {
                // Each failed rule adds its own result naming the field, so one save can return
                // several messages.
                results.AddResult(new ValidationResult("Необходимо указать орган регистрации", this, "_registerOrganizationId", "", null));
            }            
        }
    }
}
