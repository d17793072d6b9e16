/*
 * Read-only, cacheable row of a drug-directory view. It gives display columns such as the numeric
 * code, name, dosage with packing, budget list, producer and essential-drug flag. The Latin name
 * and the producer name come through JoinWith on DrugNameId and ProducerId rather than from the
 * view's own columns. As an IEntityView it can load the full DrugDirectory entry with the same id,
 * and it returns null when that lookup does not yield exactly one entry.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Mapping;
using GALBERIX.DorroDex.Entities.Directories.Framework;

namespace GALBERIX.DorroDex.Entities.Drug.Directory
{
    [TableMap("[gtbenefit].[VW_ЛС]")]
    [Cacheable(60 * 60)]
    [DataContract]
    public class DrugView : Directories.Framework.Directory<DrugView>, IEntityView
    {
        [DataMember]
        [FieldMap("id")]
        private Int32 _id;
        [DataMember]
        [FieldMap("Группа_ЛС_ID")]
        private Int32 _groupId;
        [DataMember]
        [FieldMap("Код")]
        private String _code;
        [DataMember]
        [FieldMap("Наименование")]
        private String _name;
        [DataMember]
        [FieldMap("Наименование_ЛС_ID")]
        private Int32 _drugNameId;
        /// <summary>
        /// JoinWith links this to the LatinName of the DrugName found by DrugNameId. This class
        /// never assigns it.
        /// </summary>
        [JoinWith("DrugNameId", "LatinName")]
        public string _latinName;
        [DataMember]
        [FieldMap("Дозировка")]
        private String _dosageOnly;
        [DataMember]
        [FieldMap("Фасовка")]
        private Int32? _packing;
        [DataMember]
        [FieldMap("Список")]
        private Byte _type;
        /// <summary>
        /// Comes from the FullName of the organisation found by ProducerId.
        /// </summary>
        [JoinWith("ProducerId", "FullName")]
        public string _producer;
        [DataMember]
        [FieldMap("Производитель_ID")]
        private Guid? _producerId;
        [DataMember]
        [FieldMap("Наименование_упаковки")]
        private String _measureUnit;
        [DataMember]
        [FieldMap("Количество_частей")]
        private int? _partCount;
        [DataMember]
        [FieldMap("isEssential")]
        private Boolean _isEssential;
        [DataMember]
        [FieldMap("Удален")]
        private Boolean _deleted;

        public override Object Identifier
        {
            get { return _id; }
        }
        public Int32 Id
        {
            get { return _id; }
        }
        public Int32 GroupId
        {
            get { return _groupId; }
        }
        public String Code
        {
            get { return _code; }
        }
        [Field("Код")]
        public Int64 NumCode
        {
            get
            {
                Int64 code;
                // TryParse leaves 0 when the code is null or not a whole number. For example,
                // "00457" gives 457, while "A12" gives 0.
                Int64.TryParse(_code, out code);
                return code;
            }
        }
        [Field("Наименование")]
        public String Name
        {
            get { return _name; }
        }
        [Association(typeof(DrugName), "Id")]
        public Int32 DrugNameId
        {
            get { return _drugNameId; }
        }
        public String NameWithDosage
        {
            // Joins the name and Dosage with one space. For example, "Аспирин" with dosage "500
            // мг" and packing 10 gives "Аспирин 500 мг №10".
            get { return _name + " " + this.Dosage; }
        }
        [Field("Латинское наименование")]
        public string LatinName
        {
            get { return _latinName; }
        }
        [Field("Дозировка/фасовка")]
        public String Dosage
        {
            // The packing number is appended only when it is set. For example, "500 мг" with
            // packing 10 gives "500 мг №10", and with no packing it stays "500 мг".
            get { return _dosageOnly + (_packing.HasValue ? " №" + _packing.ToString() : ""); }
        }
        public String DosageOnly
        {
            get { return _dosageOnly; }
        }
        public Int32? Packing
        {
            get { return _packing; }
        }
        public Byte Type
        {
            get { return _type; }
        }
        [Field("Бюджет")]
        public string TypeString
        {
            get
            {
                // Only 1 and 2 name a single list. Every other byte value, 0 included, is shown as
                // both lists.
                switch (_type)
                {
                    case 1:
                        return "Региональный список";
                    case 2:
                        return "Федеральный список";
                    default:
                        return "Оба списка";
                }
            }
        }
        [Field("Производитель")]
        public string Producer
        {
            get { return _producer; }
        }
        /// <summary>
        /// Nullable because a drug may have no producer. In that case the joined Producer name has
        /// nothing to be taken from.
        /// </summary>
        [Association(typeof(GALBERIX.DorroDex.Entities.Organizations.Organization), "Id")]
        public Guid? ProducerId
        {
            get { return _producerId; }
        }
        [Field("Наим. упаковки")]
        public String MeasureUnit
        {
            get { return _measureUnit; }
        }
        [Field("Кол-во частей")]
        public Int32? PartCount
        {
            get { return _partCount; }
        }
        [Field("ЖВНЛС")]
        public Boolean IsEssential
        {
            get { return _isEssential; }
        }
        public Boolean Deleted
        {
            get { return _deleted; }
        }
        public DrugView(IBenefitProxy proxy) : base(proxy) { }
        public DrugView() { }
    
        public Entity GetExtendEntity()
        {
            // Looks up the directory entry by the same id as this view row.
            List<DrugDirectory> list = DrugDirectory.Get(DataProxy, new Condition("_id", Comparison.Equal, this._id));
            // Unlike InvoiceDocumentSurplusView, a missing or duplicate match returns null instead
            // of throwing, so callers must check for null.
            if (list.Count == 1)
                return list[0];
            else
                return null;
        }

        public Type GetExtendEntityType()
        {
            return typeof(DrugDirectory);
        }
    }
}
