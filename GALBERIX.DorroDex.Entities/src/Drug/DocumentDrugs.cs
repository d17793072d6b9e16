/*
 * Maps one row of a received-invoice-positions view into a serializable object whose private
 * fields are filled by FieldMap column names and exposed mostly through simple properties, some
 * carrying Field captions. Three properties fetch related data lazily through the DataProxy passed
 * to the constructor and cache what they find: the invoice document view, the old-drug input view
 * and the matching InvoiceCWDrugItem. That last item backs all the Cw* and write-off count
 * properties, so they depend on its lookup succeeding. ConvertToWarehouseDrugs copies the loaded
 * row fields into a new WarehouseDrugs without touching any of the lazy lookups.
 */
using System;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;

namespace GALBERIX.DorroDex.Entities.Drug
{
    /// <summary>
    /// Read-only row of the document-drugs view; each row is one received invoice position with its
    /// stock counts and the receipt, certificate and purchase details copied from the view.
    /// </summary>
    [TableMap("[gtbenefit].[VW_DocumentDrugs]")]
    [DataContract]
    public class DocumentDrugs : Directory<DocumentDrugs>
    {
        /// <summary>
        /// Together with _invoiceCWId this forms the key that CwDocumentDrugs uses to find the
        /// matching invoice item; it is also copied into WarehouseDrugs.
        /// </summary>
        [DataMember]
        [FieldMap("InvoicePosition_ID")]
        private int _invoicePositionId;

        [DataMember]
        [FieldMap("InvoicePositionState")]
        private byte _invoicePositionState;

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
        [FieldMap("ExpirationDate")]
        private DateTime? _expirationDate;

        [DataMember]
        [FieldMap("AnalysisNumber")]
        private string _analysisNumber;

        /// <summary>
        /// Unlike the expiration and certificate dates this is a plain DateTime, so it cannot be
        /// null; an unset value reads as DateTime.MinValue.
        /// </summary>
        [DataMember]
        [FieldMap("AnalysisDate")]
        private DateTime _analysisDate;

        /// <summary>
        /// Key for the JoinWith on _contractor and for the Association on ContractorId; both the
        /// name and the id come from this one value.
        /// </summary>
        [DataMember]
        [FieldMap("Contractor_ID")]
        private Guid _contractorId;

        /// <summary>
        /// Filled from the join on ContractorId rather than from a view column, so it stays null
        /// until that join has run.
        /// </summary>
        [JoinWith("ContractorId", "FullName")]
        public string _contractor;

        [DataMember]
        [FieldMap("InvoiceCWNumber")]
        private string _invoiceCWNumber;

        /// <summary>
        /// Used as the id in three lookups: InvoiceCwDocument, InputOldDrugDocumentView, and the
        /// _documentId condition of CwDocumentDrugs.
        /// </summary>
        [DataMember]
        [FieldMap("InvoiceCW_ID")]
        private int _invoiceCWId;

        [DataMember]
        [FieldMap("Releasedate")]
        private DateTime? _releaseDate;

        [DataMember]
        [FieldMap("Purchase")]
        private string _purchase;

        /// <summary>
        /// The three cache fields below have no DataMember, so they are not serialized; a
        /// deserialized copy starts with them null and refills them on first read only if it has a
        /// DataProxy.
        /// </summary>
        Documents.InvoiceCWView _invoiceCwDocument;

        Documents.InputOldDrugDocumentView _inputOldDrugDocumentView;

        InvoiceCWDrugItem _cwDocumentDrugs;

        [DataMember]
        [FieldMap("InvoiceCWCreatedDate")]
        private DateTime _invoiceCreatedDate;

        [DataMember]
        [FieldMap("InputDocumentNumber")]
        private string _inputDocumentNumber;

        [DataMember]
        [FieldMap("InputDocumentDate")]
        private DateTime _inputDocumentDate;

        [DataMember]
        [FieldMap("PurchaseType_ID")]
        private int _purchaseTypeId;

        [DataMember]
        [FieldMap("CertificateNumber")]
        private string _certificateNumber;

        [DataMember]
        [FieldMap("CertificateStartDate")]
        private DateTime? _certificateStartDate;

        [DataMember]
        [FieldMap("CertificateFinishDate")]
        private DateTime? _certificateFinishDate;

        [DataMember]
        [FieldMap("DeclaratorName")]
        private string _declaratorName;

        [DataMember]
        [FieldMap("RegisterOrganizationName")]
        private string _registerOrganizationName;

        [DataMember]
        [FieldMap("DrugCode")]
        private string _drugCode;

        [DataMember]
        [FieldMap("DrugName")]
        private string _drugName;

        [DataMember]
        [FieldMap("Drug_ID")]
        private int?  _drugId;

