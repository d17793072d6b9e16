/*
 * Write-off document for a pharmacy or a warehouse division: it holds header fields plus a list of
 * WarehouseDrugs positions and fills the save and delete hooks of the Document base. Header
 * setters clear Saved to mark the instance as changed. SaveValidation always applies the User
 * ruleset, then the Pharmacy or Warehouse ruleset chosen from the current user and the
 * organization of the first position. SaveDocument sends header and positions through
 * DataProxy.SaveWriteOff. DeleteValidation checks that the document is stored and that the current
 * user may cancel it, and DeleteDocument calls DataProxy.DeleteWriteOff. Throughout, the current
 * user comes from User.Instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Mapping;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using GALBERIX.DorroDex.Entities.Documents;
using GALBERIX.DorroDex.Entities.ConstRefs;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Drug;
using System.Security.Cryptography;
using GALBERIX.ValidationErrors;

namespace GALBERIX.DorroDex.Entities.Documents.WriteOff
{
    /// <summary>
    /// Определяет сущность, представляющую накладную на списание в аптеках или на складе СЗМ
    /// </summary>
    [DataContract]
    [TableMap("[gtbenefit].[WriteOff]")]
    public class WriteOffInvoice : Document
    {
        /// <summary>
        /// Создает новый экземпляр класса WriteOffInvoice
        /// </summary>
        /// <param name="proxy">Прокси к БД, который будет использован для работы над сущностью</param>
        public WriteOffInvoice(IBenefitProxy proxy)
            : base(proxy)
        {
        }

        /// <summary>
        /// Создает новый экземпляр класса WriteOffInvoice
        /// </summary>
        public WriteOffInvoice() : base(null) { }

        #region Геттеры, сеттеры

        [FieldMap("WarehouseDivision_ID")]
        [DataMember]
        private int? _warehouseDivisionId;
        /// <summary>
        /// The setter compares before writing, so assigning the same division leaves Saved
        /// untouched; the other setters clear Saved on every assignment.
        /// </summary>
        [NotNullValidator(MessageTemplate = "Не указан отдел склада", Ruleset = "Warehouse")]
        public int? WarehouseDivisionId
        {
            get { return _warehouseDivisionId; }
            set
            {
                if (this._warehouseDivisionId != value)
                {
                    _warehouseDivisionId = value;
                    Saved = false;
                }
            }
        }

        [FieldMap("WriteOffReason_ID")]
        [DataMember]
        private byte _writeOffReasonId;

        [FieldMap("WriteOffReasonComment")]
        [DataMember]
        private string _writeOffReasonComment = "";

        [NotNullValidator(MessageTemplate = "Не указана причина списания.", Ruleset = "Warehouse")]
        public byte WriteOffReasonId
        {
            get { return _writeOffReasonId; }
            set
            {
                _writeOffReasonId = value;
                // Any reason id other than 4 wipes the comment through its property. Setting the
                // comment first and then a reason other than 4 therefore loses the comment, so set
                // the reason before the comment.
                if (_writeOffReasonId != 4) WriteOffReasonComment = string.Empty;
                Saved = false;
            }
        }

        public string WriteOffReasonComment
        {
            get { return _writeOffReasonComment; }
            set
            {
                _writeOffReasonComment = value;
                Saved = false;
            }
        }

        [FieldMap("Инвентаризация_ID")]
        [DataMember]
        private int? _inventoryId;

        public int? InventoryId
        {
            get { return _inventoryId; }
            set
            {
                _inventoryId = value;
                Saved = false;
            }
        }

        [DataMember]
        [FieldMap("Organization_ID")]
        private Guid? _organizationId;

        /// <summary>
        /// Идентификатор организации.
        /// </summary>
        [NotNullValidator(MessageTemplate = "Не указана организация.", Ruleset = "Pharmacy")]
        [NotNullValidator(MessageTemplate = "Не указана организация.", Ruleset = "Warehouse")]
        public Guid? OrganizationID
        {
            get { return _organizationId; }
            set
            {
                _organizationId = value;
                Saved = false;
            }
        }

        /// <summary>
        /// Carries no FieldMap, unlike the header fields; the list reaches storage as a separate
        /// argument of SaveWriteOff.
        /// </summary>
        [DataMember]
        private List<WarehouseDrugs> _writeOffPositions = new List<WarehouseDrugs>();

        public List<WarehouseDrugs> WriteOffPositions
        {
            get { return _writeOffPositions; }
            // Replacing the list does not clear Saved, unlike the header setters.
            set
            {
                _writeOffPositions = value;
            }
        }

        #endregion

        /// <summary>
        /// These overrides hand the organization and warehouse division fields to the Document base
        /// through its overridable members.
        /// </summary>
        public override Guid? DocumentOrgId
        {
            get
            {
                return this._organizationId;
            }
        }

        public override int? DocumentWDId
        {
            get { return _warehouseDivisionId; }
        }

        #region Методы

        protected override void SaveDocument()
        {
            // A null _id means the document has never been stored, so the proxy call inserts it
            // and its return value becomes the new key.
            if (_id == null)
            {
                _id = DataProxy.SaveWriteOff(this, _writeOffPositions, User.Instance.UserId);
                // The new row is read back by its key, and only its _docNumber is copied into this
                // instance; other fields keep their local values.
                WriteOffInvoice writeOffInvoice = Directory<WriteOffInvoice>.GetSingle(this.DataProxy, new Condition("_id", Comparison.Equal, this._id)); _docNumber = writeOffInvoice._docNumber;
            }
            else
            {
                // An existing document goes through the same call; its return value is ignored and
                // _id stays as it was.
                DataProxy.SaveWriteOff(this, _writeOffPositions, User.Instance.UserId); return;
            }
        }

        protected override ValidationResults SaveValidation()
        {
            // The User ruleset is validated on every save; one of the two role-specific rulesets
            // is added below.
            ValidationResults actionResults = Validation.Validate<WriteOffInvoice>(this, "User");
            try
            {
                 // Only the first position decides the organization type. An empty position list,
                 // a position without OrganizationId, or an organization that is not found throws
                 // here and surfaces as a ProgramLogicException.
                 Organization org = Organization.Get(DataProxy, new Condition("_id", Comparison.Equal,
                    WriteOffPositions[0].OrganizationId.Value))[0];
                Guid type = org.OrganizationType;
                
                // Example: a warehouse user holding ManageAllOrganizations whose first position
                // belongs to a pharmacy gets the Pharmacy ruleset. The same user with a
                // warehouse-owned first position gets Warehouse, which also requires
                // WarehouseDivisionId.
                if (User.Instance.OrganizationTypeId == OrganizationType.Pharmacy || (User.Instance.Actions.Contains(ActionCode.ManageAllOrganizations) && type==OrganizationType.Pharmacy))
                {
                    actionResults.AddAllResults(Validation.Validate<WriteOffInvoice>(this, "Pharmacy"));
                }
                else
                {
                    actionResults.AddAllResults(Validation.Validate<WriteOffInvoice>(this, "Warehouse"));
                }
            }
            catch (Exception Ex)
            {
                // Any failure in the lookup or validation is rethrown with its message only, so
                // the original exception type and stack trace are not passed on.
                throw new ProgramLogicException(Ex.Message);
            }

            return actionResults;
        }

        public bool CheckUserOrganizationDrugs()
        {
            // True when at least one position belongs to the current user's organization; an empty
            // list gives false.
            return WriteOffPositions.Any(position => User.Instance.OrganizationId == position.OrganizationId);
        }

        protected override void DeleteDocument()
        {
            DataProxy.DeleteWriteOff(this, User.Instance.UserId);
        }

        protected override ValidationResults DeleteValidation()
        {
            ValidationResults validationResults = new ValidationResults();
            // An unsaved document cannot be deleted: this error is returned at once, and the
            // rights checks below are skipped.
            if (_id == null)
            {
                ValidationResult result = new ValidationResult(
                    "Нельзя удалить документ, т.к. он еще не сохранен в системе", this, "_id", null, null);

                validationResults.AddResult(result);
            }
            if (!validationResults.IsValid)
            {
                return validationResults;
            }
            CheckUserOrganizationDrugs();
            validationResults = new ValidationResults();
            // The DeleteDocuments right is checked first; without it, no ownership check runs.
            if (!User.Instance.Actions.Contains(ActionCode.DeleteDocuments))
            {
                ValidationResult result = new ValidationResult(
                    "Недостаточно прав для удаления документа", this, null, null, null);
                validationResults.AddResult(result);
            }
            else
            {
                // A document of the organization held in ConstDirectory.Inst.WarehouseId is judged
                // by division. The user needs EditDocumentsInAllWarehouseDivisions, or the
                // document's division must be in the user's WarehouseDivisionList.
                if (this.OrganizationID.Value == ConstDirectory.Inst.WarehouseId)
                {
                    if (!User.Instance.Actions.Contains(ActionCode.EditDocumentsInAllWarehouseDivisions))
                    {
                        if (!User.Instance.WarehouseDivisionList.Contains(this.WarehouseDivisionId.Value))
                        {
                            ValidationResult result = new ValidationResult("Нельзя отменять документ, созданный другим отделом или другой организацией", this, null, null, null);

                            validationResults.AddResult(result);
                        }
                    }
                }
                else
                {
                    // For any other organization, the check passes when the document's
                    // organization matches the user's own or the user has ManageAllOrganizations.
                    if (this.OrganizationID != User.Instance.OrganizationId && !User.Instance.Actions.Contains(ActionCode.ManageAllOrganizations))
                    {
                        ValidationResult result = new ValidationResult("Нельзя отменять документ, созданный другим отделом или другой организацией", this, null, null, null);

                        validationResults.AddResult(result);

                    }
                }
            }
            return validationResults;
        }
        #endregion
    }
}
