/*
 * Invoice between two pharmacies, stored in the InvoicePP table, that carries its list of drug
 * positions and goes through an accept step. Validation under the "User" ruleset requires both
 * pharmacies. Saving an accepted document writes only the accept date; otherwise it writes the
 * invoice with its positions and, for a new one, reads back the stored document number. The source
 * and destination pharmacies serve as the document's organisation and destination organisation,
 * and no warehouse division is reported.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.Mapping;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace GALBERIX.DorroDex.Entities.Documents
{
    [DataContract]
    [TableMap("[gtbenefit].[InvoicePP]")]
    public class InvoiceDocumentPP : DocumentWithAccept
    {
        public InvoiceDocumentPP(IBenefitProxy proxy) : base(proxy) {}

        public InvoiceDocumentPP() : base(null) {}

        /// <summary>
        /// Код аптеки - отправитель
        /// </summary>
        [NotNullValidator(Ruleset = "User", MessageTemplate = "Не указана аптека - отправитель")]
        public Guid? SourcePharmacyId
        {
            get { return _sourcePharmacyId; }
            // These setters assign directly and leave Saved untouched.
            set { _sourcePharmacyId = value; }
        }

        /// <summary>
        /// Код аптеки - получатель
        /// </summary>
        [NotNullValidator(Ruleset = "User", MessageTemplate = "Не указана аптека - получатель")]
        public Guid? DestinationPharmacyId
        {
            get { return _destinationPharmacyId; }
            set { _destinationPharmacyId = value; }
        }

        /// <summary>
        /// Unlike the pharmacy ids, the hcu ids carry no validator, so they may stay null through
        /// SaveValidation.
        /// </summary>
        public Guid? SourceHcuId
        {
            get { return _sourceHcuId; }
            set { _sourceHcuId = value; }
        }

        public Guid? DestinationHcuId
        {
            get { return _destinationHcuId; }
            set { _destinationHcuId = value; }
        }

        [FieldMap("SourcePharmacy_ID")]
        [DataMember]
        private Guid? _sourcePharmacyId;

        [FieldMap("DestinationPharmacy_ID")]
        [DataMember]
        private Guid? _destinationPharmacyId;

        [FieldMap("SourceHcu_ID")]
        [DataMember]
        private Guid? _sourceHcuId;

        [FieldMap("DestinationHcu_ID")]
        [DataMember]
        private Guid? _destinationHcuId;


        [FieldMap("ReleaseEmployee_ID")]
        [DataMember]
        private Guid? _releaseEmployeeID;

        public Guid? ReleaseEmployeeID
        {
            get { return _releaseEmployeeID; }
            set { _releaseEmployeeID = value; }
        }

        [FieldMap("AcceptedEmployee_ID")]
        [DataMember]
        private Guid? _acceptedEmployeeID;

        public Guid? AcceptedEmployeeID
        {
            get { return _acceptedEmployeeID; }
            set { _acceptedEmployeeID = value; }
        }

        /// <summary>
        /// Коллекция медикаментов в накладной
        /// </summary>
        private List<WarehouseDrugs> _warehouseDrugs = new List<WarehouseDrugs>();

        public List<WarehouseDrugs> WarehouseDrugs
        {
            // Replaces a null list with a fresh empty one, so callers never get null, even after
            // WarehouseDrugs was set to null.
            get { return _warehouseDrugs ?? (_warehouseDrugs = new List<WarehouseDrugs>()); }
            set { _warehouseDrugs = value; }
        }

        /// <summary>
        /// Организация документа
        /// </summary>
        public override Guid? DocumentOrgId
        {
            get { return _sourcePharmacyId; }
        }


        public override Guid? DocumentDestOrgId
        {
            get { return _destinationPharmacyId; }
        }
        /// <summary>
        /// подразделение склада документа
        /// </summary>
        public override int? DocumentWDId
        {
            // Both division ids are always null for this document.
            get { return null; }
        }

        public override int? DocumentDestWDId
        {
            get { return null; }
        }

        protected override void SaveDocument()
        {
            // After acceptance only the accept date is written; the invoice body and its positions
            // are not saved again.
            if (_accepted)
            {
                DataProxy.SaveAcceptedDate(this, User.Instance.UserId);
            }
            else
            {
                if (_id == null)
                {
                    // A new invoice takes its id from the store, and the record is then re-read by
                    // that id to copy its document number into this object.
                    _id = DataProxy.SaveInvoicePP(this, WarehouseDrugs, User.Instance.UserId);

                    var res = Directory<InvoiceDocumentPP>.GetSingle(DataProxy, new Condition("_id", Comparison.Equal, _id));
                    _docNumber = res._docNumber;
                }
                else
                    DataProxy.SaveInvoicePP(this, WarehouseDrugs, User.Instance.UserId);
            }
        }

        protected override ValidationResults SaveValidation()
        {
            // Runs the attribute validators in the "User" ruleset, which here are the two pharmacy
            // NotNull checks.
            ValidationResults res = Validation.Validate(this, "User");
            return res;
        }

        protected override void AcceptDocument()
        {
            DataProxy.AcceptInvoicePP(this, User.Instance.UserId);
        }

        public bool CheckAcceptDate()
        {
            // Compares date parts only, against the local clock: an accept date of today at any
            // hour passes, yesterday fails, and no date at all gives false.
            if (_acceptDate.HasValue)
                return _acceptDate.Value.Date >= DateTime.Now.Date;
            return false;
        }

    }
}
