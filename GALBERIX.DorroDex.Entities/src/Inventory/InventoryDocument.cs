/*
 * Represents an inventory document: a mapped record with a warehouse division, organization,
 * number, date, budget and two transaction flags, plus its list of counted positions. Most
 * property setters clear the inherited Saved flag, and Save sets it again after validating in two
 * passes and handing the document and its positions to the data proxy. The InventoryPositions
 * getter can fill the list through the same proxy and add drug, producer and expiry data to each
 * position from the matching invoice items. Delete first requires a stored identifier, then checks
 * the current user's rights against the user's organization type before the proxy removes the
 * document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Mapping;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Warehouse;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.ValidationErrors;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.Drug.Directory;

namespace GALBERIX.DorroDex.Entities.Inventory
{
    [TableMap("[gtbenefit].[Инвентаризация]")]
    [Cacheable(60)]
    [DataContract]
    public class InventoryDocument: Directory<InventoryDocument>
    {
        [FieldMap("Отдел_склада_ID")]
        [DataMember]
        private int? _warehouseDivisionId;
        [FieldMap("Организация_ID")]
        [DataMember]
        private Guid? _organizationId;
        [DataMember]
        [FieldMap("id")]
        private int? _id;
        [FieldMap("Номер_документа")]
        [DataMember]
        private string _docNumber;
        [DataMember]
        [FieldMap("Дата_создания")]
        private DateTime _docDate = DateTime.Today;
        [FieldMap("Бюджет")]
        [DataMember]
        private byte _budget;
        [FieldMap("Излишки_введены")]
        [DataMember]
        private bool _surplusTransacted;
        [FieldMap("Недостача_введена")]
        [DataMember]
        private bool _deficitTransacted;
        /// <summary>
        /// Starts as an empty list, not null; the lazy load in InventoryPositions runs only while
        /// this field is null, for example after the setter was given null.
        /// </summary>
        private List<InventoryPosition> _inventoryPositions = new List<InventoryPosition>();

        /// <summary>
        /// Null until Save stores a new document and copies back the identifier the proxy returned.
        /// </summary>
        public override object Identifier
        {
            get { return _id; }
        }
        
        public InventoryDocument(IBenefitProxy proxy) : base(proxy)
        {}

        public InventoryDocument()
            : base(null)
        {}

        public int? WarehouseDivisionId
        {
            get
            {
                return _warehouseDivisionId;
            }
            set
            {
                // Only a real change marks the document unsaved. DocNumber, DocDate, Budget and
                // the two flags clear Saved on every assignment; OrganizationId and Id never touch
                // it.
                if (_warehouseDivisionId != value)
                {
                    _warehouseDivisionId = value;
                    Saved = false;
                }
            }
        }

        [NotNullValidator(MessageTemplate="Не задана организация")]
        public Guid? OrganizationId
        {
            get
            {
                return _organizationId;
            }
            set
            {
                _organizationId = value;
            }
        }

        public int? Id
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

        public string DocNumber
        {
            get
            {
                return _docNumber;
            }
            set
            {
                _docNumber = value;
                Saved = false;
            }
        }

        [DateTimeBelowEqualsTodayValidator(Ruleset="User", MessageTemplate="Дата инвентаризации больше сегодняшней")]
        public DateTime DocDate
        {
            get
            {
                return _docDate;
            }
            set
            {
                _docDate = value;
                Saved = false;
            }
        }

        /// <summary>
        /// The range is 1 to 2 inclusive in the User ruleset. The field starts at 0, so Save throws
        /// BusinessLogicException until one of those two values is assigned.
        /// </summary>
        [RangeValidator(typeof(byte), "1", RangeBoundaryType.Inclusive, "2", RangeBoundaryType.Inclusive, Ruleset="User", MessageTemplate="Не задан бюджет")]
        public byte Budget
        {
            get
            {
                return _budget;
            }
            set
            {
                _budget = value;
                Saved = false;
            }
        }

        public bool SurplusTransacted
        {
            get
            {
                return _surplusTransacted;
            }
            set
            {
                _surplusTransacted = value;
                Saved = false;
            }
        }

        public bool DeficitTransacted
        {
            get
            {
                return _deficitTransacted;
            }
            set
            {
                _deficitTransacted = value;
                Saved = false;
            }
        }

        public List<InventoryPosition> InventoryPositions
        {
            get
            {
                // Loads only when the list is null, a proxy is attached and the document has an
                // identifier; otherwise the current list is returned as it is.
                if (_inventoryPositions == null && DataProxy != null && _id.HasValue)
                {
                    // Positions are selected where the mapped field _inventoryId equals this
                    // document's Id.
                    _inventoryPositions = Directory<InventoryPosition>.Get(DataProxy,
                        new Condition("_inventoryId", Comparison.Equal, this.Id));

                    if (_inventoryPositions.Count > 0)
                    {
                        // Collects every position's invoice position id so that all matching
                        // invoice items come back in one In query; the producer is still read with
                        // one DrugDirectory query per position.
                        List<int> invoicePositionIds = new List<int>();
                        _inventoryPositions.ForEach(inventoryPos => invoicePositionIds.Add(inventoryPos.InvoicePositionId));
                        List<InvoiceCWDrugItem> invoicePositions = Directory<InvoiceCWDrugItem>.Get(DataProxy,
                            new Condition("_invoicePositionId", Comparison.In, invoicePositionIds));
                        foreach (InventoryPosition inventoryPosition in _inventoryPositions)
                        {
                            // Pairs each position with the first fetched invoice item that has the
                            // same InvoicePositionId.
                            InvoiceCWDrugItem corrInvPos = invoicePositions.Find(
                                pos => pos.InvoicePositionId == inventoryPosition.InvoicePositionId);
                            inventoryPosition.DrugId = corrInvPos.DrugId;
                            // Requires the invoice item's DrugId to be set and at least one drug
                            // directory row with that _id; the producer comes from the first such
                            // row.
                            inventoryPosition.ProducerId = Directory<DrugDirectory>.Get(DataProxy,
                                new Condition("_id", Comparison.Equal, corrInvPos.DrugId.Value))[0].ProducerId;
                            inventoryPosition.ExpirationDate = corrInvPos.ExpirationDate;
                        }
                    }
                }

                return _inventoryPositions;
            }
            set
            {
                _inventoryPositions = value;
            }
        }

        /// <summary>
        /// Nothing is cached here: every read runs a new query through DataProxy with no condition.
        /// </summary>
        public List<WarehouseDivision> WarehouseDivisions
        {
            get
            {
                return Directory<WarehouseDivision>.Get(DataProxy, null);
            }
        }
        
        public void Save()
        {
            // The default ruleset is checked first and includes the NotNullValidator on
            // OrganizationId. A failure there throws ProgramLogicException, and the User ruleset
            // is never reached.
            ValidationResults validationResults = Validation.Validate(this);

            if (!validationResults.IsValid)
            {
                throw new ProgramLogicException(validationResults);
            }

            // The User-ruleset checks on DocDate and Budget raise BusinessLogicException instead.
            validationResults = Validation.Validate(this, "User");

            if (!validationResults.IsValid)
            {
                throw new BusinessLogicException(validationResults);
            }

            // A document without an identifier is new. The proxy returns the stored copy, and its
            // identifier and number are copied back so that later saves take the update branch.
            // Passing the field, not the property, never triggers the lazy load.
            if (!_id.HasValue)
            {
                // Добавляем новый документ
                InventoryDocument savedInventoryDoc = DataProxy.SaveInventory(this, _inventoryPositions, User.Instance.UserId);
                _id = savedInventoryDoc._id;
                _docNumber = savedInventoryDoc._docNumber;
            }
            else
            {
                // Обновляем уже существующий документ
                DataProxy.SaveInventory(this, _inventoryPositions, User.Instance.UserId);
            }
            Saved = true;
        }
        
        public void Delete()
        {
            //Проверяем не пытаемся ли мы удалить несохраненный документ
            ValidationResults validationResults = new ValidationResults();

            // A document without an identifier is refused before any rights check.
            if (!_id.HasValue)
            {
                ValidationResult validationResult = new ValidationResult(
                    "Нельзя удалять несохраненный документ", this, null, null, null);
                validationResults.AddResult(validationResult);
            }
            if (!validationResults.IsValid)
            {
                throw new BusinessLogicException(validationResults);
            }

            //Проверяем может ли пользователь удалить документ
            validationResults = new ValidationResults();

            // Without DeleteDocuments the request is refused at once; otherwise the rule depends
            // on the organization type. Example: a warehouse user with DeleteDocuments but without
            // EditDocumentsInAllWarehouseDivisions, whose division list is {3, 5}, is refused for
            // a document in division 7 and allowed for one in division 5.
            if (!User.Instance.Actions.Contains(ActionCode.DeleteDocuments))
            {
                ValidationResult validationResult = new ValidationResult(
                    "Недостаточно прав для удаления документа", this, null, null, null);
                validationResults.AddResult(validationResult);
            }
            else if (User.Instance.OrganizationTypeId == OrganizationType.Warehouse)
            {
                if (!User.Instance.Actions.Contains(ActionCode.EditDocumentsInAllWarehouseDivisions) &&
                    !User.Instance.WarehouseDivisionList.Contains(WarehouseDivisionId.Value))
                {
                    ValidationResult validationResult = new ValidationResult(
                        "Нельзя отменять документ, созданный другим отделом", this, null, null, null);
                    validationResults.AddResult(validationResult);
                }
            }
            else if (User.Instance.OrganizationTypeId == OrganizationType.Pharmacy)
            {
                // Pharmacy users may delete only documents whose organization equals their own.
                if (User.Instance.OrganizationId != _organizationId)
                {
                    ValidationResult validationResult = new ValidationResult(
                        "Нельзя отменять документ, созданный другой организацией", this, null, null, null);
                    validationResults.AddResult(validationResult);
                }
            }
            else if (!User.Instance.Actions.Contains(ActionCode.ManageAllOrganizations))
            {
                // Any other organization type needs ManageAllOrganizations.
                ValidationResult validationResult = new ValidationResult(
                    "Недостаточно прав для удаления документа", this, null, null, null);
                validationResults.AddResult(validationResult);
            }
            if (!validationResults.IsValid)
            {
                throw new BusinessLogicException(validationResults);
            }

            // Reached only when both checks added no errors; the current user's id goes along with
            // the document.
            DataProxy.DeleteInventory(this, User.Instance.UserId);
        }
    }
}
