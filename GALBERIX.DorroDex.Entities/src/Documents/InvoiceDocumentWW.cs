/*
 * Invoice moving drugs between two warehouse divisions, stored in the InvoiceWW table. Setters
 * mark the document unsaved only when a value really changes. SaveValidation combines the "User"
 * ruleset checks on both divisions with per-position checks of state and quantity. SaveDocument
 * writes the invoice with its positions and reads back the stored number for a new one. The
 * document's organisation always comes from the constant directory's warehouse, not from the
 * invoice.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.ConstRefs;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.Mapping;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace GALBERIX.DorroDex.Entities.Documents
{
    [TableMap("[gtbenefit].[InvoiceWW]")]
    [DataContract]
    public class InvoiceDocumentWW : Document
    {
        public InvoiceDocumentWW(IBenefitProxy proxy) : base(proxy) {}

        public InvoiceDocumentWW() : base(null) { }

        /// <summary>
        /// Код склада - отправителя
        /// </summary>
        [NotNullValidator(Ruleset = "User", MessageTemplate = "Не указан склад - отправитель")]
        public int? WarehouseDivisionFromId
        {
            get { return _warehouseDivisionFromId; }
            set
            {
                // Assigning the same value leaves Saved as it was, so only real edits mark the
                // document for saving.
                if (_warehouseDivisionFromId != value)
                {
                    _warehouseDivisionFromId = value;
                    Saved = false;
                }
            }
        }

        /// <summary>
        /// Код склада - получателя
        /// </summary>
        [NotNullValidator(Ruleset = "User", MessageTemplate = "Не указан склад - получатель")]
        public int? WarehouseDivisionToId
        {
            get { return _warehouseDivisionToId; }
            set
            {
                if (_warehouseDivisionToId != value)
                {
                    _warehouseDivisionToId = value;
                    Saved = false;
                }
            }
        }

        [FieldMap("ReleaseEmployee_ID")]
        [DataMember]
        private Guid? _releaseEmployeeID;

        public Guid? ReleaseEmployeeID
        {
            get { return _releaseEmployeeID; }
            set
            {
                if (_releaseEmployeeID != value)
                {
                    _releaseEmployeeID = value;
                    Saved = false;
                }
            }
        }

        [FieldMap("SourceWarehouseDivision_ID")]
        [DataMember]
        private int? _warehouseDivisionFromId;

        [FieldMap("DestinationWarehouseDivision_ID")]
        [DataMember]
        private int? _warehouseDivisionToId;

        private List<WarehouseDrugs> _warehouseDrugs = new List<WarehouseDrugs>();

        public List<WarehouseDrugs> WarehouseDrugs
        {
            get { return _warehouseDrugs ?? (_warehouseDrugs = new List<WarehouseDrugs>()); }
            set { _warehouseDrugs = value; }
        }

        /// <summary>
        /// Организация документа
        /// </summary>
        public override Guid? DocumentOrgId
        {
            // Ignores the invoice fields and always reports the warehouse id held by
            // ConstDirectory.Inst.
            get { return ConstDirectory.Inst.WarehouseId; }
        }

        /// <summary>
        /// подразделение - источник документа
        /// </summary>
        public override int? DocumentWDId
        {
            // The source division serves as the document's division.
            get { return _warehouseDivisionFromId; }
        }


        protected override void SaveDocument()
        {
            if (_id == null)
            {
                // A new invoice gets its id from the store and is then re-read by that id, so the
                // stored document number is copied back.
                _id = DataProxy.SaveInvoiceWW(this, WarehouseDrugs, User.Instance.UserId);

                var res = Directory<InvoiceDocumentWW>.GetSingle(DataProxy, new Condition("_id", Comparison.Equal, _id));
                _docNumber = res._docNumber;
            }
            else
                DataProxy.SaveInvoiceWW(this, WarehouseDrugs, User.Instance.UserId);
        }

        /// <summary>
        /// Дополнительная проверка перед сохранением документа
        /// </summary>
        protected override ValidationResults SaveValidation()
        {
            ValidationResults res = Validation.Validate(this, "User");
            foreach(WarehouseDrugs item in WarehouseDrugs)
            {
                // Each position outside the Certified and Active states adds its own message tied
                // to _docNumber, so three such positions give three identical messages.
                if((item.InvoicePositionState != (int)InvoicePositionState.Certified &&
                   item.InvoicePositionState != (int)InvoicePositionState.Active))
                {
                    ValidationResult vr = new ValidationResult("Среди выбранных позиций есть непрошедшие сертификацию.", this, "_docNumber", null, null);
                    res.AddResult(vr);
                }
                if (item.DecimalCount <= 0)
                {
                    res.AddResult(new ValidationResult("Количество должно быть указано во всех позициях", item, null, null, null));
                    // The loop stops at the first position with a quantity of zero or less. With
                    // positions A, B (DecimalCount 0) and C, only A and B are checked, and C's
                    // state is never looked at. A position that fails both checks adds both
                    // messages before the stop.
                    break;
                }
            }          
            return res;
        }
    }
}
