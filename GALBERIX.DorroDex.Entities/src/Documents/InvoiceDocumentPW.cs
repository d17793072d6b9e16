/*
 * Models an incoming-goods invoice in which a pharmacy sends goods to a warehouse division, with
 * its own save, validation and acceptance steps plugged into the DocumentWithAccept base. Sender
 * and receiver come from the pharmacy and warehouse-division fields, while the receiving
 * organization is a fixed constant. Saving a new invoice stores it with its goods lines, then
 * reads it back to pick up the document number set by the store. Validation refuses changes once
 * the invoice is accepted and otherwise checks the "User" ruleset. Acceptance is handed to the
 * data proxy.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using GALBERIX.DorroDex.Entities.Mapping;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Drug;

namespace GALBERIX.DorroDex.Entities.Documents
{
    /// <summary>
    /// Накладная на приход товара
    /// </summary>
    [DataContract]
    [TableMap("[gtbenefit].[InvoicePW]")]
    public class InvoiceDocumentPW : DocumentWithAccept
    {
        #region Поля

        /// <summary>
        /// Склад-получатель
        /// </summary>
        [DataMember]
        [FieldMap("WarehouseDivision_ID")]
        private int? _warehouseDivisionId;

        /// <summary>
        /// Аптека
        /// </summary>
        [DataMember]
        [FieldMap("Pharmacy_ID")]
        private Guid? _pharmacyId;

        /// <summary>
        /// Идентификатор отпустившего лица
        /// </summary>
        [DataMember]
        [FieldMap("ReleaseEmployee_ID")]
        private Guid? _releaseEmployeeID = null;

        /// <summary>
        /// Идентификатор принявшего лица
        /// </summary>
        [DataMember]
        [FieldMap("AcceptedEmployee_ID")]
        private Guid? _acceptedEmployeeID = null;

        /// <summary>
        /// Список наименований товара в документе
        /// </summary>
        private List<WarehouseDrugs> _warehouseDrugs = new List<WarehouseDrugs>();
        #endregion

        #region Конструкторы
        public InvoiceDocumentPW(IBenefitProxy proxy)
            : base(proxy)
        {
        }

        /// <summary>
        /// Creates the invoice with a null proxy; a proxy must be supplied before saving or
        /// accepting, because those steps go through DataProxy.
        /// </summary>
        public InvoiceDocumentPW()
            : base(null)
        {
        }
        #endregion

        #region Свойства
        /// <summary>
        /// Идентификатор склада получателя
        /// </summary>
        [NotNullValidator(Ruleset = "User",
            MessageTemplate = "Не указан склад - получатель")]
        public int? WarehouseDivisionId
        {
            // Checked by the NotNullValidator in the "User" ruleset during SaveValidation; a null
            // value blocks saving.
            set { _warehouseDivisionId = value; }
            get { return _warehouseDivisionId; }
        }

        /// <summary>
        /// Идентификатор аптеки, сдающей товар
        /// </summary>
        [NotNullValidator(Ruleset = "User",
            MessageTemplate = "Не указана аптека - отправитель")]
        public Guid? PharmacyId
        {
            set { _pharmacyId = value; }
            get { return _pharmacyId; }
        }

        /// <summary>
        /// Идентификатор отпустившего лица
        /// </summary>
        public Guid? ReleaseEmployeeID
        {
            set { _releaseEmployeeID = value; }
            get { return _releaseEmployeeID; }
        }

        /// <summary>
        /// Идентификатор принявшего лица
        /// </summary>
        public Guid? AcceptedEmployeeID
        {
            set { _acceptedEmployeeID = value; }
            get { return _acceptedEmployeeID; }
        }

        /// <summary>
        /// Список наименований товара в документе
        /// </summary>
        public List<WarehouseDrugs> WarehouseDrugs
        {
            get
            {
                // The list field is not a DataMember, so after deserialization it can be null. The
                // getter recreates an empty list, so callers never get null here.
                if (_warehouseDrugs == null)
                    _warehouseDrugs = new List<WarehouseDrugs>();

                return _warehouseDrugs;
            }

            set { _warehouseDrugs = value; }
        }


        /// <summary>
        /// Получатель товара - идентификатор юр.лица.
        /// Для общего абстрактного класса будет будущее, сейчас идентификатор склада определяем константой, т.к. он всегда постоянный
        /// </summary>
        public override Guid? DocumentDestOrgId
        {
            // The receiving organization does not depend on this instance; it is always the
            // constant warehouse id.
            get { return ConstRefs.ConstDirectory.Inst.WarehouseId; }
        }

        /// <summary>
        /// Получатель товара - идентификатор подразделения
        /// </summary>
        public override int? DocumentDestWDId
        {
            get { return _warehouseDivisionId; }
        }

        /// <summary>
        /// Отпраатель товара - идентификатор юр.лица 
        /// </summary>
        public override Guid? DocumentOrgId
        {
            get { return _pharmacyId; }
        }

        /// <summary>
        /// Отпраатель товара - идентификатор подразделения, не используется в данном типе накладной
        /// </summary>
        public override int? DocumentWDId
        {
            // Always null, because the sending side is identified only by the pharmacy.
            get { return null; }
        }
        #endregion

        #region Защищенные методы
        protected override void SaveDocument()
        {
            // A null _id means the invoice has not been stored yet, so the id returned by the
            // proxy is kept.
            if (_id == null)
            {
                _id = DataProxy.SaveInvoicePW(this, WarehouseDrugs,
                User.Instance.UserId);

                // The document number is set by the store during the save, so the new record is
                // read back by its id and only the number is copied onto this object.
                InvoiceDocumentPW invoicePw = Directory<InvoiceDocumentPW>.GetSingle(DataProxy,
                   new Condition("_id",Comparison.Equal, _id));

                this._docNumber = invoicePw._docNumber;
            }
            else
            {
                // An existing invoice is saved with its current goods lines and the returned value
                // is ignored.
                DataProxy.SaveInvoicePW(this, WarehouseDrugs,
                User.Instance.UserId);
            }

            
        }

        protected override ValidationResults SaveValidation()
        {
            // Once goods are accepted, saving is refused with a single result on "_accepted", and
            // the ruleset checks are skipped.
            if (_accepted)
            {
                ValidationResults results = new ValidationResults();

                ValidationResult res = new ValidationResult("Нельзя изменить накладную, т.к. товар уже принят", this, "_accepted", null, null);

                results.AddResult(res);

                return results;
            }

            // Runs the "User" ruleset, which covers the not-null checks on WarehouseDivisionId and
            // PharmacyId.
            return Validation.Validate<InvoiceDocumentPW>(this, "User");
        }

        protected override void AcceptDocument()
        {
            DataProxy.AcceptInvoicePW(this, User.Instance.UserId);
        }
        #endregion
    }
}
