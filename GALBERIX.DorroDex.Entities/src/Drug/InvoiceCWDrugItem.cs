/*
 * Models one drug position of a document, read from a view with drug, producer, certificate,
 * quantity, price and write-off fields. Quantities hang off _count: CountByDocument adds the
 * deficit back, InputCount subtracts write-offs and adds surplus, and the write-off and deficit
 * setters cap their value to what remains. Drug and certificate details load lazily through
 * DataProxy and stay cached until their id changes. Several setters ignore edits when the position
 * state is 3 and IsInvoiceElement is set. Three self-validation methods cover the default,
 * "Ввод_товара" and "Сертификат" rulesets.
 */
using System;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.Mapping;
using GALBERIX.DorroDex.Entities.Documents.Purchase;

namespace GALBERIX.DorroDex.Entities.Drug
{
    /// <summary>
    /// Позиция документа с ЛС
    /// </summary>
    [DataContract]
    [HasSelfValidation]
    [Cacheable(DirectoryCacheType.DirectoryElements)]
    [TableMap("[gtbenefit].[VW_InvoiceCWDrugs]")]
    public class InvoiceCWDrugItem : Directory<InvoiceCWDrugItem>
    {
        /// <summary>
        /// Required by the "Ввод_товара" self-validation, which reports a missing producer.
        /// </summary>
        [DataMember]
        [FieldMap("DrugProducerId")] // Производитель
        private Guid? _drugProducerId;

        /// <summary>
        /// Производитель
        /// </summary>
        public Guid? DrugProducerId
        {
            get { return _drugProducerId; }
            set { _drugProducerId = value; }
        }

        [DataMember]
        [FieldMap("InvoicePosition_ID")]
        private int? _invoicePositionId;

        /// <summary>
        /// InvoicePosition_ID
        /// </summary>
        public int? InvoicePositionId
        {
            get { return _invoicePositionId; }
            set { _invoicePositionId = value; }
        }

        /// <summary>
        /// Position state: value 3 together with IsInvoiceElement locks several setters and hides
        /// Comment, and values 2 and 3 demand a certificate in DoValidate3.
        /// </summary>
        [DataMember]
        [FieldMap("State")]
        private byte _invoicePositionState;


        /// <summary>
        /// InvoicePosition_State
        /// </summary>
        public byte InvoicePositionState
        {
            get { return _invoicePositionState; }
            set { _invoicePositionState = value; }
        }

        /// <summary>
        /// Line number of the position, quoted in every validation message to identify the row.
        /// </summary>
        [DataMember]
        [FieldMap("Number")] // Строка записи документа
        private int _number;

        /// <summary>
        /// № строки записи документа
        /// </summary>
        public int Number
        {
            get { return _number; }
            set { _number = value; }
        }
        [DataMember]
        [FieldMap("Certificate_ID")] // Сертификат
        private int? _certificateId;

        /// <summary>
        /// Сертификат
        /// </summary>
        public int? CertificateId
        {
            get { return _certificateId; }
            set { _certificateId = value; }
        }

        /// <summary>
        /// Cache for CertificateView, rebuilt when its Id no longer matches CertificateId.
        /// </summary>
        private CertificateView _certificateView;

        /// <summary>
        /// Сертификат
        /// </summary>
        private CertificateView CertificateView
        {
            get
            {
                // Reloads only through a proxy: with no DataProxy a stale or missing cache is
                // returned as is, so the result can be null. A lookup that finds no row caches an
                // empty CertificateView.
                if (_certificateView == null || _certificateView.Id != CertificateId)
                    if (DataProxy != null)
                    {
                        // Queries by _certificateId through the generic Directory lookup with this
                        // position's proxy.
                        var condition = new Condition("_id", Comparison.Equal, _certificateId);
                        var list = Directory<CertificateView>.Get(DataProxy, condition);
                        _certificateView = (list.Count > 0) ? list[0] : new CertificateView();
                    }

                return _certificateView;
            }
        }

        public string CertificateNumber
        {
            get
            {
                // Returns "" only when CertificateView is null, which happens with no proxy and
                // nothing cached; a missing certificate row yields the number of an empty
                // CertificateView instead.
                if (CertificateView != null)
                    return CertificateView.Number;
                return "";
            }
        }

