/*
 * Represents one drug group row from the [gtbenefit].[VW_DrugGroup] view. A group has a name, an
 * MNN, packing and dosage, with its dosage form, measure unit, funding budget and flags. Loading
 * fills the private fields through FieldMap, and the public setters change them and mark the
 * object unsaved by clearing Saved. Save checks the required values and then writes through
 * DataProxy with the current user's id. For a new group it keeps the id the proxy returns, which
 * also becomes the Identifier.
 */
using System;
using System.Runtime.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Documents;
using GALBERIX.DorroDex.Entities.Mapping;
using GALBERIX.DorroDex.Entities.Prescriptions;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using GALBERIX.ValidationErrors;

namespace GALBERIX.DorroDex.Entities.Orders
{
    [TableMap("[gtbenefit].[VW_DrugGroup]"), DataContract, Cacheable(3600)]
    public class DrugGroup : Directory<DrugGroup>
    {
        public DrugGroup(IBenefitProxy proxy)
            : base(proxy)
        { }

        public DrugGroup()
        { }

        /// <summary>
        /// Returns the nullable _id, so a group not yet saved has a null Identifier.
        /// </summary>
        public override object Identifier
        {
            get
            {
                return _id;
            }
        }

        [FieldMap("id"), DataMember]
        private int? _id;
        public Int32? Id
        {
            get { return _id; }

            set
            {
                _id = value;
            }
        }

        [FieldMap("Budget"), DataMember]
        private Budget _budget;
        public Budget Budget
        {
            get { return _budget; }

            set
            {
                _budget = value;
                // Clears Saved on every assignment, even when the new value equals the old one;
                // the other setters except Name behave the same way.
                Saved = false;
            }
        }

        /// <summary>
        /// Casts between byte and Budget with no range check: any byte is stored, and one that
        /// matches no Budget member shows as "Не задан" in BudgetStr.
        /// </summary>
        public byte ByteBudget
        {
            get
            {
                return (byte)_budget;
            }
            set
            {
                _budget = (Budget)value;
                Saved = false;
            }
        }

        [Field("Источник финансирования")]
        public string BudgetStr
        {
            get 
            {
                // Regional, Federal and All each get their own text; every other value falls to
                // the default text.
                switch (_budget)
                {
                    case Budget.Regional:
                    {
                        return "Региональный бюждет";
                    }
                    case Budget.Federal:
                    {
                        return "Федеральный бюджет";
                    }
                    case Budget.All:
                    {
                        return "Оба списка";
                    }
                    default:
                    {
                        return "Не задан";
                    }
                }
            }
        }

        [FieldMap("GroupName"), DataMember]
        private string _name;
        [Field("МНН, фасовка, дозировка")]
        public string Name
        {
            get { return _name; }

            set
            {
                // Only Name compares before assigning, so setting the same name leaves Saved as it
                // was.
                if (_name != value)
                {
                    _name = value;
                    Saved = false;
                }
            }
        }

        [FieldMap("MnnId"), DataMember]
        private int? _mnnId;
        /// <summary>
        /// These validator attributes belong to the "Remove" rule set. Save does not run them; it
        /// repeats these checks itself.
        /// </summary>
        [NotNullValidator(MessageTemplate = "Не задано МНН", Ruleset = "Remove")]
        public Int32? MnnId
        {
            get { return _mnnId; }

            set
            {
                _mnnId = value;
                Saved = false;
            }
        }

        [FieldMap("MNN"), DataMember]
        private string _mnn;
        /// <summary>
        /// MNN, DosageFormName and MeasureUnit are read-only texts filled on load, so changing
        /// MnnId, DosageFormID or MeasureUnitId does not update them.
        /// </summary>
        public string MNN
        {
            get { return _mnn; }
        }

        [FieldMap("Dosage"), DataMember]
        private string _dosage;
        [NotNullValidator(MessageTemplate = "Не задана дозировка", Ruleset = "Remove")]
        public string Dosage
        {
            get { return _dosage; }

            set
            {
                _dosage = value;
                Saved = false;
            }
        }

        [FieldMap("Packing"), DataMember]
        private int? _packing;
        [NotNullValidator(MessageTemplate = "Не задана фасовка", Ruleset = "Remove")]
        public Int32? Packing
        {
            get { return _packing; }

            set
            {
                _packing = value;
                Saved = false;
            }
        }

