/*
 * One line of a remains-and-movement report: a date, document text, a grouping key, and incoming
 * and outgoing quantities and sums. It derives from Entity rather than Directory and passes a null
 * proxy to the base. Its Identifier is null, so lines are plain values without identity. Unlike
 * DrugItemView, every property here is settable.
 */
using System;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Mapping;

namespace GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.RemainsAndMoving
{
    [DataContract]
    public class InputOutputView : Entity
    {
        [DataMember]
        [FieldMap("Date")]
        private DateTime? _date;

        [DataMember]
        [FieldMap("DocumentText")]
        private string _documentText;

        /// <summary>
        /// Typed as object, so any value the Grouping_ID0 column yields fits here; callers must
        /// test its runtime type before use.
        /// </summary>
        [DataMember]
        [FieldMap("Grouping_ID0")]
        private object _groupingId;

        /// <summary>
        /// Counts are decimal, so fractional quantities are allowed, and the sums are stored
        /// separately rather than derived from the counts.
        /// </summary>
        [DataMember]
        [FieldMap("InputCount")]
        private decimal _inputCount;

        [DataMember]
        [FieldMap("InputSumPrice")]
        private decimal _inputSumPrice;

        [DataMember]
        [FieldMap("OutputCount")]
        private decimal _outputCount;

        [DataMember]
        [FieldMap("OutputSumPrice")]
        private decimal _outputSumPrice;

        public override object Identifier
        {
            get { return null; }
        }

        public DateTime? Date
        {
            get { return _date; }
            set { _date = value; }
        }

        /// <summary>
        /// The Field captions here repeat the property names; Date and GroupingId have none.
        /// </summary>
        [Field("DocumentText")]
        public string DocumentText
        {
            get { return _documentText; }
            set { _documentText = value; }
        }

        public object GroupingId
        {
            get { return _groupingId; }
            set { _groupingId = value; }
        }

        [Field("InputCount")]
        public decimal InputCount
        {
            get { return _inputCount; }
            set { _inputCount = value; }
        }

        [Field("InputSumPrice")]
        public decimal InputSumPrice
        {
            get { return _inputSumPrice; }
            set { _inputSumPrice = value; }
        }

        [Field("OutputCount")]
        public decimal OutputCount
        {
            get { return _outputCount; }
            set { _outputCount = value; }
        }

        [Field("OutputSumPrice")]
        public decimal OutputSumPrice
        {
            get { return _outputSumPrice; }
            set { _outputSumPrice = value; }
        }

        public InputOutputView() : base(null)
        {
        }
    }
}