        public DateTime? CertificateStartDate
        {
            get
            {
                // Null here means no certificate view at all; an empty view supplies its own
                // StartDate.
                if (CertificateView != null)
                    return CertificateView.StartDate;
                return null;
            }
        }

        public DateTime? CertificateFinishDate
        {
            get
            {
                if (CertificateView != null)
                    return CertificateView.FinishDate;
                return null;
            }
        }

        public string Declarator
        {
            get
            {
                if (CertificateView != null)
                    return CertificateView.DeclaratorId;
                return "";
            }
        }

        public string CertificateOrg
        {
            get
            {
                if (CertificateView != null)
                    return CertificateView.RegisterOrganizationName;
                return "";
            }
        }

        [DataMember]
        [FieldMap("AnalysisNumber")] // Номер анализа
        private string _analysisNumber;

        /// <summary>
        /// Номер анализа
        /// </summary>
        public string AnalysisNumber
        {
            get { return _analysisNumber; }
            // The assignment is silently dropped only when the state is 3 and IsInvoiceElement is
            // true together; state 3 with IsInvoiceElement false still stores the value.
            set { if (_invoicePositionState != 3 || !IsInvoiceElement) _analysisNumber = value; }
        }

        [DataMember]
        [FieldMap("AnalysisDate")] // Дата анализа
        private DateTime? _analysisDate;

        /// <summary>
        /// Дата анализа
        /// </summary>
        public DateTime? AnalysisDate
        {
            get { return _analysisDate; }
            set { if (_invoicePositionState != 3 || !IsInvoiceElement) _analysisDate = value; }
        }
        /// <summary>
        /// Mapped from the view and exposed read-only; nothing in this class assigns it.
        /// </summary>
        [DataMember]
        [FieldMap("Document_ID")] // Счёт_фактура
        private int _documentId;

        /// <summary>
        /// Счёт_фактура
        /// </summary>
        public int DocumentId
        {
            get { return _documentId; }
        }
        /// <summary>
        /// Trimmed in place, and turned from null into "", by DoValidate2.
        /// </summary>
        [DataMember]
        [FieldMap("Series")] // Серия ЛС
        private string _series;

        /// <summary>
        /// Серия ЛС
        /// </summary>
        public string Series
        {
            get { return _series; }
            set { _series = value; }
        }

        /// <summary>
        /// Id that the Drug property looks up; DoValidate2 reports a null value.
        /// </summary>
        [DataMember]
        [FieldMap("Drug_ID")] // ЛС
        private int? _drugId;

        /// <summary>
        /// Лекарственное средство
        /// </summary>
        [Association(typeof(DrugDirectory), "Id")]
        public int? DrugId
        {
            get { return _drugId; }
            set { _drugId = value; }
        }
        /// <summary>
        /// Checked three ways: not null in the "Приемный_отдел" ruleset and in DoValidate2, and
        /// within a fixed date range in DoValidate.
        /// </summary>
        [DataMember]
        [FieldMap("ExpirationDate")] // Срок_годности
        private DateTime? _expirationDate;

        /// <summary>
        /// Срок годности
        /// </summary>
        [NotNullValidator(MessageTemplate = "Не задан срок годности", Ruleset = "Приемный_отдел")]
        public DateTime? ExpirationDate
        {
            get { return _expirationDate; }
            set { _expirationDate = value; }
        }

        [DataMember]
        [FieldMap("Дата_выпуска")] // Дата_выпуска
        private DateTime? _releaseDate;

        /// <summary>
        /// Дата выпуска
        /// </summary>
        public DateTime? ReleaseDate
        {
            get { return _releaseDate; }
            set { _releaseDate = value; }
        }


        /// <summary>
        /// Name, code, dosage, producer, address and measure unit come only from the view and have
        /// no setters.
        /// </summary>
        [DataMember]
        [FieldMap("Name")] // ЛС
        private string _drugName;

        /// <summary>
        /// Наименование ЛС
        /// </summary>
        public string Name
        {
            get
            {
                return _drugName;
            }
        }

