/*
 * Holds one row of the warehouse drugs view: an invoice position with its drug, batch,
 * certificate, supplier, warehouse and organization details. Plain setters just store values and
 * never touch the inherited Saved flag, and the class has no Save method. Several read-only
 * properties build display text from the fields, such as the zero-padded ISN, the purchase period
 * line and the full drug and supplier descriptions. Selected and CountToReplace are plain
 * properties without DataMember or FieldMap, so they are filled by callers rather than loaded from
 * the view. Identifier returns null, so rows have no directory key.
 */
using System;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;
using System.Runtime.Serialization;

namespace GALBERIX.DorroDex.Entities.Drug
{
    /// <summary>
    /// Препарат на складе
    /// </summary>
    [TableMap("[gtbenefit].[VW_WarehouseDrugs]")]
    [DataContract]
    public class WarehouseDrugs : Directory<WarehouseDrugs>
    {
        #region Поля

        /// <summary>
        /// Each field below maps to one view column through FieldMap and is carried by the data
        /// contract through DataMember.
        /// </summary>
        [DataMember]
        [FieldMap("isEssential")]
        private bool _isEssential;

        /// <summary>
        /// Also the source of the ISN display string built further down.
        /// </summary>
        [DataMember]
        [FieldMap("InvoicePosition_ID")]
        private int _invoicePositionId;

        /// <summary>
        /// The value 3 makes Comment return an empty string instead of the stored reason.
        /// </summary>
        [DataMember]
        [FieldMap("InvoicePositionState")]
        private byte _invoicePositionState;

        /// <summary>
        /// Price, SumPrice and VAT are loaded separately from the view and are not calculated from
        /// one another here.
        /// </summary>
        [DataMember]
        [FieldMap("Price")]
        private decimal _price;

        [DataMember]
        [FieldMap("SumPrice")]
        private decimal _sumPrice;

        [DataMember]
        [FieldMap("VAT")]
        private decimal _vat;

        [DataMember]
        [FieldMap("Series")]
        private string _series;

        [DataMember]
        [FieldMap("DrugProducer")]
        private string _producer;

        [DataMember]
        [FieldMap("DrugProducerId")]
        private Guid? _producerId;

        /// <summary>
        /// Nullable. FullDrugName writes it as dd.MM.yyyy, or leaves that part empty when it is
        /// null.
        /// </summary>
        [DataMember]
        [FieldMap("ExpirationDate")]
        private DateTime? _expirationDate;

        [DataMember]
        [FieldMap("AnalysisNumber")]
        private string _analysisNumber;

        [DataMember]
        [FieldMap("AnalysisDate")]
        private DateTime? _analysisDate;

        [DataMember]
        [FieldMap("Contractor_ID")]
        private Guid? _contractorId;

        [DataMember]
        [FieldMap("Contractor")]
        private string _contractor;

        [DataMember]
        [FieldMap("InvoiceCWNumber")]
        private string _documentNumber;

        [DataMember]
        [FieldMap("InvoiceCW_ID")]
        private int _documentId;

        [DataMember]
        [FieldMap("InvoiceCWCreatedDate")]
        private DateTime _invoiceCreatedDate;

        [DataMember]
        [FieldMap("InputDocumentNumber")]
        private string _inputDocumentNumber;

        /// <summary>
        /// Not nullable, unlike ExpirationDate and AnalysisDate. FullContractorName always formats
        /// it as dd.MM.yyyy.
        /// </summary>
        [DataMember]
        [FieldMap("InputDocumentDate")]
        private DateTime _inputDocumentDate;

        [DataMember]
        [FieldMap("PurchaseType_ID")]
        private int _purchaseTypeId;

        [DataMember]
        [FieldMap("Certificate_ID")]
        private int _certificateId;

        /// <summary>
        /// Appears after "серт:" in FullDrugName.
        /// </summary>
        [DataMember]
        [FieldMap("CertificateNumber")]
        private string _certificateNumber;

        [DataMember]
        [FieldMap("DrugCode")]
        private string _drugCode;

        [DataMember]
        [FieldMap("DrugName")]
        private string _drugName;

        [DataMember]
        [FieldMap("Drug_ID")]
        private int? _drugId;

        /// <summary>
        /// PartCount is an integer, while DecimalCount holds the quantity as a decimal under the
        /// "Количество" caption.
        /// </summary>
        [DataMember]
        [FieldMap("PartCount")]
        private int _partCount;

        [DataMember]
        [FieldMap("DecimalCount")]
        private decimal _decimalCount;

        [DataMember]
        [FieldMap("DrugDosage")]
        private string _drugDosage;

        [DataMember]
        [FieldMap("WarehouseDivision_ID")]
        private int? _warehouseDivisionID;

