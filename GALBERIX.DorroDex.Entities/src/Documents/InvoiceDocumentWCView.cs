/*
 * Exposes one row of a database view of invoice documents as a read-only object, with the document
 * number, creation date, sum, budget byte, source warehouse division and the destination
 * contractor's name, addresses and tax codes. The private fields carry DataMember and FieldMap, so
 * their values arrive through data-contract serialization and the column mapping, and the
 * properties only hand them back. Identifier and Id both return the integer id. GetExtendEntity
 * uses that same id to load the full InvoiceDocumentWC entity, and GetExtendEntityType names that
 * target type, which is how the class meets the IEntityView contract.
 */
using System;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Mapping;
using GALBERIX.DorroDex.Entities.Directories.Framework;


namespace GALBERIX.DorroDex.Entities.Documents
{
    /// <summary>
    /// The class maps a view and none of its properties has a setter, so changing a value means
    /// changing the view's columns and the matching FieldMap names, not this code.
    /// </summary>
    [TableMap("[gtbenefit].[VW_InvoiceWC]")]
    [DataContract]
    public class InvoiceDocumentWCView : Directory<InvoiceDocumentWCView>, IEntityView
    {
        // Идентификатор
        [DataMember, FieldMap("id")]
        private Int32 _id;

        // Тип финансирования
        [DataMember, FieldMap("Бюджет")]
        private Byte _budget;

        // Склад , из которого отправлен документ
        [DataMember, FieldMap("SourceWarehouseDivision")]
        private string _warehouseDivisionFrom;

        // 5 Поставщик
        [DataMember, FieldMap("DestinationContractor")]
        private String _pharmacyName;

        // Юридический адрес
        [DataMember, FieldMap("DestinationLegalAddress")]
        private String _contractorLegalAddress;

        // Почтовый адрес
        [DataMember, FieldMap("DestinationPostalAddress")]
        private String _contractorPostalAddress;

        // ИНН
        [DataMember, FieldMap("DestinationInn")]
        private String _contractorInn;

        // КПП
        [DataMember, FieldMap("DestinationKpp")]
        private String _contractorKpp;

        // 1 Номер документа
        [DataMember, FieldMap("Номер_документа")]
        private String _documentNumber;

        // 2 Дата создания
        [DataMember, FieldMap("Дата_создания")]
        private System.DateTime _createdDate;

        // 3 Сумма
        [DataMember, FieldMap("DocSumm")]
        private decimal _docSumm;

        /// <summary>
        /// Returns the boxed _id, which is the same value GetExtendEntity filters on; a view row
        /// and its extended entity therefore share one key.
        /// </summary>
        public override object Identifier
        {
            get { return _id; }
        }

         /// <summary>
        /// Идентификатор
        /// </summary>
        public Int32 Id
        {
            get
            {
                return this._id;
            }
        }


        /// <summary>
        /// Бюджет
        /// </summary>
         public Byte Budget
        {
            get
            {
                return this._budget;
            }
        }

        /// <summary>
        /// Склад , из которого отправлен документ
        /// </summary>
         [Field("Склад - отправитель")]
        public string WarehouseDivisionFrom
        {
            get
            {
                // Returned exactly as mapped, so it is null when the view gives no source
                // division.
                return _warehouseDivisionFrom;
            }
        }

        /// <summary>
        /// Поставщик
        /// </summary>
         [Field("Поставщик")]
        public String ContractorName
        {
            get
            {
                // ContractorName reads _pharmacyName, which is filled from the
                // DestinationContractor column; both names hold the same value.
                return this._pharmacyName;
            }
        }

        /// <summary>
        /// Юридический адрес
        /// </summary>
        public String ContractorLegalAddress
        {
            get
            {
                return this._contractorLegalAddress;
            }
        }

        /// <summary>
        /// Почтовый адрес
        /// </summary>
        public String ContractorPostalAddress
        {
            get
            {
                return this._contractorPostalAddress;
            }
        }

        /// <summary>
        /// ИНН
        /// </summary>
        public String ContractorInn
        {
            get
            {
                return this._contractorInn;
            }
        }

        /// <summary>
        /// КПП
        /// </summary>
         [Field("Поставщик")]
        public String ContractorKpp
        {
            get
            {
                return this._contractorKpp;
            }
        }

        /// <summary>
        /// Номер документа
        /// </summary>
         [Field("№ накладной")]
        public String DocumentNumber
        {
            get
            {
                return this._documentNumber;
            }
        }

        /// <summary>
        /// Дата создания
        /// </summary>
         [Field("Дата ввода")]
        public System.DateTime CreatedDate
        {
            get
            {
                return this._createdDate;
            }
        }

        /// <summary>
        /// Сумма
        /// </summary>
         [Field("Сумма")]
        public decimal DocSumm
        {
            get
            {
                // The sum is returned as stored, with no rounding applied.
                return this._docSumm;
            }
        }

        /// <summary>
        /// Получить расширение отображения
        /// </summary>
        public Entity GetExtendEntity()
        {
            // Queries the InvoiceDocumentWC directory through this object's DataProxy, matching
            // its "_id" field to this row's id. A single match is returned as the extended entity.
            // Any other count, zero included, raises a plain Exception instead of returning null,
            // so callers must be ready for that exception when the view row has no matching
            // document.
            var nav = Directory<InvoiceDocumentWC>.Get(DataProxy, new Condition("_id", Comparison.Equal, _id));

            // По идентификатору должен быть найден ровно один документ
            if (nav.Count == 1)
                return nav[0];
            else
                throw new Exception("По одному идентификатору найдено более одного перемещения");
        }

        /// <summary>
        /// Получить тип для расширения
        /// </summary>
        public Type GetExtendEntityType()
        {
            // Names the type that GetExtendEntity loads, so a caller can learn the target type
            // without running the query.
            return typeof(InvoiceDocumentWC);
        }

    }
}