        /// <summary>
        /// Count is an int and DecimalCount a decimal, each mapped from its own column; only
        /// DecimalCount is copied by ConvertToWarehouseDrugs.
        /// </summary>
        [DataMember]
        [FieldMap("Count")]
        private int  _count;

        [DataMember]
        [FieldMap("DecimalCount")]
        private decimal _decimalCount;

        [DataMember]
        [FieldMap("DrugDosage")]
        private string _drugDosage;

        [DataMember]
        [FieldMap("DrugMeasureUnit")]
        private string _drugMeasureUnit;

        [DataMember]
        [FieldMap("DrugProducer")]
        private string _drugProducer;

        [DataMember]
        [FieldMap("DrugProducerAddress")]
        private string _drugProducerAddress;

        [DataMember]
        [FieldMap("WarehouseDivisionID")]
        private int _warehouseDivisionId;

        /// <summary>
        /// AuctionNumber and StartDateOfAcceptance are read-only and are not copied by
        /// ConvertToWarehouseDrugs either.
        /// </summary>
        [DataMember]
        [FieldMap("Номер_закупки")]
        private string _auctionNumber;

        [DataMember]
        [FieldMap("Дата_начала_приемки_товара")]
        private DateTime? _startDateOfAcceptance;

        /// <summary>
        /// A separate column from _invoiceCWId; the CwDocumentDrugs lookup compares the item's
        /// _documentId with _invoiceCWId, not with this field.
        /// </summary>
        [DataMember]
        [FieldMap("Document_ID")]
        private int _documentId;

        /// <summary>
        /// Nullable, so a row with no HCU carries null through to WarehouseDrugs.HcuId.
        /// </summary>
        [DataMember]
        [FieldMap("HCU_ID")]
        private Guid? _toHcuId;

        /// <summary>
        /// Always null, because a view row has no single key of its own; code that looks rows up or
        /// compares them by Identifier cannot tell them apart.
        /// </summary>
        public override object Identifier
        {
            get { return null; }
        }

        /// <summary>
        /// Selection flag for the UI only; it has no FieldMap or DataMember, so it is neither
        /// loaded nor sent across the service.
        /// </summary>
        [Field(" ")]
        public bool Selected { get; set; }

        /// <summary>
        /// Has no Field attribute, unlike most neighbouring properties, so it carries no caption.
        /// </summary>
        public int InvoicePositionId
        {
            get { return _invoicePositionId; }
            set { _invoicePositionId = value; }
        }

        [Field("InvoicePositionState")]
        public byte InvoicePositionState
        {
            get { return _invoicePositionState; }
            set { _invoicePositionState = value; }
        }

        [Field("Цена")]
        public decimal Price
        {
            get { return _price; }
            set { _price = value; }
        }

        [Field("Сумма")]
        public decimal SumPrice
        {
            get { return _sumPrice; }
            set { _sumPrice = value; }
        }

        [Field("НДС")]
        public decimal Vat
        {
            get { return _vat; }
            set { _vat = value; }
        }

        [Field("Серия")]
        public string Series
        {
            get { return _series; }
            set { _series = value; }
        }

        public DateTime? ExpirationDate
        {
            get { return _expirationDate; }
            set { _expirationDate = value; }
        }

        [Field("№ анализа")]
        public string AnalysisNumber
        {
            get { return _analysisNumber; }
            set { _analysisNumber = value; }
        }

        [Field("Дата анализа")]
        public DateTime AnalysisDate
        {
            get { return _analysisDate; }
            set { _analysisDate = value; }
        }

        /// <summary>
        /// Read-only; the Association links this id to the Id of Organization, the same link the
        /// JoinWith on _contractor follows.
        /// </summary>
        [Association(typeof(Organizations.Organization), "Id")]
        public Guid ContractorId
        {
            get { return _contractorId; }
        }

        /// <summary>
        /// Returns the joined name as loaded; if the join has not run this is null.
        /// </summary>
        [Field("Поставщик")]
        public string Contractor
        {
            get { return _contractor; }
        }

        [Field("№ приходной накладной")]
        public string InvoiceCWNumber
        {
            get { return _invoiceCWNumber; }
            set { _invoiceCWNumber = value; }
        }

        public int InvoiceCWId
        {
            get { return _invoiceCWId; }
        }

        public DateTime? ReleaseDate
        {
            get { return _releaseDate; }
        }

        public string Purchase
        {
            get { return _purchase; }
        }

        public Documents.InvoiceCWView InvoiceCwDocument
        {
            get 
            {
                // Loads once and caches; with no DataProxy it returns null. If zero or several
                // documents match the id, the result is null as well, and because null is not
                // cached the lookup runs again on the next read.
                if (_invoiceCwDocument == null && DataProxy != null)
                {
                    // The condition names the target type's _id field; for _invoiceCWId 5 the
                    // query asks for the InvoiceCWView whose _id is 5.
                    var list = Directory<Documents.InvoiceCWView>.Get(DataProxy, new Condition("_id",Comparison.Equal,_invoiceCWId));
                    _invoiceCwDocument = list.Count == 1 ? list[0] : null;
                }

                return _invoiceCwDocument; 
               }
        }

