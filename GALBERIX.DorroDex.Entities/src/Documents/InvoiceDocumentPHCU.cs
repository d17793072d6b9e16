/*
 * Invoice document entity mapped to a database table, with field attributes binding the pharmacy,
 * source and destination ids to columns and data-contract attributes for serialization. Saving
 * runs through the base Document. SaveValidation checks the "User" ruleset, which requires a
 * pharmacy. SaveDocument sends the document and its drug list to DataProxy, inserting when no id
 * is set and updating otherwise. After an insert the row is read back to pick up its number.
 */
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.Mapping;
using System;
using System.Collections.Generic;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Directories;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace GALBERIX.DorroDex.Entities.Documents
{
    /// <summary>
    /// Расходная накладная.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    [TableMap("[gtbenefit].[InvoicePLPU]")]
    public class InvoiceDocumentPHCU : Document
    {
        #region Свойства

        [FieldMap("Pharmacy_ID")]
        [System.Runtime.Serialization.DataMember]
        private Guid? _pharmacyId;
        [NotNullValidator(Ruleset = "User", MessageTemplate = "Не указана аптека")]
        public Guid? PharmacyId
        {
            get
            {
                return _pharmacyId;
            }

            set
            {
                _pharmacyId = value;
            }
        }

        [FieldMap("SourceHcu_ID")]
        [System.Runtime.Serialization.DataMember]
        private Guid? _sourceHcuId;
        public Guid? SourceHcuId
        {
            get
            {
                return _sourceHcuId;
            }

            set
            {
                _sourceHcuId = value;
            }
        }

        [FieldMap("DestinationHcu_ID")]
        [System.Runtime.Serialization.DataMember]
        private Guid? _destinationHcuId;
        public Guid? DestinationHcuId
        {
            get
            {
                return _destinationHcuId;
            }

            set
            {
                _destinationHcuId = value;
            }
        }

        /// <summary>
        /// Список лекарственной продукции документа.
        /// </summary>
        // Поле хранит список лекарственной продукции документа, необходимо для целей сохранения
        // (добавления и редактирования). Выборки по данному полю нет.
        private List<WarehouseDrugs> _warehouseDrugs = new List<WarehouseDrugs>();
        /// <summary>
        /// Never returns null: if the list was set to null, the getter creates and stores an empty
        /// one, so SaveDocument always passes a list.
        /// </summary>
        public List<WarehouseDrugs> WarehouseDrugs
        {
            get
            {
                return _warehouseDrugs ?? (_warehouseDrugs = new List<WarehouseDrugs>());
            }

            set
            {
                _warehouseDrugs = value;
            }
        }

        /// <summary>
        /// The pharmacy id serves as the document's organization id, so it stays null until
        /// PharmacyId is set.
        /// </summary>
        public override Guid? DocumentOrgId
        {
            get
            {
                return _pharmacyId;
            }
        }

        /// <summary>
        /// Always null for this document type.
        /// </summary>
        public override int? DocumentWDId
        {
            get { return null; }
        }

        #endregion

        #region Конструкторы

        public InvoiceDocumentPHCU(IBenefitProxy proxy)
            : base(proxy)
        {

        }

        /// <summary>
        /// The cast picks the base constructor overload that takes an IBenefitProxy for the null
        /// argument.
        /// </summary>
        public InvoiceDocumentPHCU()
            : base((IBenefitProxy)null)
        {

        }

        #endregion

        #region Переопределенные методы

        protected override void SaveDocument()
        {
            // A missing id marks a new document, and the value returned by the save call becomes
            // its id.
            if (!_id.HasValue)
            {
                _id = this.DataProxy.SaveInvoicePHCU(this, WarehouseDrugs, User.Instance.UserId);
                // Reads the saved row back by the new id; the condition names the mapped field
                // "_id".
                var invoice = Directory<InvoiceDocumentPHCU>.GetSingle(DataProxy, new Condition("_id", Comparison.Equal, _id));

                // Номер назначается в триггере, необходимо его узнать.
                _docNumber = invoice._docNumber;
            }
            else
            {
                // An existing document is saved under the id it already holds, and the returned
                // value is not used.
                DataProxy.SaveInvoicePHCU(this, WarehouseDrugs, User.Instance.UserId);
            }
        }

        protected override ValidationResults SaveValidation()
        {
            // Runs only the validators tagged with the "User" ruleset, such as the pharmacy check,
            // and hands the results back without acting on them.
            var results = Validation.Validate<InvoiceDocumentPHCU>(this, "User");

            return results;
        }
        #endregion
    }
}
