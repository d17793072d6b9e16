/*
 * Read-only row of the VW_InvoiceWHCU view in the gtbenefit schema. FieldMap binds each private
 * field to a column, DataMember serializes it, and the public getters only return the stored
 * values. Field captions mark the properties meant for display. GetExtendEntity turns the row into
 * the full InvoiceDocumentWHCU by querying through DataProxy with the row's id.
 * GetExtendEntityType reports that same type without a query.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;

namespace GALBERIX.DorroDex.Entities.Documents
{
    [DataContract,TableMap("[gtbenefit].[VW_InvoiceWHCU]")]
    public class InvoiceDocumentWHCUView:Directory<InvoiceDocumentWHCUView>, IEntityView
    {
        [DataMember, FieldMap("id")]
        private int _id;
        [DataMember, FieldMap("Бюджет")]
        private byte _budget;
        [DataMember, FieldMap("SourceWarehouseDivision_ID")]
        private int _warehouseDivisionId;
        [DataMember, FieldMap("DestinationHCU_ID")]
        private Guid _hcuId;
        [DataMember, FieldMap("SourceWarehouseDivision")]
        private string _warehouseDivisionFrom;
        [DataMember, FieldMap("DestinationHCU")]
        private string _hcuName;
        [DataMember, FieldMap("DestinationPostalAddress")]
        private string _hcuPostalAddress;
        [DataMember, FieldMap("Номер_документа")]
        private string _documentNumber;
        [DataMember, FieldMap("Дата_создания")]
        private DateTime _createdDate;
        [DataMember, FieldMap("DocSumm")]
        private decimal _docSumm;
        

        /// <summary>
        /// Returns _id boxed as an object, so it is never null.
        /// </summary>
        public override object Identifier
        {
            get { return _id; }
        }

        public int Id { get { return _id; } }
        public byte Budget { get { return _budget; } }
        public int WarehouseDivisionId { get { return _warehouseDivisionId; } }
        public Guid HcuId { get { return _hcuId; } }
        [Field("Склад - отправитель")]
        public string WarehouseDivisionFrom { get { return _warehouseDivisionFrom; } }
        [Field("ЛПУ - получатель")]
        public string HcuName { get { return _hcuName; } }
        public string HcuPostalAddress { get { return _hcuPostalAddress; } }
        [Field("№ накладной")]
        public string DocumentNumber { get { return _documentNumber; } }
        [Field("Дата ввода")]
        public DateTime CreatedDate { get { return _createdDate; } }
        [Field("Сумма")]
        public decimal DocSumm { get { return _docSumm; } }       

        /// <summary>
        /// Declared new, so it hides any inherited member of this name rather than overriding it.
        /// The lookup matches InvoiceDocumentWHCU rows on _id and returns the sole hit. Zero hits
        /// and several hits both reach the throw.
        /// </summary>
        public new Entity GetExtendEntity()
        {
            Condition cond = new Condition("_id", Comparison.Equal, _id);
            List<InvoiceDocumentWHCU> list = Directory<InvoiceDocumentWHCU>.Get(this.DataProxy,cond);
            if (list.Count == 1)
                return list[0];

            throw new Exception("По одному идентификатору найдено более одного перемещения");
        }

        public new Type GetExtendEntityType()
        {
            return typeof(InvoiceDocumentWHCU);
        }
    }
}