        public Documents.InputOldDrugDocumentView InputOldDrugDocumentView
        {
            get
            {
                if (_inputOldDrugDocumentView == null && DataProxy != null)
                {
                    // Uses the same invoice id as InvoiceCwDocument, only against the old-drug
                    // input view.
                    var list = Directory<Documents.InputOldDrugDocumentView>.Get(DataProxy, new Condition("_id", Comparison.Equal, _invoiceCWId));
                    _inputOldDrugDocumentView = list.Count == 1 ? list[0] : null;
                }

                return _inputOldDrugDocumentView;
            }
        }
        
        /// <summary>
        /// Backing lookup for the Cw* and write-off count properties below. It matches on both the
        /// position id and the invoice id.
        /// </summary>
        InvoiceCWDrugItem CwDocumentDrugs
        {
            get
            {
                if (_cwDocumentDrugs == null && DataProxy != null)
                {
                    // And means an item must match both conditions; matching on position id alone
                    // could return an item from another invoice.
                    var documentsDrug=new LogicalOperation(LogicalOperationType.And);
                    documentsDrug.Conditions.Add(new Condition("_invoicePositionId", Comparison.Equal, _invoicePositionId));
                    // For a row with position 12 and invoice 5, the query asks for items whose
                    // _invoicePositionId is 12 and _documentId is 5.
                    documentsDrug.Conditions.Add(new Condition("_documentId", Comparison.Equal, _invoiceCWId));
                     // Takes the first match without checking the count, so an empty result throws
                     // on the index. With no DataProxy the property returns null, and the count
                     // properties below then throw.
                     _cwDocumentDrugs = Directory<InvoiceCWDrugItem>.Get(DataProxy,documentsDrug)[0];
                }
                // After the first successful load this returns the same cached item on every read,
                // even if the store has changed since.
                return _cwDocumentDrugs;
            }
        }

        /// <summary>
        /// Each count property reads through CwDocumentDrugs, so the first read of any of them
        /// queries the store and every later read reuses the cached item.
        /// </summary>
        public decimal CwDrugCount
        {
            get
            {
                // Each Cw* and count property converts nothing; it returns the decimal held by the
                // cached item as it was when loaded.
                return CwDocumentDrugs.Count;
            }
        }

        public decimal CwDrugFactCount
        {
            get
            {
                return CwDocumentDrugs.InputCount;
            }
        }

        public decimal CwDrugCountByDocument
        {
            get
            {
               return CwDocumentDrugs.CountByDocument;
            }
        }

        public decimal AnalysisCount
        {
            get
            {
                return CwDocumentDrugs.AnalysisCount;
            }
        }

        /// <summary>
        /// BreakCount, OtherWriteOffCount, SurplusCount and DeficitCount all read from the same
        /// cached item, so one store query serves all four.
        /// </summary>
        public decimal BreakCount
        {
            get
            {
                return CwDocumentDrugs.BreakCount;
            }
        }

        public decimal OtherWriteOffCount
        {
            get
            {
                return CwDocumentDrugs.OtherWriteOffCount;
            }
        }

        public decimal SurplusCount
        {
            get
            {
                return CwDocumentDrugs.SurplusCount;
            }
        }

        public decimal DeficitCount
        {
            get
            {
                return CwDocumentDrugs.DeficitCount;
            }
        }

        [Field("Дата поступления")]
        public DateTime InvoiceCreatedDate
        {
            get { return _invoiceCreatedDate; }
            set { _invoiceCreatedDate = value; }
        }

        [Field("№ входящего документа")]
        public string InputDocumentNumber
        {
            get { return _inputDocumentNumber; }
            set { _inputDocumentNumber = value; }
        }

        [Field("Дата входящего документа")]
        public DateTime InputDocumentDate
        {
            get { return _inputDocumentDate; }
            set { _inputDocumentDate = value; }
        }

        public int PurchaseTypeId
        {
            get { return _purchaseTypeId; }
            set { _purchaseTypeId = value; }
        }

        [Field("№ сертификата")]
        public string CertificateNumber
        {
            get { return _certificateNumber; }
            set { _certificateNumber = value; }
        }

        /// <summary>
        /// The certificate dates, DeclaratorName and RegisterOrganizationName are read-only and are
        /// not copied by ConvertToWarehouseDrugs.
        /// </summary>
        public DateTime? CertificateStartDate
        {
            get { return _certificateStartDate; }
        }

        public DateTime? CertificateFinishDate
        {
            get { return _certificateFinishDate; }
        }

