/*
 * Read-only row of the VW_InvoiceCW view. Each private field carries a FieldMap column name and a
 * DataMember mark and is exposed only through a getter, so nothing in this class assigns the
 * values; they come in through the mapping framework or serialization. Properties with a Field
 * attribute also carry a display caption, while Id, Budget and PurchaseId have none. Through
 * IEntityView the row leads to its fuller record: GetExtendEntity queries InvoiceDocumentCW by the
 * same _id, and GetExtendEntityType reports that type without touching the database.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;
using GALBERIX.DorroDex.Entities.ConstRefs;
using GALBERIX.DorroDex.Entities.Organizations;

namespace GALBERIX.DorroDex.Entities.Documents
{
    #region InvoiceCWView

    /// <summary>
    /// Определяет сущность, представляющую списки закупок
    /// </summary>
    [DataContract]
    [TableMap("[gtbenefit].[VW_InvoiceCW]")]
    public class InvoiceCWView : Directory<InvoiceCWView>, IEntityView
    {
        #region Геттеры, сеттеры

        /// <summary>
        /// Идентификатор в БД.
        /// </summary>
        [FieldMap("id")]
        [DataMember]
        private int _id;
        /// <summary>
        /// The int key is boxed into object here; Id returns the same field typed as int.
        /// </summary>
        public override object Identifier
        {
            get { return _id; }
        }
        public int Id
        {
            get { return _id; }
        }


        /// <summary>
        /// Название бюджета.
        /// </summary>
        [FieldMap("Budget")]
        [DataMember]
        private byte _budget;
        /// <summary>
        /// Kept as a raw byte code with no caption; nothing in this class turns it into a name.
        /// </summary>
        public byte Budget
        {
            get { return _budget; }
        }

        /// <summary>
        /// Номер документа.
        /// </summary>
        [FieldMap("DocumentNumber")]
        [DataMember]
        private string _documentNumber;
        [Field("№ накладной")]
        public string DocumentNumber
        {
            get { return _documentNumber; }
        }

        /// <summary>
        /// Дата создания.
        /// </summary>
        [FieldMap("CreatedDate")]
        [DataMember]
        private DateTime _createdDate;
        [Field("Дата ввода")]
        public DateTime CreatedDate
        {
            get { return _createdDate; }
        }

        /// <summary>
        /// Сумма документа.
        /// </summary>
        [FieldMap("DocSumm")]
        [DataMember]
        private decimal _docSumm;
        [Field("Сумма")]
        public decimal DocSumm
        {
            get { return _docSumm; }
        }

        /// <summary>
        /// Контрагент.
        /// </summary>
        [FieldMap("Contractor")]
        [DataMember]
        private string _contractor;

        [Field("Поставщик")]
        public string Contractor
        {
            get { return _contractor; }
        }

        [FieldMap("InputDocumentNumber")]
        [DataMember]
        private string _inputDocumentNumber;
        [Field("№ входящего документа")]
        public string InputDocumentNumber
        {
            get { return _inputDocumentNumber; }
        }


        /// <summary>
        /// Nullable, unlike CreatedDate, so a row without an incoming document date carries null
        /// here.
        /// </summary>
        [FieldMap("InputDocumentDate")]
        [DataMember]
        private DateTime? _inputDocumentDate;

        [Field("Дата составления")]
        public DateTime? InputDocumentDate
        {
            get { return _inputDocumentDate; }
        }

        /// <summary>
        /// The column name is Cyrillic while the property name is English; renaming the column text
        /// breaks the mapping for this field only.
        /// </summary>
        [FieldMap("Закупка_ID")]
        [DataMember]
        private int _purchaseId;

        public int PurchaseId
        {
            get { return _purchaseId; }
        }

        [FieldMap("PurchaseType")]
        [DataMember]
        private string _purchaseType;
        [Field("Вид закупки")]
        public string PurchaseType
        {
            get { return _purchaseType; }
        }

        [FieldMap("Purchase")]
        [DataMember]
        private string _purchaseNumber;
        [Field("№ закупки")]
        public string PurchaseNumber
        {
            get { return _purchaseNumber; }
        }

        [FieldMap("ContractorAddress")]
        [DataMember]
        private string _contractorAddress;
        [Field("Адрес поставщика")]
        public string ContractorAddress
        {
            get { return _contractorAddress; }
        }

        [FieldMap("ContractorCode")]
        [DataMember]
        private string _contractorCode;
        [Field("Код поставщика")]
        public string ContractorCode
        {
            get { return _contractorCode; }
        }

        [FieldMap("WarehouseDivision")]
        [DataMember]
        private string _warehouseDivision;
        [Field("Отдел склада")]
        public string WarehouseDivision
        {
            get { return _warehouseDivision; }
        }

        [FieldMap("Номер_закупки")]
        [DataMember]
        private string _auctionNumber;
        [Field("№ аукциона")]
        public string AuctionNumber
        {
            get { return _auctionNumber; }
        }

        [FieldMap("Номер_лота")]
        [DataMember]
        private string _auctionLeadAndLin;
        [Field("Лот")]
        public string AuctionLeadAndLin
        {
            get { return _auctionLeadAndLin; }
        }

        [FieldMap("Все_позиции_оприходованы")]
        [DataMember]
        private bool _allPositionCertified;
        [Field("Оприходована")]
        public bool AllPositionCertified
        {
            get { return _allPositionCertified; }
        }

        [FieldMap("Семь_нозологий")]
        [DataMember]
        private bool _sevenNosologies;
        [Field("7 нозологий")]
        public bool SevenNosologies
        {
            get { return _sevenNosologies; }
        }



        #endregion

        #region Реализация IEntityView


        /// <summary>
        /// Возвращает документ с расширенной информацией. Для данного класса - InvoiceDocumentCW.
        /// </summary>
        /// <returns>Документ с расширенной информацией (InvoiceDocumentCW).</returns>
        public Entity GetExtendEntity()
        {
            // Looks the extended document up by this row's own _id through the row's DataProxy, so
            // the view and InvoiceDocumentCW must share one key for the same invoice.
            List<InvoiceDocumentCW> documentExt = Directory<InvoiceDocumentCW>.Get(DataProxy, new Condition("_id", Comparison.Equal, this._id));
            // Exactly one match is returned as is; two matches, or no match at all, fall through
            // to the throw below.
            if (documentExt.Count == 1)
            {
                return documentExt[0];
            }
            else
            {
                // Callers get a plain Exception rather than a validation result, so any match
                // count other than one aborts the lookup.
                throw new Exception("По одному идентификатору найдено более одной накладной");
            }
        }

        /// <summary>
        /// Возвращает тип класса, содержащийго расширенную информацию. Для данного класса - InvoiceDocumentCW.
        /// </summary>
        public Type GetExtendEntityType()
        {
            // Answers without a query and without using DataProxy.
            return typeof(InvoiceDocumentCW);
        }

        #endregion
    }

    #endregion
}
