/*
 * Read-only row of a view listing surplus-input documents, each with its number, creation date,
 * sum, budget and the number of the related inventory document. It implements IEntityView, so
 * GetExtendEntity can load the full InvoiceDocumentSurplus with the same id, and
 * GetExtendEntityType names that type. Id is the only settable member.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Mapping;
using GALBERIX.DorroDex.Entities.Directories.Framework;

namespace GALBERIX.DorroDex.Entities.Documents
{
    [DataContract]
    [TableMap("[gtbenefit].[VW_Ввод_излишков]")]
    public class InvoiceDocumentSurplusView : Directories.Framework.Directory<InvoiceDocumentSurplusView>, IEntityView
    {
        [DataMember]
        [FieldMap("id")]
        private Int32 _id;
        [DataMember]
        [FieldMap("Организация_ID")]
        private Guid _organizationId;
        [DataMember]
        [FieldMap("Инвентаризация_ID")]
        private Int32 _inventoryId;
        [DataMember]
        [FieldMap("Номер_документа")]
        private String _documentNumber;
        [DataMember]
        [FieldMap("Дата_создания")]
        private DateTime _createdDate;
        [DataMember]
        [FieldMap("Сумма")]
        private Decimal _docSumm;
        [DataMember]
        [FieldMap("Бюджет")]
        private Byte _budget;
        [DataMember]
        [FieldMap("Номер_документа_инвентаризации")]
        private String _inputDocNum;

        public override object Identifier
        {
            get { return _id; }
        }

        public InvoiceDocumentSurplusView() : base(null)
        {

        }

        public Int32 Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public Int32 InventoryId
        {
            get { return _inventoryId; }
        }

        [Field("№ документа")]
        public String DocNumber
        {
            get { return _documentNumber; }
        }

        [Field("Дата создания")]
        public DateTime DocDate
        {
            get { return _createdDate; }
        }

        [Field("Сумма")]
        public Decimal DocSumm
        {
            get { return _docSumm; }
        }

        public Byte Budget
        {
            get { return _budget; }
        }
        [Field("Бюджет")]
        public String BudgetString
        {
            // Budget is taken as 1-based. A stored 1 reads entry 0 of FinSource, and a stored 2
            // reads entry 1.
            get { return ConstRefs.ConstDirectory.Inst.FinSource[_budget - 1].Value; }
        }

        [Field("№ инвентаризации")]
        public String InputDocNum
        {
            get { return _inputDocNum; }
        }

        public Entity GetExtendEntity()
        {
            // The view row and the full document share the same _id.
            List<InvoiceDocumentSurplus> list = Directory<InvoiceDocumentSurplus>.Get(DataProxy, new Condition("_id", Comparison.Equal, this._id));
            // Any count other than one, zero included, throws.
            if (list.Count != 1)
            {
                throw new Exception("По одному идентификатору найдено более одного перемещения");
            }
            return list[0];
        }

        public Type GetExtendEntityType()
        {
            return typeof(InvoiceDocumentSurplus);
        }
    }
}
