/*
 * A read-only row of a database view listing warehouse-to-warehouse invoices: id, budget, source
 * and destination division names, number, creation date and sum. Properties marked with Field
 * carry display captions. Through IEntityView, GetExtendEntity loads the full InvoiceDocumentWW
 * with the same id, and GetExtendEntityType reports that type.
 */
using System;
using System.Collections.Generic;
using GALBERIX.DorroDex.Entities.Mapping;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using GALBERIX.DorroDex.Entities.Directories.Framework;

namespace GALBERIX.DorroDex.Entities.Documents
{
    [TableMap("[gtbenefit].[VW_InvoiceWW]")]
    [DataContract]
    public class InvoiceDocumentWWView : Directory<InvoiceDocumentWWView>, IEntityView
    {
        /// <summary>
        /// The same id keys both this view row and the full InvoiceDocumentWW loaded in
        /// GetExtendEntity.
        /// </summary>
        [FieldMap("id")]
        [DataMember]
        private int _id;
        [FieldMap("Бюджет")]
        [DataMember]
        private byte _budget;
        [FieldMap("SourceWarehouseDivision")]
        [DataMember]
        private string _warehouseDivisionFrom;
        [FieldMap("DestinationWarehouseDivision")]
        [DataMember]
        private string _warehouseDivisionTo;
        [FieldMap("Номер_документа")]
        [DataMember]
        private string _documentNumber;
        [FieldMap("Дата_создания")]
        [DataMember]
        private DateTime _createdDate;
        [FieldMap("DocSumm")]
        [DataMember]
        private decimal _docSumm;

        #region Свойства

        public override object Identifier
        {
            get
            {
                return _id;
            }
        }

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

        [Field("Склад - отправитель")]
        public string WarehouseDivisionFrom
        {
            get
            {
                return _warehouseDivisionFrom;
            }
        }

        [Field("Склад - получатель")]
        public string WarehouseDivisionTo
        {
            get
            {
                return _warehouseDivisionTo;
            }
        }

        /// <summary>
        /// Strips every non-digit, for example "Division 12, bldg 3" gives "123". Regex.Replace
        /// throws ArgumentNullException if the destination name is null.
        /// </summary>
        public string WarehouseDivisionToNumber
        {
            get
            {
                return Regex.Replace(_warehouseDivisionTo, "[^0-9]+", "");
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
        #endregion

        /// <summary>
        /// Any count other than exactly one throws the same exception, including when nothing is
        /// found.
        /// </summary>
        public Entity GetExtendEntity()
        {
            List<InvoiceDocumentWW> mos = Directory<InvoiceDocumentWW>.Get(DataProxy, new Condition ("_id", Comparison.Equal, _id));

            if (mos.Count == 1)
            {
                return (Entity)mos[0];
            }
            else
            {
                throw new Exception("По одному идентификатору найдено более одного перемещения");
            }
        }

        /// <summary>
        /// Reports the type that GetExtendEntity returns, without loading anything.
        /// </summary>
        public Type GetExtendEntityType()
        {
            return typeof(InvoiceDocumentWW);
        }
    }
}
