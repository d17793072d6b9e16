/*
 * Invoice document that moves drugs from a warehouse division to a healthcare unit, with the drug
 * positions held in WarehouseDrugs. It plugs into Document through the SaveValidation and
 * SaveDocument overrides. Validation checks the "User" ruleset (sender division and receiving unit
 * must be set) and every position. Saving hands the document and its positions to
 * DataProxy.SaveInvoiceWHCU. The first save of a new document also reads the stored row back to
 * pick up its document number.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.Mapping;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace GALBERIX.DorroDex.Entities.Documents
{
    [DataContract]
    [TableMap("[gtbenefit].[InvoiceWHCU]")]
    public class InvoiceDocumentWHCU : Document
    {
        [DataMember]
        [FieldMap("WarehouseDivision_ID")]
        private Int32? _warehouseDivisionId;
        [DataMember]
        [FieldMap("HCU_ID")]
        private Guid? _hcuId;
        private List<WarehouseDrugs> _warehouseDrugs = new List<WarehouseDrugs>();

        public InvoiceDocumentWHCU(IBenefitProxy proxy) : base(proxy) { }
        public InvoiceDocumentWHCU() : base(null) { }

        [NotNullValidator(Ruleset = "User", MessageTemplate = "Не указан склад - отправитель")]
        public Int32? WarehouseDivisionId
        {
            get { return _warehouseDivisionId; }
            set { _warehouseDivisionId = value; }
        }
        [NotNullValidator(Ruleset = "User", MessageTemplate = "Не указано ЛПУ - получатель")]
        public Guid? HcuId
        {
            get { return _hcuId; }
            set { _hcuId = value; }
        }

        public List<WarehouseDrugs> WarehouseDrugs
        {
            get { return _warehouseDrugs; }
            set { _warehouseDrugs = value; }
        }

        /// <summary>
        /// The owning organisation is always the warehouse constant from ConstDirectory, whatever
        /// division is chosen.
        /// </summary>
        public override Guid? DocumentOrgId
        {
            get { return ConstRefs.ConstDirectory.Inst.WarehouseId; }
        }

        public override Int32? DocumentWDId
        {
            get { return _warehouseDivisionId; }
        }

        protected override void SaveDocument()
        {
            // A missing _id means the document has never been stored. The save returns the new id,
            // and the row is then re-read by that id, because the document number is assigned on
            // the storage side.
            if (!_id.HasValue)
            {
                this._id = this.DataProxy.SaveInvoiceWHCU(this, this._warehouseDrugs, User.Instance.UserId);
                InvoiceDocumentWHCU document = Directory<InvoiceDocumentWHCU>.GetSingle(DataProxy,
                                                        new Entities.Directories.Framework.Condition("_id", Comparison.Equal, this._id));
                this._docNumber = document._docNumber;
            }
            else
            {
                // For an existing document, the same save call is made, and the id and number are
                // kept as they are.
                this.DataProxy.SaveInvoiceWHCU(this, this._warehouseDrugs, User.Instance.UserId);
            }

        }

        protected override ValidationResults SaveValidation()
        {
            ValidationResults validationResults = Validation.Validate(this, "User");
            // Collects the errors rather than throwing. The caller decides what to do with the
            // returned results.
            foreach (WarehouseDrugs item in WarehouseDrugs)
            {

                // Each position whose InvoicePositionState is not 3 adds its own error, so three
                // such positions give three identical messages.
                if (item.InvoicePositionState != 3)
                {
                    ValidationResult result = new ValidationResult("Среди выбранных позиций есть непрошедшие сертификацию.", this,
                                                                   "_docNumber", null, null);
                    validationResults.AddResult(result);
                }

                // The first position with a zero or negative quantity adds one error and ends the
                // loop. For example, if position 2 of 5 has quantity 0, positions 3 to 5 are not
                // checked at all, not even for state.
                if (item.DecimalCount <= 0)
                {
                    validationResults.AddResult(
                         new ValidationResult("Количество должно быть указано во всех позициях", item, null, null, null));
                    break;
                }
            }
            return validationResults;
        }
    }
}
