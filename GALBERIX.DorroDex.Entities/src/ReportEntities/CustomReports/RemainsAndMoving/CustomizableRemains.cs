/*
 * One row of a customizable remains-and-movement report. Each row has up to seven grouping levels,
 * numbered 0 to 6, each with an id and a text, followed by quantity and sum figures for start,
 * input, output and finish. Every property has a plain getter and setter with no checks and no
 * Saved flag, and Detail holds a list of InputOutputView rows.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;

namespace GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.RemainsAndMoving
{
    [DataContract]
    public class CustomizableRemains : Directory<CustomizableRemains>
    {
        /// <summary>
        /// Declares no proxy-taking constructor, unlike CertificateView and MeasureUnit.
        /// </summary>
        public CustomizableRemains() {}

        /// <summary>
        /// Returns null for every row, so report rows have no identifier of their own.
        /// </summary>
        public override object Identifier { get { return null; } }

        [FieldMap("Grouping_ID0")]
        [DataMember]
        private object _groupingId;

        /// <summary>
        /// The property passes the stored object through unchanged in both directions.
        /// </summary>
        public object GroupingId
        {
            get { return _groupingId; }
            set { _groupingId = value; }
        }

        /// <summary>
        /// GroupingText0 goes with Grouping_ID0; each level pairs an ID column and a Text column
        /// with the same number.
        /// </summary>
        [FieldMap("GroupingText0")]
        [DataMember]
        private string _groupingText;

        public string GroupingText
        {
            get { return _groupingText; }
            set { _groupingText = value; }
        }

        /// <summary>
        /// Levels 1 to 6 pass false as a second FieldMap argument, which level 0 does not.
        /// </summary>
        [FieldMap("Grouping_ID1", false)]
        [DataMember]
        private object _groupingId1;

        public object GroupingId1
        {
            get { return _groupingId1; }
            set { _groupingId1 = value; }
        }

        [FieldMap("GroupingText1", false)]
        [DataMember]
        private string _groupingText1;

        public string GroupingText1
        {
            get { return _groupingText1; }
            set { _groupingText1 = value; }
        }

        [FieldMap("Grouping_ID2", false)]
        [DataMember]
        private object _groupingId2;

        public object GroupingId2
        {
            get { return _groupingId2; }
            set { _groupingId2 = value; }
        }

        [FieldMap("GroupingText2", false)]
        [DataMember]
        private string _groupingText2;

        public string GroupingText2
        {
            get { return _groupingText2; }
            set { _groupingText2 = value; }
        }

        [FieldMap("Grouping_ID3", false)]
        [DataMember]
        private object _groupingId3;

        public object GroupingId3
        {
            get { return _groupingId3; }
            set { _groupingId3 = value; }
        }

        [FieldMap("GroupingText3", false)]
        [DataMember]
        private string _groupingText3;

        public string GroupingText3
        {
            get { return _groupingText3; }
            set { _groupingText3 = value; }
        }

        /// <summary>
        /// Levels 2 to 6 repeat the same id-and-text pair under the next column number.
        /// </summary>
        [FieldMap("Grouping_ID4", false)]
        [DataMember]
        private object _groupingId4;

        public object GroupingId4
        {
            get { return _groupingId4; }
            set { _groupingId4 = value; }
        }


        [FieldMap("GroupingText4", false)]
        [DataMember]
        private string _groupingText4;

        public string GroupingText4
        {
            get { return _groupingText4; }
            set { _groupingText4 = value; }
        }

        [FieldMap("Grouping_ID5", false)]
        [DataMember]
        private object _groupingId5;

        public object GroupingId5
        {
            get { return _groupingId5; }
            set { _groupingId5 = value; }
        }

        [FieldMap("GroupingText5", false)]
        [DataMember]
        private string _groupingText5;

        public string GroupingText5
        {
            get { return _groupingText5; }
            set { _groupingText5 = value; }
        }

        [FieldMap("Grouping_ID6", false)]
        [DataMember]
        private object _groupingId6;

        public object GroupingId6
        {
            get { return _groupingId6; }
            set { _groupingId6 = value; }
        }

        [FieldMap("GroupingText6", false)]
        [DataMember]
        private string _groupingText6;

        public string GroupingText6
        {
            get { return _groupingText6; }
            set { _groupingText6 = value; }
        }

        /// <summary>
        /// StartCount has no Field attribute, while all seven other figure properties carry one
        /// named after their column.
        /// </summary>
        [FieldMap("StartCount")]
        [DataMember]
        private decimal _startCount;

        public decimal StartCount
        {
            get { return _startCount; }
            set { _startCount = value; }
        }

        /// <summary>
        /// Sum figures are decimals mapped from the SumPrice columns and kept apart from the
        /// matching quantities.
        /// </summary>
        [FieldMap("StartSumPrice")]
        [DataMember]
        private decimal _startSumPrice;

        [Field("StartSumPrice")]
        public decimal StartSumPrice
        {
            get { return _startSumPrice; }
            set { _startSumPrice = value; }
        }

        /// <summary>
        /// Input and output figures each pair a quantity with a sum for the same side of the
        /// movement.
        /// </summary>
        [FieldMap("InputCount")]
        [DataMember]
        private decimal _inputCount;

        [Field("InputCount")]
        public decimal InputCount
        {
            get { return _inputCount; }
            set { _inputCount = value; }
        }

        [FieldMap("InputSumPrice")]
        [DataMember]
        private decimal _inputSumPrice;

        [Field("InputSumPrice")]
        public decimal InputSumPrice
        {
            get { return _inputSumPrice; }
            set { _inputSumPrice = value; }
        }

        [FieldMap("OutputCount")]
        [DataMember]
        private decimal _outputCount;

        [Field("OutputCount")]
        public decimal OutputCount
        {
            get { return _outputCount; }
            set { _outputCount = value; }
        }

        [FieldMap("OutputSumPrice")]
        [DataMember]
        private decimal _outputSumPrice;

        [Field("OutputSumPrice")]
        public decimal OutputSumPrice
        {
            get { return _outputSumPrice; }
            set { _outputSumPrice = value; }
        }

        /// <summary>
        /// Finish figures are read from their own columns; nothing here derives them from start,
        /// input and output.
        /// </summary>
        [FieldMap("FinishCount")]
        [DataMember]
        private decimal _finishCount;

        [Field("FinishCount")]
        public decimal FinishCount
        {
            get { return _finishCount; }
            set { _finishCount = value; }
        }

        [FieldMap("FinishSumPrice")]
        [DataMember]
        private decimal _finishSumPrice;

        [Field("FinishSumPrice")]
        public decimal FinishSumPrice
        {
            get { return _finishSumPrice; }
            set { _finishSumPrice = value; }
        }

        /// <summary>
        /// Detail is serialized with the row but names no mapped column, and it stays null until a
        /// list is assigned.
        /// </summary>
        [DataMember]
        private List<InputOutputView> _detail;

        public List<InputOutputView> Detail
        {
            get { return _detail; }
            set { _detail = value; }
        }

    }
}
