/*
 * Presents one row of an invoice view as a read-only entity. Its private fields are filled through
 * their FieldMap column names and carried by DataContract serialization, and the Field captions on
 * the public getters label the columns meant for display. Through IEntityView, GetExtendEntityType
 * and GetExtendEntity let a caller move from this flat row to the full InvoiceDocumentWP entity
 * that shares its id.
 */
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;
using System;
using System.Runtime.Serialization;

namespace GALBERIX.DorroDex.Entities.Documents
{
    [TableMap("[gtbenefit].[VW_InvoiceWP]")]
    [DataContract]
    public class InvoiceDocumentWPView : Directory<InvoiceDocumentWPView>, IEntityView
    {
        /// <summary>
        /// Row key: both Identifier and Id return it, and GetExtendEntity searches on it.
        /// </summary>
        [FieldMap("id")]
        [DataMember]
        private int _id;
        public override object Identifier
        {
            get { return _id; }
        }

        [FieldMap("Бюджет")]
        [DataMember]
        private byte _budget;

        [FieldMap("SourceWarehouseDivision_ID")]
        [DataMember]
        private int _warehouseDivisionId;

        [FieldMap("DestinationPharmacy_ID")]
        [DataMember]
        private Guid _pharmacyId;

        [FieldMap("SourceWarehouseDivision")]
        [DataMember]
        private string _warehouseDivisionFrom;

        [FieldMap("DestinationPharmacy")]
        [DataMember]
        private string _pharmacyName;

        [FieldMap("DestinationPostalAddress")]
        [DataMember]
        private string _pharmacyPostalAddress;

        [FieldMap("Номер_документа")]
        [DataMember]
        private string _documentNumber;        

        [FieldMap("Дата_создания")]
        [DataMember]
        private DateTime _createdDate;

        [FieldMap("DocSumm")]
        [DataMember]
        private decimal _docSumm;

        [FieldMap("Accepted")]
        [DataMember]
        private bool _accepted;      


        /// <summary>
        /// None of the properties has a setter, so values change only through the mapped fields.
        /// </summary>
        public int Id
        {
            get { return _id; }
        }

        public byte Budget
        {
            get { return _budget; }
        }        

        public int WarehouseDivisionId
        {
            get { return _warehouseDivisionId; }
        }

        public Guid PharmacyId
        {
            get { return _pharmacyId; }
        }

        [Field("Склад - отправитель")]

        public string WarehouseDivisionFrom
        {
            get { return _warehouseDivisionFrom; }
        }

        [Field("Аптека - получатель")]
        public string PharmacyName
        {
            get { return _pharmacyName; }
        }

        public string PharmacyPostalAddress
        {
            get { return _pharmacyPostalAddress; } 
        }

        [Field("№ накладной")]
        public string DocumentNumber
        {
            get { return _documentNumber; }
        }

        [Field("Дата ввода")]
        public DateTime CreatedDate
        {
            get { return _createdDate; }
        }

        [Field("Сумма")]
        public decimal DocSumm
        {
            get { return _docSumm; }
        }

        [Field("Товар принят")]
        public bool Accepted
        {
            get { return _accepted; }
        }

        /// <summary>
        /// Loads the full invoice with the same id through the InvoiceDocumentWP directory, using
        /// this view's DataProxy. The condition names the field _id rather than the column id.
        /// Exactly one match is returned, and any other count, zero included, ends in the exception
        /// below, so a caller gets an exception rather than null when no single invoice is found.
        /// </summary>
        public Entity GetExtendEntity()
        {
            ICondition condition = new Condition("_id", Comparison.Equal, _id);
            var invoiceCollection = Directory<InvoiceDocumentWP>.Get(DataProxy, condition);
            if (invoiceCollection.Count == 1)
                return invoiceCollection[0];

            throw new Exception("По одному идентификатору найдено более одного перемещения");
        }

        /// <summary>
        /// Reports the type that GetExtendEntity returns, so a caller can learn it without loading
        /// the entity.
        /// </summary>
        public Type GetExtendEntityType()
        {
            return typeof (InvoiceDocumentWP);
        }
    }
}
