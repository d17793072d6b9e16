/*
 * Describes one read-only row of the [gtbenefit].[VW_PrescriptionDrugs] view: a drug on a
 * prescription, with its code, names, dosage, unit, count, and average and total price. Each
 * private field is bound to a view column by FieldMap and serialized through DataMember. The
 * public getters only return the fields, so values come only from loading or deserialization. The
 * Field attributes give the labels for the getters that carry them.
 */
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;

namespace GALBERIX.DorroDex.Entities.Drug
{
    [TableMap("[gtbenefit].[VW_PrescriptionDrugs]"), DataContract]
    public class PrescriptionDrugs : Directory<PrescriptionDrugs>
    {
        /// <summary>
        /// Returns null, so a row carries no identifier through this property.
        /// </summary>
        public override object Identifier
        {
            get { return null; }
        }

        [FieldMap("AvgPrice"), DataMember]
        private decimal _avgPrice;
        [Field("AvgPrice")]
        public decimal AvgPrice
        {
            get { return _avgPrice; }
        }

        [FieldMap("SumPrice"), DataMember]
        private decimal _sumPrice;
        [Field("SumPrice")]
        public decimal SumPrice
        {
            get { return _sumPrice; }
        }

        /// <summary>
        /// Held as text, not a number, so sums or comparisons need parsing first.
        /// </summary>
        [FieldMap("Count"), DataMember]
        private string _count;
        [Field("Count")]
        public string Count
        {
            get { return _count; }
        }

        [FieldMap("DrugMeasureUnit"), DataMember]
        private string _drugMeasureUnit;
        [Field("Ед. изм.")]
        public string DrugMeasureUnit
        {
            get { return _drugMeasureUnit; }
        }

        [FieldMap("DrugCode"), DataMember]
        private string _drugCode;
        [Field("Код")]
        public string DrugCode
        {
            get { return _drugCode; }
        }

        [FieldMap("DrugName"), DataMember]
        private string _drugName;
        [Field("Наименование")]
        public string DrugName
        {
            get { return _drugName; }
        }

        [FieldMap("DrugLatinName"), DataMember]
        private string _drugLatinName;
        /// <summary>
        /// Carries the same label as DrugName.
        /// </summary>
        [Field("Наименование")]
        public string DrugLatinName
        {
            get { return _drugLatinName; }
        }

        /// <summary>
        /// DrugId and PrescriptionId carry no Field attribute, unlike the other getters.
        /// </summary>
        [FieldMap("Drug_ID"), DataMember]
        private int _drugId;
        public int DrugId
        {
            get { return _drugId; }
        }

        [FieldMap("DrugDosage"), DataMember]
        private string _drugDosage;
        [Field("Дозировка")]
        public string DrugDosage
        {
            get { return _drugDosage; }
        }

        [FieldMap("Prescription_ID"), DataMember]
        private int _prescriptionId;
        public int PrescriptionId
        {
            get { return _prescriptionId; }
        }

        public PrescriptionDrugs(IBenefitProxy proxy)
            : base(proxy)
        { }

        /// <summary>
        /// Builds a row with a null proxy passed to the base.
        /// </summary>
        public PrescriptionDrugs()
            : base(null)
        { }
    }
}