        [DataMember]
        [FieldMap("Code")] // ЛС
        private string _drugCode;

        /// <summary>
        /// Код ЛС
        /// </summary>
        public string Code
        {
            get
            {
                return _drugCode;
            }
        }

        [DataMember]
        [FieldMap("Dosage")] // ЛС
        private string _drugDosage;

        /// <summary>
        /// Дозировка ЛС
        /// </summary>
        public string Dosage
        {
            get
            {
                return _drugDosage;
            }
        }

        private int? _drugPartCount;

        /// <summary>
        /// Количество долей упаковки
        /// </summary>
        public int? DrugPartCount
        {
            get
            {
                return _drugPartCount;
            }
        }

        /// <summary>
        /// Количество
        /// </summary>
        public decimal DecimalCount
        {
            get
            {
                // Same value as Count, but with no setter there is no edit lock to apply.
                return _count;
            }
        }

        private DrugDirectory _drug;

        /// <summary>
        /// ЛС
        /// </summary>
        public DrugDirectory Drug
        {
            get
            {
                // Reloaded whenever the cached drug belongs to another DrugId. When the proxy finds
                // no row, for example when DrugId is null, an empty DrugDirectory is cached.
                if (_drug == null || _drug.Id != _drugId)
                    if (DataProxy != null)
                    {
                        // Each lookup is a new proxy query; the cache avoids repeating it while
                        // DrugId stays the same.
                        var list = Directory<DrugDirectory>.Get(DataProxy, new Condition("_id", Comparison.Equal, _drugId));
                        _drug = (list.Count > 0) ? list[0] : new DrugDirectory();
                    }
                    else if (_drug == null)
                        _drug = new DrugDirectory();
                // With no proxy, a cached drug is returned even if DrugId has since changed.
                return _drug;
            }
        }

        /// <summary>
        /// Base quantity; CountByDocument, InputCount and every write-off and deficit cap are
        /// computed from it.
        /// </summary>
        [DataMember]
        [FieldMap("Count")] // Кол-во
        private decimal _count;

        /// <summary>
        /// Количество
        /// </summary>
        public decimal Count
        {
            get { return _count; }
            // Same lock as AnalysisNumber: ignored when the state is 3 and IsInvoiceElement is
            // true.
            set { if (_invoicePositionState != 3 || !IsInvoiceElement) _count = value; }
        }

        private decimal _countByDocument;

        /// <summary>
        /// Количество по документу
        /// </summary>
        public decimal CountByDocument
        {
            get
            {
                // Recomputed on every read, so the stored field only holds the last result: Count
                // 8 with deficit 2 reads as 10.
                _countByDocument = _count + _deficitCount;
                return _countByDocument;
            }

            // Keeps the deficit and moves the difference into Count: setting 10 with deficit 2
            // gives Count 8, under the same lock as Count.
            set { if (_invoicePositionState != 3 || !IsInvoiceElement) { _countByDocument = value; _count = _countByDocument - _deficitCount; } }
        }

        /// <summary>
        /// Количество для излишек
        /// </summary>
        public decimal CountForSurplus
        {
            // Writes _count directly, bypassing the state lock that Count applies.
            get { return _count; }
            set { _count = value; }
        }

        /// <summary>
        /// Количество, введенное на склад
        /// </summary>
        public decimal InputCount
        {
            get
            {
                // CountByDocument already includes the deficit, so subtracting it leaves Count
                // minus write-offs plus surplus: Count 10, deficit 2, other 1, analysis 1, surplus
                // and break 0 give 12 - 2 - 1 - 1 = 8.
                return CountByDocument - _deficitCount - _otherWriteOffCount + _surplusCount - _analysisCount - _breakCount;
            }
        }

        [DataMember]
        [FieldMap("DrugVAT")] // VAT
        private decimal _vat;

        /// <summary>
        /// VAT
        /// </summary>
        public decimal Vat
        {
            get { return _vat; }
            // Locked like Count; DoValidate2 accepts only 0 to 100 inclusive.
            set { if (_invoicePositionState != 3 || !IsInvoiceElement) _vat = value; }
        }

