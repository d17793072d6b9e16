/*
 * Read-only row of the VW_InvoicePP view in the gtbenefit schema. It holds source and destination
 * pharmacy ids and names, a document number, a creation date, a sum and an accepted flag. FieldMap
 * binds each private field to a column, DataMember serializes it, and the getters only return the
 * stored values. GetExtendEntity loads the full Documents.InvoiceDocumentPP with the row id
 * through DataProxy. GetExtendEntityType names that type without a query.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;

namespace GALBERIX.DorroDex.Entities
{
    [DataContract, TableMap("[gtbenefit].[VW_InvoicePP]")]
    public class InvoiceDocumentPPView : Directory<InvoiceDocumentPPView>, IEntityView
    {
        [DataMember, FieldMap("id")]
        private int _id;
        [DataMember, FieldMap("Бюджет")]
        private byte _budget;
        [DataMember, FieldMap("SourcePharmacy_ID")]
        private Guid _sourcePharmacyId;
        [DataMember, FieldMap("DestinationPharmacy_ID")]
        private Guid _destinationPharmacyId;
        [DataMember, FieldMap("DestinationPharmacy")]
        private string _destinationPharmacy;
        /// <summary>
        /// PharmacyName is filled from the SourcePharmacy column, so it holds the source pharmacy's
        /// name, not the destination's.
        /// </summary>
        [DataMember, FieldMap("SourcePharmacy")]
        private string _pharmacyName;
        [DataMember, FieldMap("Номер_документа")]
        private string _documentNumber;
        [DataMember, FieldMap("Дата_создания")]
        private DateTime _createdDate;
        [DataMember, FieldMap("DocSumm")]
        private decimal _docSumm;
        [DataMember, FieldMap("Accepted")]
        private bool _accepted;

        /// <summary>
        /// Boxes the non-nullable int _id, so the identifier is never null.
        /// </summary>
        public override object Identifier
        {
            get { return _id; }
        }

        public int Id { get { return _id; } }
        public byte Budget { get { return _budget; } }
        public Guid SourcePharmacyId { get { return _sourcePharmacyId; } }
        public Guid DestinationPharmacyId { get { return _destinationPharmacyId; } }
        [Field("Аптека - получатель")]
        public string DestinationPharmacy { get { return _destinationPharmacy; } }
        [Field("Аптека - отправитель")]
        public string PharmacyName { get { return _pharmacyName; } }
        [Field("№ накладной")]
        public string DocumentNumber { get { return _documentNumber; } }
        [Field("Дата ввода")]
        public DateTime CreatedDate { get { return _createdDate; } }
        [Field("Сумма")]
        public decimal DocSumm { get { return _docSumm; } }
        [Field("Товар принят")]
        public bool Accepted { get { return _accepted; } }

        /// <summary>
        /// Declared new, so it hides any inherited member of this name rather than overriding it.
        /// Exactly one match on _id is returned; an empty list and several matches both throw.
        /// </summary>
        public new Entity GetExtendEntity()
        {
            List<Documents.InvoiceDocumentPP> list = Directory<Documents.InvoiceDocumentPP>.Get(DataProxy, new Condition("_id",
                 Comparison.Equal, _id));

            if (list.Count == 1)
                return list[0];

            throw new Exception("По одному идентификатору найдено более одного перемещения");
        }

        public new Type GetExtendEntityType()
        {
            return typeof(GALBERIX.DorroDex.Entities.Documents.InvoiceDocumentPP);
        }
    }
}