        [FieldMap("DosageFormID"), DataMember]
        private int? _dosageFormID;
        [NotNullValidator(MessageTemplate = "Не задана лек. форма", Ruleset = "Remove")]
        public Int32? DosageFormID
        {
            get { return _dosageFormID; }

            set
            {
                _dosageFormID = value;
                Saved = false;
            }
        }

        [FieldMap("DosageFormName"), DataMember]
        private string _dosageFormName;
        public string DosageFormName
        {
            get
            {
                return _dosageFormName;
            }
        }

        [FieldMap("isEssential"), DataMember]
        private bool _isEssential;
        [Field("ЖВНЛС")]
        public Boolean IsEssential
        {
            get { return _isEssential; }

            set
            {
                _isEssential = value;
                Saved = false;
            }
        }

        [FieldMap("Deleted"), DataMember]
        private bool _deleted;
        public Boolean Deleted
        {
            get
            {
                return _deleted;
            }
            set
            {
                _deleted = value;
                Saved = false;
            }
        }

        [FieldMap("MeasureUnitId"), DataMember]
        private int? _measureUnitId;
        [NotNullValidator(MessageTemplate = "Не задано наименование упаковки", Ruleset = "Remove")]
        public Int32? MeasureUnitId
        {
            get { return _measureUnitId; }

            set
            {
                _measureUnitId = value;
                Saved = false;
            }
        }

        [FieldMap("MeasureUnit"), DataMember]
        private String _measureUnit;
        [Field("Ед. измерения")]
        public string MeasureUnit
        {
            get { return _measureUnit; }
        }

        /// <summary>
        /// Gives "реестр" when IsEssential is true and "нет" otherwise.
        /// </summary>
        public string Register
        {
            get
            {
                if (!_isEssential)
                {
                    return "нет";
                }
                else
                {
                    return "реестр";
                }
            }
        }

        /// <summary>
        /// Writes the group through DataProxy using the id of User.Instance. In service mode the
        /// calling thread must have registered first, or User.Instance is null.
        /// </summary>
        public void Save()
        {
            // A group marked deleted that was never stored has nothing to write, so Save returns
            // without validating.
            if(_deleted && !_id.HasValue)
            { 
                return; 
            }

            var validationResults = new ValidationResults();
            // Name is required in every case; the checks below apply only to a group with no id.
            if (string.IsNullOrEmpty(Name))
            {
                var validResult = new ValidationResult("Не задано наименование", this, null, null, null);
                validationResults.AddResult(validResult);
            }

            // For a new group each missing value adds its own result, so one call reports all gaps
            // together. For example, a new group with only Name and Dosage set gets four results:
            // dosage form, packing name, MNN and packing.
            if (!_id.HasValue)
            {
                if (!_dosageFormID.HasValue)
                {
                    var validResult = new ValidationResult("Не задана лек.форма", this, null, null, null);
                    validationResults.AddResult(validResult);
                }

                if (string.IsNullOrEmpty(_dosage))
                {
                    var validResult = new ValidationResult("Не задана дозировка", this, null, null, null);
                    validationResults.AddResult(validResult);
                }

                if (!_measureUnitId.HasValue)
                {
                    var validResult = new ValidationResult("Не задано наименование упаковки", this, null, null, null);
                    validationResults.AddResult(validResult);
                }

                if (!_mnnId.HasValue)
                {
                    var validResult = new ValidationResult("Не задано МНН", this, null, null, null);
                    validationResults.AddResult(validResult);
                }

                if (!_packing.HasValue)
                {
                    var validResult = new ValidationResult("Не задана фасовка", this, null, null, null);
                    validationResults.AddResult(validResult);
                }
            }

            // When any check failed, nothing reaches the proxy; the caller gets a
            // BusinessLogicException carrying all the collected results.
            if (!validationResults.IsValid)
            {
                throw new BusinessLogicException(validationResults);
            }

            // A new group takes the id the proxy returns, which makes Identifier non-null and
            // sends later calls to the update branch; for an existing group the returned value is
            // ignored.
            if (!_id.HasValue)
            {
                _id = DataProxy.SaveDrugGroup(this, User.Instance.UserId);
            }
            else
            {
                DataProxy.SaveDrugGroup(this, User.Instance.UserId);
            }
        }
    }
}
