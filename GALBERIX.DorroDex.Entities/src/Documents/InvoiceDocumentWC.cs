/*
 * Invoice document that carries a list of warehouse drugs and is stored through the proxy's
 * SaveInvoiceWC call. Validation uses the User ruleset, whose NotNull validators require the
 * sending warehouse division and the contractor. The first save keeps the id returned by the proxy
 * and then reloads the row to get the document number assigned in the database. For the deletion
 * checks the document reports the warehouse id from ConstDirectory as its organization and the
 * sending division as its division.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Mapping;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace GALBERIX.DorroDex.Entities.Documents
{
    /// <summary>
    /// Класс, представляющий накладную - без счета-фактуры
    /// </summary>
    [DataContract]
    [TableMap("[gtbenefit].[InvoiceWC]")]
    public class InvoiceDocumentWC : Document
    {
        /// <summary>
        /// Коллекция Лекарственных средств
        /// </summary>
        private List<WarehouseDrugs> _warehouseDrugs = new List<WarehouseDrugs>();        

        /// <summary>
        /// Идентификатор отдела склада - отправителя
        /// </summary>
        [DataMember]
        [FieldMap("WarehouseDivision_ID")]
        private int? _warehouseDivisionId;    
        /// <summary>
        /// Идентификатор отдела склада - отправителя
        /// </summary>
        [NotNullValidator(Ruleset = "User", MessageTemplate = "Не указан склад - отправитель")]
        public int? WarehouseDivisionId
        {
            get { return _warehouseDivisionId; }
            set { _warehouseDivisionId = value; }
        }

        /// <summary>
        /// Идентификатор организации, поставщика
        /// </summary>
        [DataMember]
        [FieldMap("Contractor_ID")]
        private Guid? _contractorId;
        /// <summary>
        /// Идентификатор организации, поставщика
        /// </summary>
        [NotNullValidator(Ruleset = "User", MessageTemplate = "Не указан поставщик")]
        public Guid? ContractorId
        {
            get { return _contractorId; }
            set { _contractorId = value; }
        }

        /// <summary>
        /// Лекарственные средства
        /// </summary>
        public List<WarehouseDrugs> WarehouseDrugs
        {
            // A null list is replaced by an empty one, so callers and SaveDocument get a list even
            // after the setter was given null.
            get { return _warehouseDrugs ?? (_warehouseDrugs = new List<WarehouseDrugs>()); }
            set { _warehouseDrugs = value; }
        }

        public InvoiceDocumentWC(IBenefitProxy proxy)
            : base(proxy)
        {
        }

        public InvoiceDocumentWC()
            : base(null)
        {
        }

        public override Guid? DocumentOrgId
        {
            get
            {
                // Every such invoice counts as belonging to the configured warehouse organization,
                // so the base organization check passes only for users of that organization or
                // users allowed to manage all organizations.
                return GALBERIX.DorroDex.Entities.ConstRefs.ConstDirectory.Inst.WarehouseId;
            }
        }

        public override int? DocumentWDId
        {
            get
            {
                return _warehouseDivisionId;
            }
        }

        protected override void SaveDocument()
        {
            // No id means the document has not been stored yet, so the returned id is kept and the
            // number is read back; otherwise the same call updates the existing record.
            if (!_id.HasValue)
            {
                _id = DataProxy.SaveInvoiceWC(this, WarehouseDrugs, User.Instance.UserId);
                // Если документ ввели первый раз, то надо подтянуть номер документа из БД.
                var invoice = Directory<InvoiceDocumentWC>.GetSingle(
                    DataProxy,
                    new Condition("_id", Comparison.Equal, _id));
                // Only the number is copied from the reloaded instance; the other fields keep
                // their in-memory values.
                _docNumber = invoice._docNumber;
            }
            else
            {
                DataProxy.SaveInvoiceWC(this, WarehouseDrugs, User.Instance.UserId);
            }        
        }

        protected override ValidationResults SaveValidation()
        {
            return Validation.Validate<InvoiceDocumentWC>(this, "User");
        }   
    }
}
