/*
 * Organization record stored in the table named in TableMap, with its legal and postal addresses
 * kept as separate Address records. Every setter marks the object unsaved. Once an id exists, the
 * two address getters load their address from the service on first read. Save runs the
 * default-ruleset attribute validators and then ValidateUserInput through the "User" ruleset,
 * which HasSelfValidation lets the Enterprise Library validator call. It throws
 * BusinessLogicException if any rule failed, and only then hands the object to
 * DataProxy.SaveOrganization, taking the returned id on a first save.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;
using GALBERIX.ValidationErrors;

namespace GALBERIX.DorroDex.Entities.Organizations
{
    [DataContract, TableMap("dbo.Организации"), HasSelfValidation, CacheableDirectory(1200)]
    public class Organization : Directory<Organization>
    {
        [DataMember, FieldMap("Id", true, true)]
        private Guid? _id;
        [DataMember, FieldMap("Наименование")]
        private string _fullName;
        [DataMember, FieldMap("Код")]
        private string _code;
        [DataMember, FieldMap("Телефон")]
        private string _phone;
        /// <summary>
        /// The address fields have no FieldMap. They are filled only by the lazy getters or by the
        /// setters.
        /// </summary>
        [DataMember]
        private Address _legalAddress;
        [DataMember]
        private Address _postalAddress;
        [DataMember, FieldMap("ИНН")]
        private string _inn;
        [DataMember, FieldMap("КПП")]
        private string _kpp;
        [DataMember, FieldMap("ОГРН")]
        private string _ogrn;
        [DataMember, FieldMap("Виды организаций ID")]
        private Guid _organizationType;
        [DataMember, FieldMap("Комментарий")]
        private string _comment;
        [DataMember, FieldMap("Удалена")]
        private bool _deleted;

        public Organization(IBenefitProxy proxy)
            : base(proxy)
        {
        }

        public Organization()
            : this ((IBenefitProxy)null)
        {
        }

        /// <summary>
        /// Null for an object built by the constructors until Save stores the value
        /// SaveOrganization returns.
        /// </summary>
        public Guid? Id { get { return _id; } }


        [StringLengthValidator(200, MessageTemplate = "Длина наименования организации не должна превышать 200 символов.")]
        public string FullName { get { return _fullName; } set { _fullName = value; Saved = false; } }

        [StringLengthValidator(5, MessageTemplate = "Длина кода организации не должна превышать 5 символов.")]
        public string Code { get { return _code; } set { _code = value; Saved = false; } }

        public string Phone { get { return _phone; } set { _phone = value; Saved = false; } }

        public Address LegalAddress
        {
            // With no id, or no matching row, this returns the current field, which may be null.
            // Only the address just read from the service is marked saved, so an edit made to it
            // since stays unsaved.
            get
            {
                // The fetch runs whenever the field is null, so assigning null and reading again
                // loads the stored legal address anew.
                if (_legalAddress == null && _id != null)
                {
                    // Both conditions must hold: the address belongs to this organization and has
                    // the legal type. If several come back, only the first is kept.
                    LogicalOperation logical = new LogicalOperation(LogicalOperationType.And);
                    logical.Conditions.Add(new Condition("_organizationId", Comparison.Equal, _id.Value));
                    logical.Conditions.Add(new Condition("_addressType", Comparison.Equal, AddressType.Legal));
                    List<Address> list = Address.Get(this.DataProxy,logical);
                    if (list.Count > 0)
                    {
                        _legalAddress = list[0];
                        _legalAddress.Saved = true;
                    }
                }
                return _legalAddress;
            }
            set
            {
                // Assigning null, or replacing a null address, always marks the organization unsaved.
                if (_legalAddress == null || value == null || (_legalAddress.Equals(value) && value.Saved == false) || !_legalAddress.Equals(value))
                    Saved = false;
                _legalAddress = value;
            }
        }

        public Address PostalAddress
        {
            get
            {
                // Same lazy load as LegalAddress with the postal type. A null field and an
                // existing id trigger the query, and the first match is marked saved.
                if (_postalAddress == null && _id != null)
                {
                    LogicalOperation logical = new LogicalOperation(LogicalOperationType.And);
                    logical.Conditions.Add(new Condition("_organizationId", Comparison.Equal, _id.Value));
                    logical.Conditions.Add(new Condition("_addressType", Comparison.Equal, AddressType.Postal));
                    List<Address> list = Address.Get(this.DataProxy,logical);
                    if (list.Count > 0)
                    {
                        _postalAddress = list[0];
                        _postalAddress.Saved = true;
                    }
                }
                return _postalAddress;
            }
            set
            {
                // The condition reduces to this: mark unsaved unless both addresses are non-null
                // and equal and the new one is marked saved. Assigning null always marks unsaved.
                if (_postalAddress == null || value == null || (_postalAddress.Equals(value) && value.Saved == false) || !_postalAddress.Equals(value))
                    Saved = false;
                _postalAddress = value;                
            }
        }

        public string Inn { get { return _inn; } set { _inn = value; Saved = false; } }

        public string Kpp { get { return _kpp; } set { _kpp = value; Saved = false; } }

        public string Ogrn { get { return _ogrn; } set { _ogrn = value; Saved = false; } }

        public Guid OrganizationType { get { return _organizationType; } set { _organizationType = value; Saved = false; } }

        public string Comment { get { return _comment; } set { _comment = value; Saved = false; } }

        public bool Deleted { get { return _deleted; } set { _deleted = value; Saved = false; } }


        public void Save()
        {
            // The default ruleset covers the length limits on FullName (200) and Code (5), and the
            // User ruleset runs ValidateUserInput. The results are merged so every failure is
            // reported in one exception. Nothing reaches the proxy if any rule fails.
            ValidationResults results = Validation.Validate(this);
            results.AddAllResults(Validation.Validate(this, "User"));
            if (!results.IsValid)
                throw new BusinessLogicException(results);
            // A new organization takes the id the service returns. For an existing one the return
            // value is ignored and the id stays.
            if (_id == null)
                _id = DataProxy.SaveOrganization(this, User.Instance.UserId);
            else
                DataProxy.SaveOrganization(this, User.Instance.UserId);

            // Only the organization's own flag is set here; the address objects keep their own
            // Saved values.
            Saved = true;
        }

        public override object Identifier
        {
            get { return _id; }
        }

        [SelfValidation(Ruleset = "User")]
        public void ValidateUserInput(ValidationResults results)
        {
            if (string.IsNullOrEmpty(_fullName))
                results.AddResult(new ValidationResult("Необходимо название организации.", this,
                    "_fullName", "", null));

            if (_organizationType == Guid.Empty)
                results.AddResult(new ValidationResult("Необходимо выбрать тип организации.", this,
                    "_organizationType", "", null));

            // Code is required only for a non-empty type other than Vendor. Vendor with an empty
            // code passes, and any other chosen type with an empty code fails. An empty type
            // yields only the type error above.
            if ((_organizationType != Guid.Empty) && _organizationType != Organizations.OrganizationType.Vendor && string.IsNullOrEmpty(_code))
                results.AddResult(new ValidationResult("Необходимо ввести код организации.", this,
                    "_code", "", null));

            // Null passes each length check and only text above the limit fails, so a
            // 500-character comment is accepted and 501 characters is not.
            if (Comment != null && Comment.Length > 500)
                results.AddResult(new ValidationResult("Комментарий не может быть длиннее 500 символов", this, "_comment", "", null));

            if (Kpp != null && Kpp.Length > 50)
                results.AddResult(new ValidationResult("Длина КПП организации не должна превышать 50 символов.", this,
                    "_kpp", "", null));
            if (Inn != null && Inn.Length > 50)
                results.AddResult(new ValidationResult("Длина ИНН организации не должна превышать 50 символов.", this,
                    "_inn", "", null));
            if (Ogrn != null && Ogrn.Length > 13)
                results.AddResult(new ValidationResult("Длина ОГРН организации не должна превышать 13 символов.", this,
                    "_ogrn", "", null));
            if (Phone != null && Phone.Length > 50)
                results.AddResult(new ValidationResult("Длина телефона не должна превышать 50 символов.", this,
                    "_phone", "", null));
        }
    }
}