        [DataMember]
        [FieldMap("WarehouseDivisionName")]
        private string _warehouseDivisionName;

        [DataMember]
        [FieldMap("Organization_ID")]
        private Guid? _organizationId;

        [DataMember]
        [FieldMap("OrganizationType_ID")]
        private Guid? _organizationTypeId;

        [DataMember]
        [FieldMap("OrganizationName")]
        private string _organizationName;

        [DataMember]
        [FieldMap("DrugItemState")]
        private byte _drugItemState;

        /// <summary>
        /// Nullable here, so a row can have no budget value.
        /// </summary>
        [DataMember]
        [FieldMap("Budget")]
        private byte? _budget;

        /// <summary>
        /// Read only through Comment, which hides it when InvoicePositionState is 3.
        /// </summary>
        [DataMember]
        [FieldMap("Причина_неоприходования")]
        private string _comment;

        [DataMember]
        [FieldMap("ContractorCity")]
        private string _contractorCity;

        /// <summary>
        /// Decides whether Purchase produces any text: a null year gives an empty string.
        /// </summary>
        [DataMember]
        [FieldMap("PurchaseYear")]
        private int? _purchaseYear;

        [DataMember]
        [FieldMap("PurchasePeriod")]
        private string _purchasePeriod;

        /// <summary>
        /// Stored under the hcu name, but mapped to the LpuId and Lpu columns.
        /// </summary>
        [DataMember]
        [FieldMap("LpuId")]
        private Guid? _hcuId;

        [DataMember]
        [FieldMap("Lpu")]
        private string _hcuName;

        #endregion

        /// <summary>
        /// Passes the proxy to the base class. Nothing in this class calls DataProxy itself.
        /// </summary>
        public WarehouseDrugs(IBenefitProxy proxy)
            : base(proxy)
        { }

        public WarehouseDrugs()
        { }

        /// <summary>
        /// Always null, so no row can be told apart from another through Identifier.
        /// </summary>
        public override Object Identifier { get { return null; } }

        /// <summary>
        /// Not a DataMember, so it is neither loaded from the view nor serialized. It holds the
        /// caller's row selection, shown under a blank caption.
        /// </summary>
        [Field(" ")]
        public Boolean Selected { get; set; }

        [Field("ЖВНЛС")]
        public Boolean IsEssential
        {
            get { return this._isEssential; }
            // Setters here only assign the value. Unlike the editable directories, they do not
            // clear Saved.
            set { this._isEssential = value; }
        }

        public Int32 InvoicePositionId
        {
            get { return this._invoicePositionId; }
            set { this._invoicePositionId = value; }
        }

        [Field("InvoicePositionState")]
        public Byte InvoicePositionState
        {
            get { return this._invoicePositionState; }
            set { this._invoicePositionState = value; }
        }

        [Field("Цена")]
        public Decimal Price
        {
            get { return this._price; }
            set { this._price = value; }
        }
        [Field("Сумма")]
        public Decimal SumPrice
        {
            get { return this._sumPrice; }
            set { this._sumPrice = value; }
        }

        [Field("НДС")]
        public Decimal Vat
        {
            get { return this._vat; }
            set { this._vat = value; }
        }

        [Field("Серия")]
        public String Series
        {
            get { return this._series; }
            set { this._series = value; }
        }

        [Field("Производитель")]
        public String Producer
        {
            get { return this._producer; }
            set { this._producer = value; }
        }

        public Guid? ProducerId
        {
            get { return this._producerId; }
            set { this._producerId = value; }
        }

        public DateTime? ExpirationDate
        {
            get { return this._expirationDate; }
            set { this._expirationDate = value; }
        }

        [Field("№ анализа")]
        public String AnalysisNumber
        {
            get { return this._analysisNumber; }
            set { this._analysisNumber = value; }
        }

        [Field("Дата анализа")]
        public DateTime? AnalysisDate
        {
            get { return this._analysisDate; }
            set { this._analysisDate = value; }
        }

        public Guid? ContractorId
        {
            get { return this._contractorId; }
            set { this._contractorId = value; }
        }

        [Field("Поставщик")]
        public String Contractor
        {
            get { return this._contractor; }
            set { this._contractor = value; }
        }

        [Field("№ приходной накладной")]
        public String DocumentNumber
        {
            get { return this._documentNumber; }
            set { this._documentNumber = value; }
        }

        [Field("ISN")]
        public String ISN { get { return this._invoicePositionId.ToString().PadLeft(6, '0'); } }

        public Int32 DocumentId
        {
            get { return this._documentId; }
            set { this._documentId = value; }
        }

        [Field("Дата поступления")]
        public DateTime InvoiceCreatedDate
        {
            get { return this._invoiceCreatedDate; }
            set { this._invoiceCreatedDate = value; }
        }

