/*
 * Read-only view of a document row from [gtbenefit].[VW_InvoicePLPU]: the pharmacy, the source and
 * destination names, the document number, the creation date and the total sum. Values reach
 * private fields through FieldMap and are exposed through getters only. GetExtendEntity loads the
 * full InvoiceDocumentPHCU that shares this row's integer id, and GetExtendEntityType names that
 * type.
 */
using System;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;

namespace GALBERIX.DorroDex.Entities.Documents
{
    [DataContract]
    [TableMap("[gtbenefit].[VW_InvoicePLPU]")]
    public class InvoiceDocumentPHCUView : Directory<InvoiceDocumentPHCUView>, IEntityView
    {
        #region Поля

        [DataMember]
        [FieldMap("id")]
        private int _id;

        [FieldMap("Бюджет")]
        [DataMember]
        private byte _budget;

        [DataMember]
        [FieldMap("Pharmacy_ID")]
        private Guid _pharmacyId;

        [DataMember]
        [FieldMap("Pharmacy")]
        private string _pharmacyName;

        [DataMember]
        [FieldMap("SourceHcu")]
        private string _fromHcu;

        [DataMember]
        [FieldMap("DestinationHcu")]
        private string _toHcu;

        [FieldMap("Номер_документа")]
        [DataMember]
        private string _documentNumber;

        [FieldMap("Дата_создания")]
        [DataMember]
        private DateTime _createdDate;

        [DataMember]
        [FieldMap("DocSumm")]
        private decimal _docSumm;

        /// <summary>
        /// Sealed, so derived types cannot change the key. The int _id is boxed on each read.
        /// </summary>
        public override sealed object Identifier { get { return _id; } }
        #endregion

        public int Id
        {
            get
            {
                return _id;
            }
        }
        public byte Budget
        {
            get
            {
                return _budget;
            }
        }
        public Guid PharmacyId
        {
            get
            {
                return _pharmacyId;
            }
        }
        /// <summary>
        /// Only the properties from PharmacyName onward carry a Field attribute; Id, Budget and
        /// PharmacyId have none.
        /// </summary>
        [Field("Аптека")]
        public string PharmacyName
        {
            get
            {
                return _pharmacyName;
            }
        }
        [Field("Из ЛПУ:")]
        public string FromHcu
        {
            get
            {
                return _fromHcu;
            }
        }
        [Field("Для ЛПУ")]
        public string ToHcu
        {
            get
            {
                return _toHcu;
            }
        }
        [Field("№ накладной")]
        public string DocumentNumber
        {
            get
            {
                return _documentNumber;
            }
        }
        [Field("Дата ввода")]
        public DateTime CreatedDate
        {
            get
            {
                return _createdDate;
            }
        }
        [Field("Сумма")]
        public decimal DocSumm
        {
            get
            {
                return _docSumm;
            }
        }

        public Entity GetExtendEntity()
        {
            // Queries through this view's DataProxy for InvoiceDocumentPHCU records whose _id
            // equals this row's id.
            var items = Directory<InvoiceDocumentPHCU>.Get(DataProxy,
                                    new Condition("_id",
                                                  Comparison.Equal,
                                                  _id));
            // Only a single match is returned. Any other count, zero included, reaches the
            // exception below.
            if (items.Count == 1)
            {
                return items[0];
            }
            throw new Exception("По одному идентификатору найдено более одного перемещения");
        }

        /// <summary>
        /// The type returned here is the type GetExtendEntity loads, so callers can
        /// assume the two agree.
        /// </summary>
        public Type GetExtendEntityType()
        {
            return typeof(InvoiceDocumentPHCU);
        }
    }
}