        [DataMember]
        [FieldMap("SumPrice")] // Сумма без НДС
        private decimal _summTotal;

        /// <summary>
        /// Сумма без НДС
        /// </summary>
        public decimal SummTotal
        {
            // Stored as given; nothing here derives it from price, count or VAT.
            get { return _summTotal; }
            set { _summTotal = value; }
        }

        [DataMember]
        [FieldMap("DrugProducer")] // Производитель
        private string _producerName;

        /// <summary>
        /// Производитель
        /// </summary>
        public string ProducerName
        {
            get
            {
                return _producerName;
            }
        }

        [DataMember]
        [FieldMap("DrugProducerLegalAddress")] // Юридический адрес производителя
        private string _producerLegalAddress;

        /// <summary>
        /// Юридический адрес производителя
        /// </summary>
        public string ProducerLegalAddress
        {
            get
            {
                return _producerLegalAddress;
            }
        }

        [DataMember]
        [FieldMap("DrugMeasureUnit")] // Единица измерения ЛС
        private string _drugMeasureUnit;

        /// <summary>
        /// Единица измерения ЛС
        /// </summary>
        public string DrugMeasureUnit
        {
            get
            {
                return _drugMeasureUnit;
            }
        }

        [DataMember]
        [FieldMap("Price")] // Цена
        private decimal _drugPrice;

        /// <summary>
        /// Цена ЛС
        /// </summary>
        public decimal DrugPrice
        {
            // DoValidate2 rejects negative prices, while zero passes.
            get { return _drugPrice; }
            set { _drugPrice = value; }
        }
        [DataMember]
        [FieldMap("Списано_на_анализ")] // Списано на анализ
        private decimal _analysisCount;

        /// <summary>
        /// Списано на анализ
        /// </summary>
        public decimal AnalysisCount
        {
            get { return _analysisCount; }
            set
            {
                // Caps the value at Count minus deficit, other write-off and break, plus surplus:
                // Count 10, other 2, break 3 leaves 5, so setting 7 stores 5 and setting 4 stores
                // 4. No state lock applies here.
                if( _count - _deficitCount - _otherWriteOffCount + _surplusCount - _breakCount - value < 0)
                {
                    _analysisCount = _count - _deficitCount - _otherWriteOffCount + _surplusCount - _breakCount;
                }
                else
                {
               _analysisCount = value;
                }
            }
        }

        [DataMember]
        [FieldMap("Списано_в_бой")] // Списано в бой
        private decimal _breakCount;

        /// <summary>
        /// Списано в бой
        /// </summary>
        public decimal BreakCount
        {
            get { return _breakCount; }
            set
            {
                // Same cap with the analysis amount in place of break: Count 10, deficit 1,
                // analysis 4 leaves 5, so setting 6 stores 5.
                if (_count - _deficitCount - _otherWriteOffCount + _surplusCount - _analysisCount - value < 0)
                {
                    _breakCount = _count - _deficitCount - _otherWriteOffCount + _surplusCount - _analysisCount;
                }
                else
                {
                _breakCount = value;
                }
            }
        }

        [DataMember]
        [FieldMap("Списано_прочее")] // Списано прочее
        private decimal _otherWriteOffCount;

        /// <summary>
        /// Списано прочее
        /// </summary>
        public decimal OtherWriteOffCount
        {
            get { return _otherWriteOffCount; }
            set
            {
                // Same cap with analysis and break subtracted: Count 6, surplus 2, analysis 1,
                // break 1 leaves 6, so setting 9 stores 6.
                if(  _count - _deficitCount + _surplusCount - _analysisCount - _breakCount - value < 0)
                {
                    _otherWriteOffCount = _count - _deficitCount + _surplusCount - _analysisCount - _breakCount;
                }
                else
                {
                _otherWriteOffCount = value;
                }
            }
        }

        [DataMember]
        [FieldMap("Излишки")] // Излишки
        private decimal _surplusCount;