        [Field("№ входящего документа")]
        public String InputDocumentNumber
        {
            get { return this._inputDocumentNumber; }
            set { this._inputDocumentNumber = value; }
        }

        [Field("Дата входящего документа")]
        public DateTime InputDocumentDate
        {
            get { return this._inputDocumentDate; }
            set { this._inputDocumentDate = value; }
        }

        public Int32 PurchaseTypeId
        {
            get { return this._purchaseTypeId; }
            set { this._purchaseTypeId = value; }
        }

        public Int32 CertificateId
        {
            get { return this._certificateId; }
            set { this._certificateId = value; }
        }

        [Field("№ сертификата")]
        public String CertificateNumber
        {
            get { return this._certificateNumber; }
            set { this._certificateNumber = value; }
        }
        [Field("Код")]
        public String DrugCode
        {
            get { return this._drugCode; }
            set { this._drugCode = value; }
        }

        [Field("Наименование")]
        public String DrugName
        {
            get { return this._drugName; }
            set { this._drugName = value; }
        }

        public Int32? DrugId
        {
            get { return this._drugId; }
            set { this._drugId = value; }
        }

        public Int32 PartCount
        {
            get { return this._partCount; }
            set { this._partCount = value; }
        }

        /// <summary>
        /// количество препарата
        /// </summary>
        [Field("Количество")]
        public Decimal DecimalCount
        {
            get { return this._decimalCount; }
            set { this._decimalCount = value; }
        }

        [Field("Дозировка")]
        public String DrugDosage
        {
            get { return this._drugDosage; }
            set { this._drugDosage = value; }
        }

        public Int32? WarehouseDivisionID
        {
            get { return this._warehouseDivisionID; }
            set { this._warehouseDivisionID = value; }
        }

        /// <summary>
        /// Склад, где размещен препарат
        /// </summary>
        [Field("Склад")]
        public String WarehouseDivisionName
        {
            get { return this._warehouseDivisionName; }
            set { this._warehouseDivisionName = value; }
        }

        public Guid? OrganizationId
        {
            get { return this._organizationId; }
            set { this._organizationId = value; }
        }

        public Guid? OrganizationTypeId
        {
            get { return this._organizationTypeId; }
            set { this._organizationTypeId = value; }
        }

        [Field("Организация")]
        public String OrganizationName
        {
            get { return this._organizationName; }
            set { this._organizationName = value; }
        }

        public Byte DrugItemState
        {
            get { return this._drugItemState; }
            set { this._drugItemState = value; }
        }

        public Byte? Budget
        {
            get { return this._budget; }
            set { this._budget = value; }
        }

        public String Comment
        {
            get
            {
                // State 3 blanks the reason text. Every other state returns the stored value,
                // which may be null.
                return (this._invoicePositionState == 3) ? "" : this._comment;
            }
        }

        /// <summary>
        /// FullContractorName adds the ", " separator before this city only when it is not null or
        /// empty.
        /// </summary>
        public String ContractorCity { get { return this._contractorCity; } }

        /// <summary>
        /// For a non-null year, the result is the period text, a space, the year and the suffix
        /// "года". A null period still produces the leading space.
        /// </summary>
        public String Purchase { get { return (this._purchaseYear == null) ? "" : this._purchasePeriod + " " + this._purchaseYear + " года"; } }

        /// <summary>
        /// Not mapped or serialized. It stays null until a caller sets a quantity.
        /// </summary>
        public Decimal? CountToReplace { get; set; }

        /// <summary>
        /// Полное наименование препарата с серией, местом производства и сроком годности
        /// </summary>
        public String FullDrugName { get { return this._drugName + ", " + this._producer + ", серт: " + this._certificateNumber + ", годен до " + (this._expirationDate == null ? "" : ((DateTime)this._expirationDate).ToString("dd.MM.yyyy")); } }

        /// <summary>
        /// Поставщик с данными документа, по которому пришло лекарство
        /// </summary>
        public String FullContractorName { get { return this._contractor + (String.IsNullOrEmpty(this._contractorCity) ? "" : ", ") + this._contractorCity + ", счет-фактура № " + this._inputDocumentNumber + " от " + this._inputDocumentDate.ToString("dd.MM.yyyy"); } }

        /// <summary>
        /// Если препарат принадлежит ЛПУ, то идентификатор ЛПУ
        /// </summary>
        public Guid? HcuId
        {
            get { return this._hcuId; }
            set { this._hcuId = value; }
        }

        [Field("Для ЛПУ:")]
        public String HcuName
        {
            // Display name for HcuId under the "Для ЛПУ:" caption, loaded from the Lpu column.
            get { return _hcuName; }
            set { _hcuName = value; }
        }
    }
}
