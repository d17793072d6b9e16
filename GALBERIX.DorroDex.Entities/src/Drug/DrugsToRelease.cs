/*
 * Editable row holding a drug line's ids, name, price, series, dates and quantities, filled from
 * the columns named by FieldMap. It also carries release quantities that have no column and are
 * set later through properties. ReleaseCount keeps the line total Summ in step with Price, and
 * Summ can also be set directly. Rows have no key. GetExtendEntity reaches the drug card by
 * looking up DrugDirectory with DrugId through DataProxy.
 */
using System;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.Mapping;

namespace GALBERIX.DorroDex.Entities.Drug
{
    [DataContract]
    public class DrugsToRelease : Directory<DrugsToRelease>, IEntityView
    {
        [DataMember, FieldMap("Drug_ID")]
        private int _drugId;
        [DataMember, FieldMap("Hcu_ID")]
        private Guid? _hcuId;
        [DataMember, FieldMap("Name")]
        private string _name;
        [DataMember, FieldMap("Code")]
        private string _code;
        [DataMember, FieldMap("Dosage")]
        private string _dosage;
        [DataMember, FieldMap("Price")]
        private decimal _price;
        [DataMember, FieldMap("Series")]
        private string _series;
        [DataMember, FieldMap("ExpirationDate")]
        private DateTime? _expirationDate;
        [DataMember, FieldMap("CreatedDate")]
        private DateTime _invoiceDate;
        [DataMember, FieldMap("Count")]
        private int _count;
        [DataMember, FieldMap("IntegerCount")]
        private int _integerCount;
        [DataMember, FieldMap("PartCount")]
        private int _partCount;
        /// <summary>
        /// These three release fields have DataMember but no FieldMap, so they travel with
        /// serialization but get no column name. They start at zero.
        /// </summary>
        [DataMember]
        private int _releaseCount;
        [DataMember]
        private int _releasePartCount;
        [DataMember]
        private decimal _releaseDecimalCount;
        /// <summary>
        /// Without DataMember, _summ is left out of DataContract serialization. A deserialized copy
        /// reads 0 here until ReleaseCount or Summ is set.
        /// </summary>
        private decimal _summ;
        /// <summary>
        /// Количество пришедшее из витрины
        /// </summary>
        [DataMember, FieldMap("Count")]
        private int _activeCount;
        /// <summary>
        /// Always null, so rows of this class have no identifier to look them up by.
        /// </summary>
        public override object Identifier
        {
            get { return null; }
        }
        public int DrugId
        {
            get { return _drugId; }
            set { _drugId = value; }
        }
        public Guid? HcuId
        {
            get { return _hcuId; }
            set { _hcuId = value; }
        }
        [Field("Название")]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public string Code
        {
            get { return _code; }
            set { _code = value; }
        }
        [Field("Дозировка")]
        public string Dosage
        {
            get { return _dosage; }
            set { _dosage = value; }
        }
        public decimal Price
        {
            get { return _price; }
            set { _price = value; }
        }
        /// <summary>
        /// The getter wraps Price as non-null. Assigning null stores 0, so Price reads 0
        /// afterwards.
        /// </summary>
        public decimal? PriceNullable
        {
            get { return _price; }
            set { _price = value.HasValue ? value.Value : 0; }
        }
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
        public DateTime InvoiceDate
        {
            get { return _invoiceDate; }
            set { _invoiceDate = value; }
        }
        public int Count
        {
            get { return _count; }
            set { _count = value; }
        }
        /// <summary>
        /// Целое, полное количество, которое можно распредилть 
        /// </summary>
        public int IntegerCount
        {
            get { return _integerCount; }
            set { _integerCount = value; }
        }
        public int PartCount
        {
            get { return _partCount; }
            set { _partCount = value; }
        }
        public int ReleaseCount
        {
            get { return _releaseCount; }
            set
            {
                // Negative input is clamped to 0 before Summ is recomputed from the stored count.
                // With Price 12.50, setting 3 gives Summ 37.50, and setting -2 stores 0 and Summ
                // 0. Changing Price later does not update Summ.
                _releaseCount = (value >= 0) ? value : 0;
                _summ = _releaseCount * _price;
            }
        }
        /// <summary>
        /// ReleasePartCount and ReleaseDecimalCount are stored as given, with no clamping and no
        /// effect on Summ.
        /// </summary>
        public int ReleasePartCount
        {
            get { return _releasePartCount; }
            set { _releasePartCount = value; }
        }
        public decimal ReleaseDecimalCount
        {
            get { return _releaseDecimalCount; }
            set { _releaseDecimalCount = value; }
        }
        public decimal Summ
        {
            get { return _summ; }
            set { _summ = value; }
        }

        public DrugsToRelease(IBenefitProxy proxy)
            : base(proxy)
        {
        }
        public DrugsToRelease()
            : this((IBenefitProxy)null)
        {
        }

        /// <summary>
        /// Карточка ЛС, к которому относится строка; null, если она не найдена
        /// </summary>
        public Entity GetExtendEntity()
        {
            // Matches the directory's _id field against _drugId. No count check is made here;
            // GetSingle decides the result.
            return Directory<DrugDirectory>.GetSingle(DataProxy, new Condition("_id", Comparison.Equal, _drugId));
        }

        public Type GetExtendEntityType()
        {
            return typeof(DrugDirectory);
        }
    }
}