        /// <summary>
        /// Излишки
        /// </summary>
        public decimal SurplusCount
        {
            get { return _surplusCount; }
            set
            {
                // Stored before the deficit is reset so that the DeficitCount setter sees the new
                // surplus in its remainder.
                _surplusCount = value;

                // Any non-zero surplus clears the deficit through DeficitCount, which folds the
                // old deficit back into Count: Count 8, deficit 2, then surplus set to 1 gives
                // deficit 0 and Count 10.
                if (value != 0)
                    DeficitCount = 0;
            }
        }

        [DataMember]
        [FieldMap("Недостача")] // Недостача
        private decimal _deficitCount;

        /// <summary>
        /// Недостача
        /// </summary>
        public decimal DeficitCount
        {
            get { return _deficitCount; }
            set
            {
                // The quantity by document is taken from the current Count and deficit.
                _countByDocument = _count + _deficitCount;

                // A positive deficit clears any surplus first, so the remainder computed below
                // leaves the surplus out.
                if (value > 0)
                    _surplusCount = 0;

                // The cap keeps the deficit within the remainder and never below zero.
                decimal remainder = _countByDocument - _otherWriteOffCount + _surplusCount - _analysisCount - _breakCount;
                // With Count 10 and nothing else set, setting 3 stores deficit 3 and Count 7,
                // while setting 15 exceeds the remainder 10 and stores deficit 10 with Count 0.
                if (remainder - value < 0)
                {
                    _deficitCount = Math.Max(0, remainder);
                }
                else
                {
                _deficitCount = value;
                }
                // Count is re-derived from the quantity by document computed above.
                _count = _countByDocument - _deficitCount;
            }
        }


        [DataMember]
        [FieldMap("DocumentNumber")] // Номер документа
        private string _documentNumber;

        /// <summary>
        /// Номер документа
        /// </summary>
        public string DocumentNumber
        {
            get { return _documentNumber; }
        }

        [DataMember]
        [FieldMap("DocumentDate")] // Дата документа
        private DateTime _documentDate;

        /// <summary>
        /// Дата документа
        /// </summary>
        public DateTime DocumentDate
        {
            // InputOldDrugDocument.SaveValidation overwrites it with the document's date before
            // each validation.
            get { return _documentDate; }
            set { _documentDate = value; }
        }

        [DataMember]
        [FieldMap("Contractor")] // Поставщик
        private string _contractor;

        /// <summary>
        /// Поставщик
        /// </summary>
        public string Contractor
        {
            get { return _contractor; }
        }
        [DataMember]
        [FieldMap("Причина_неоприходования")] // Комментарий
        private string _comment;

        /// <summary>
        /// Комментарий к позиции
        /// </summary>
        public string Comment
        {
            get
            {
                // State 3 hides the stored comment and reads as empty, while the setter still
                // stores whatever it is given.
                if (_invoicePositionState == 3)
                    return "";
                return _comment;
            }
            set { _comment = value; }
        }


        [DataMember]
        [FieldMap("Номер_закупки", false)] // Номер закупки
        private string _auctionNumber;

        /// <summary>
        /// Номер закупки
        /// </summary>
        public string AuctionNumber
        {
            get
            {
                return _auctionNumber;
            }
        }

        [DataMember]
        [FieldMap("Отдел_ID")] // Отдел
        private int? _warehouseDivisionId;

        /// <summary>
        /// Отдел_ID
        /// </summary>
        public int? WarehouseDivisionId
        {
            get { return _warehouseDivisionId; }
            set { _warehouseDivisionId = value; }
        }

        [DataMember]
        [FieldMap("Отдел")] // Отдел
        private string _warehouseDivision;

        /// <summary>
        /// Отдел
        /// </summary>
        public string WarehouseDivision
        {
            get { return _warehouseDivision; }
            set { _warehouseDivision = value; }
        }

        public override object Identifier
        {
            // Reports no identifier to the Directory base.
            get { return null; }
        }


        /// <summary>
        /// Not a DataMember, so the data contract does not carry it; together with state 3 it gates
        /// the Count, CountByDocument, Vat, AnalysisNumber and AnalysisDate setters.
        /// </summary>
        public bool IsInvoiceElement
        {
            get;
            set;
        }

