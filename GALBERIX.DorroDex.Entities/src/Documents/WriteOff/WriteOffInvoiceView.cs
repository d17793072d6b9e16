using System;
using GALBERIX.DorroDex.Entities.Mapping;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using System.Runtime.Serialization;

namespace GALBERIX.DorroDex.Entities.Documents.WriteOff
{
    /// <summary>
    /// Представление документа - Акт окончательного списания ЛС
    /// </summary>
    [DataContract]
    [TableMap("[gtbenefit].[VW_WriteOff]")]
    public class WriteOffInvoiceView : Directory<WriteOffInvoiceView>, IEntityView
    {
        /// <summary>
        /// The identifier is the act id, the same key used to load the full WriteOffInvoice.
        /// </summary>
        public override object Identifier
        {
            get { return _id; }
        }

        [FieldMap("id"), DataMember]
        private int _id;

        public int Id
        {
            get { return _id; }
        }

        /// <summary>
        /// Бюджет
        /// </summary>
        [FieldMap("Бюджет")]
        [DataMember]
        private Byte _budget;

        /// <summary>
        /// Бюджет
        /// </summary>
        public Byte Budget
        {
            // Budget is a byte code; in Document only 1 and 2 pass validation.
            get { return _budget; }
        }

        /// <summary>
        /// Причина списания
        /// </summary>
        [DataMember]
        [FieldMap("WriteOffReason")]
        private String _writeOffReason;

        /// <summary>
        /// Причина списания
        /// </summary>
        [Field("Причина списания")]
        public String WriteOffReason
        {
            get { return _writeOffReason; }
        }

        /// <summary>
        /// Наименование подразделения, в котором списывались лекарственные средства
        /// </summary>
        [FieldMap("WarehouseDivision")]
        [DataMember]
        private String _warehouseDivision;

        /// <summary>
        /// Наименование подразделения, в котором списывались лекарственные средства
        /// </summary>
        [Field("Отдел склада")]
        public String WarehouseDivision
        {
            get { return _warehouseDivision; }
        }

        /// <summary>
        /// Организация
        /// </summary>
        [FieldMap("Organization")]
        [DataMember]
        protected String _organization;

        /// <summary>
        /// Организация
        /// </summary>
        [Field("Организация")]
        public String Organization
        {
            get { return _organization; }
        }

        /// <summary>
        /// Идентификатор организации
        /// </summary>
        [FieldMap("Organization_ID")]
        [DataMember]
        protected Guid? _organizationId;

        /// <summary>
        /// Идентификатор организации
        /// </summary>
        public Guid? OrganizationID
        {
            get { return _organizationId; }
        }

        /// <summary>
        /// Номер документа
        /// </summary>
        [FieldMap("Номер_документа")]
        [DataMember]
        private String _documentNumber;

        /// <summary>
        /// Номер документа
        /// </summary>
        [Field("№ накладной")]
        public String DocumentNumber
        {
            get { return _documentNumber; }
        }



        /// <summary>
        /// Дата ввода документа
        /// </summary>
        [FieldMap("Дата_создания")]
        [DataMember]
        private DateTime _createdDate;

        /// <summary>
        /// Дата ввода документа
        /// </summary>
        [Field("Дата ввода")]
        public DateTime CreatedDate
        {
            get { return _createdDate; }
        }


        /// <summary>
        /// Сумма документа
        /// </summary>
        [FieldMap("DocSumm")]
        [DataMember]
        private Decimal _docSumm;

        /// <summary>
        /// Сумма документа
        /// </summary>
        [Field("Сумма")]
        public Decimal DocSumm
        {
            get { return _docSumm; }
        }


        /// <summary>
        /// Loads the editable act behind this view row by its id. The act is returned only when
        /// exactly one matches; zero or several matches throw.
        /// </summary>
        public Entity GetExtendEntity()
        {
            // The condition names the private field, as the other lookups in these entities do.
            // Renaming _id in WriteOffInvoice must be matched here.
            var list = Directory<WriteOffInvoice>.Get(
                                      DataProxy,
                                      new Condition("_id", Comparison.Equal, _id));
            if (list.Count == 1)
            {
                return list[0];
            }
            throw new Exception("По одному идентификатору найдено более одного акта списания");
        }

        /// <summary>
        /// Always WriteOffInvoice, the type that GetExtendEntity returns.
        /// </summary>
        public Type GetExtendEntityType()
        {
            return typeof(WriteOffInvoice);
        }
    }
}
