/*
 * Provides a read-only row of the invoice view, with display captions on the columns shown to
 * users. Every value is loaded from the mapped view columns, and no setters exist. GetExtendEntity
 * turns a row into the full InvoiceDocumentPW entity by querying that directory on the same
 * integer id. GetExtendEntityType reports that target type.
 */
using System;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;

namespace GALBERIX.DorroDex.Entities.Documents
{
    [TableMap("[gtbenefit].[VW_InvoicePW]")]
    [DataContract]
    public class InvoiceDocumentPWView : Directory<InvoiceDocumentPWView>, IEntityView
    {
        [DataMember]
        [FieldMap("id")]
        private int _id;

        [DataMember]
        [FieldMap("Бюджет")]
        private byte _budget;

        [DataMember]
        [FieldMap("DestinationWarehouseDivision_ID")]
        private int _warehouseDivisionId;

        [DataMember]
        [FieldMap("SourcePharmacy_ID")]
        private Guid _pharmacyId;

        /// <summary>
        /// The field name says "From", but it is mapped to the DestinationWarehouseDivision column
        /// and exposed as WarehouseDivisionTo, so it holds the receiving warehouse division.
        /// </summary>
        [DataMember]
        [FieldMap("DestinationWarehouseDivision")]
        private string _warehouseDivisionFrom;

        [DataMember]
        [FieldMap("SourcePharmacy")]
        private string _pharmacyName;

        [DataMember]
        [FieldMap("Номер_документа")]
        private string _documentNumber;

        [DataMember]
        [FieldMap("Дата_создания")]
        private DateTime _createdDate;

        [DataMember]
        [FieldMap("DocSumm")]
        private Decimal _docSumm;

        [DataMember]
        [FieldMap("Accepted")]
        private Boolean _accepted;

        /// <summary>
        /// Id and the other uncaptioned properties carry keys for lookups. The captioned ones below
        /// are the columns users see.
        /// </summary>
        public Int32 Id { get { return this._id; } }

        public Byte Budget { get { return this._budget; } }

        public Int32 WarehouseDivisionId { get { return this._warehouseDivisionId; } }

        public Guid PharmacyId { get { return this._pharmacyId; } }

        [Field("Склад - получатель")]
        public String WarehouseDivisionTo { get { return this._warehouseDivisionFrom; } }

        [Field("Аптека - отправитель")]
        public String PharmacyName { get { return this._pharmacyName; } }

        [Field("№ накладной")]
        public String DocumentNumber { get { return this._documentNumber; } }

        [Field("Дата ввода")]
        public DateTime CreatedDate { get { return this._createdDate; } }

        [Field("Сумма")]
        public Decimal DocSumm { get { return this._docSumm; } }

        [Field("Товар принят")]
        public Boolean Accepted { get { return this._accepted; } }

        /// <summary>
        /// The integer id is boxed as the directory identifier, and GetExtendEntity matches on the
        /// same value.
        /// </summary>
        public override Object Identifier { get { return this._id; } }

        public Entity GetExtendEntity()
        {
            // The condition names the InvoiceDocumentPW member "_id", not a database column, and
            // compares it with this row's id.
            var condition = new Condition("_id", Comparison.Equal, this._id);
            // The query runs through this view's own DataProxy, so the full entity is loaded
            // through the same proxy.
            var list = Directory<InvoiceDocumentPW>.Get(this.DataProxy, condition);

            // Only exactly one match is returned. Any other count, zero included, goes on to the
            // throw below.
            if (list.Count == 1) return list[0];

            throw new Exception("По одному идентификатору найдено более одного перемещения");
        }

        /// <summary>
        /// Must name the same type that GetExtendEntity loads, so that callers receive an entity of
        /// the type reported here.
        /// </summary>
        public Type GetExtendEntityType() { return typeof(InvoiceDocumentPW); }
    }
}