        /// <summary>
        /// Default-ruleset check, run by InputOldDrugDocument through Validation.Validate(item):
        /// only dates that are set get range-checked, and both bounds of the range are accepted.
        /// </summary>
        [SelfValidation]
        public void DoValidate(ValidationResults results)
        {
            if (_analysisDate != null)
            {
                // A year typed with three digits, such as 201, falls below the lower bound and is
                // reported for this position.
                if ((_analysisDate.Value.CompareTo(new DateTime(1990, 01, 01)) < 0) || (_analysisDate.Value.CompareTo(new DateTime(2200, 01, 01)) > 0))
                {
                    var validationResult = new ValidationResult("Некорректно введена дата анализа в позиции " + _number, this, "_analysisDate", "", null);
                    results.AddResult(validationResult);
                }
            }
            if (_expirationDate != null)
            {
                if ((_expirationDate.Value.CompareTo(new DateTime(1990, 01, 01)) < 0) || (_expirationDate.Value.CompareTo(new DateTime(2200, 01, 01)) > 0))
                {
                    var validationResult = new ValidationResult("Некорректно введен срок годности в позиции " + _number, this, "_expirationDate", "", null);
                    results.AddResult(validationResult);
                }

            }
        }

        public object Clone()
        {
            // MemberwiseClone is shallow, so the clone shares reference-type fields such as the
            // cached _drug and _certificateView.
            return MemberwiseClone();
        }

        [SelfValidation(Ruleset = "Ввод_товара")]
        public void DoValidate2(ValidationResults results)
        {
            // Zero also counts as a missing quantity, not only negative values.
            if (_count <= 0)
            {
                var validationResult = new ValidationResult("Не задано количество в позиции " + _number, this, "_analysisDate", "", null);
                results.AddResult(validationResult);
            }

            if (_drugPrice < 0)
            {
                var validationResult = new ValidationResult("Отрицательное значение цены в позиции " + _number, this, "_analysisDate", "", null);
                results.AddResult(validationResult);
            }

            // 0 and 100 pass, while -1 and 100.5 fail.
            if (_vat < 0 || _vat > 100)
            {
                var validationResult = new ValidationResult("Некорректно введен НДС в позиции " + _number, this, "_analysisDate", "", null);
                results.AddResult(validationResult);
            }

            // Trimming writes back into _series, so validation changes the position; null becomes
            // "" so the checks below can read Length, and " AB12 " becomes "AB12".
            _series = _series == null ? "" : _series.Trim();

            if (string.IsNullOrEmpty(_series))
            {
                var validationResult = new ValidationResult("Не задана серия ЛС в позиции " + _number, this, "_series", "", null);
                results.AddResult(validationResult);
            }
            // The 30-character limit applies to the trimmed series.
            if (_series.Length > 30)
            {
                var validationResult = new ValidationResult("Cерия ЛС превышает 30 символов в позиции " + _number, this, "_series", "", null);
                results.AddResult(validationResult);
            }
            // Mirrors the "Приемный_отдел" NotNullValidator so the "Ввод_товара" ruleset also
            // requires the expiration date.
            if (_expirationDate == null)
            {
                var validationResult = new ValidationResult("Не задан срок годности в позиции " + _number, this, "_expirationDate", "", null);
                results.AddResult(validationResult);
            }
            if (_drugId == null)
            {
                var validationResult = new ValidationResult("Не выбрано ЛС в позиции " + _number, this, "_documentDrugItems", null, null);
                results.AddResult(validationResult);
            }
            // A missing drug and a missing producer are reported separately, so a blank position
            // gets both messages.
            if (DrugProducerId == null)
            {
                var validationResult = new ValidationResult("Не выбран производитель в позиции " + _number, this, "_documentDrugItems", null, null);
                results.AddResult(validationResult);
            }
        }

        [SelfValidation(Ruleset = "Сертификат")]
        public void DoValidate3(ValidationResults results)
        {
            // A certificate is required only for states 2 and 3; other states pass with a null
            // CertificateId.
            if (_certificateId == null)
                if (_invoicePositionState == 2 || _invoicePositionState == 3)
                {
                    var validationResult = new ValidationResult("Не задан сертификат при установленном флаге сертификации в позиции " + _number, this, "_certificateId", "", null);
                    results.AddResult(validationResult);
                }
        }
    }
}