        public string DeclaratorName
        {
            get { return _declaratorName; }
        }

        public string RegisterOrganizationName
        {
            // Turns a null name into an empty string and stores it, so callers never get null
            // here.
            get { return _registerOrganizationName?? (_registerOrganizationName = ""); }
        }

        [Field("Код")]
        public string DrugCode
        {
            get { return _drugCode; }
            set { _drugCode = value; }
        }

        [Field("Наименование")]
        public string DrugName
        {
            get { return _drugName; }
            set { _drugName = value; }
        }

        public int? DrugId
        {
            get { return _drugId; }
            set { _drugId = value; }
        }

        /// <summary>
        /// Unlike DecimalCount, this value is not carried over when converting to WarehouseDrugs.
        /// </summary>
        [Field("Количество")]
        public int Count
        {
            get { return _count; }
            set { _count = value; }
        }

        public decimal DecimalCount
        {
            get { return _decimalCount; }
            set { _decimalCount = value; }
        }

        [Field("Дозировка")]
        public string DrugDosage
        {
            get { return _drugDosage; }
            set { _drugDosage = value; }
        }

        public string DrugMeasureUnit
        {
            get { return _drugMeasureUnit; }
            set { _drugMeasureUnit = value; }
        }

        [Field("Производитель")]
        public string DrugProducer
        {
            get { return _drugProducer; }
            set { _drugProducer = value; }
        }

        public string DrugProducerAddress
        {
            get { return _drugProducerAddress; }
            set { _drugProducerAddress = value; }
        }

        /// <summary>
        /// Copied to WarehouseDrugs under the name WarehouseDivisionID.
        /// </summary>
        public int WarehouseDivisionId
        {
            get { return _warehouseDivisionId; }
            set { _warehouseDivisionId = value; }
        }



        public string AuctionNumber
        {
            get { return _auctionNumber; }
        }

        public DateTime? StartDateOfAcceptance
        {
            get { return _startDateOfAcceptance; }
        }



        /// <summary>
        /// Read-only; set only from the Document_ID column.
        /// </summary>
        public int DocumentId
        {
            get { return _documentId; }
        }

        public Guid? ToHcuId
        {
            get { return _toHcuId; }
            set { _toHcuId = value; }
        }

        /// <summary>
        /// A non-null proxy here is what lets InvoiceCwDocument, InputOldDrugDocumentView and
        /// CwDocumentDrugs query the store.
        /// </summary>
        public DocumentDrugs(IBenefitProxy proxy)
            : base(proxy)
        {
        }

        /// <summary>
        /// Passes null to the base constructor in place of a proxy; the lazy lookups above run only
        /// when DataProxy is non-null, otherwise InvoiceCwDocument and InputOldDrugDocumentView
        /// return null.
        /// </summary>
        public DocumentDrugs()
            : base(null)
        {
        }

        /// <summary>
        /// Copies the row's fields into a new WarehouseDrugs. Count, SumPrice, the certificate
        /// dates, ReleaseDate, Purchase and the producer address are not carried over. The invoice
        /// number becomes DocumentNumber, and HCU_ID becomes HcuId.
        /// </summary>
        public WarehouseDrugs ConvertToWarehouseDrugs()
        {
            // Reads only the backing fields, never the lazy properties, so converting triggers no
            // store query; Contractor is copied as loaded and is null if the join has not run, and
            // Selected is not copied.
            WarehouseDrugs warehouseDrugs = new WarehouseDrugs()
                                                {
                                                    AnalysisDate = _analysisDate,
                                                    AnalysisNumber = _analysisNumber,
                                                    CertificateNumber = _certificateNumber,
                                                    DecimalCount = _decimalCount,
                                                    DocumentId = _documentId,
                                                    DrugCode = _drugCode,
                                                    DrugDosage = _drugDosage,
                                                    DrugId = _drugId,
                                                    DrugName = _drugName,
                                                    InvoiceCreatedDate = _invoiceCreatedDate,
                                                    InvoicePositionId = _invoicePositionId,
                                                    InvoicePositionState = _invoicePositionState,
                                                    DocumentNumber = _invoiceCWNumber,
                                                    Price = _price,
                                                    Series = _series,
                                                    Vat = _vat,
                                                    ExpirationDate = _expirationDate,
                                                    Producer = _drugProducer,
                                                    Contractor = _contractor,
                                                    InputDocumentDate = _inputDocumentDate,
                                                    InputDocumentNumber = _inputDocumentNumber,
                                                    PurchaseTypeId = _purchaseTypeId,
                                                    HcuId = _toHcuId,
                                                    WarehouseDivisionID = _warehouseDivisionId


                                                };

            // Each call builds a separate object, and since the copied fields are values or
            // strings, editing it does not change this row.
            return warehouseDrugs;
        }
    }
}
