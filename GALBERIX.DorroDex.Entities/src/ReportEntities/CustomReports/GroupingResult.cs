/*
 * Builds a tree of grouped report data. Each node has an id of any type, a display text, a list of
 * child nodes of the same type, and four count and sum pairs for start, input, output and finish.
 * Every field is a DataMember, so DataContract serialization carries the whole subtree through
 * _list. Nodes do no arithmetic of their own, so callers set each figure through the public
 * setters.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Directories.Framework;

namespace GALBERIX.DorroDex.Entities.ReportEntities.CustomReports
{
    /// <summary>Класс результата получения сгруппированных данных</summary>
    [DataContract]
    public class GroupingResult
    {
        [DataMember]
        private object _id;
        [DataMember]
        private string _text;
        /// <summary>
        /// This holds the child nodes. It is null after the parameterless constructor, so code
        /// walking the tree must check it before iterating.
        /// </summary>
        [DataMember]
        private List<GroupingResult> _list;
        /// <summary>
        /// Each figure comes as a count and a sum pair, and all eight stay at zero until a setter
        /// assigns them.
        /// </summary>
        [DataMember]
        private decimal _startCount;
        [DataMember]
        private decimal _startSumPrice;
        [DataMember]
        private decimal _inputCount;
        [DataMember]
        private decimal _inputSumPrice;
        [DataMember]
        private decimal _outputCount;
        [DataMember]
        private decimal _outputSumPrice;
        [DataMember]
        private decimal _finishCount;
        [DataMember]
        private decimal _finishSumPrice;

        public object Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }

        public List<GroupingResult> List
        {
            get { return _list; }
            set { _list = value; }
        }

        /// <summary>
        /// Quantity at the start of the period.
        /// </summary>
        [Field("StartCount")]
        public decimal StartCount
        {
            get { return _startCount; }
            set { _startCount = value; }
        }

        [Field("StartSumPrice")]
        public decimal StartSumPrice
        {
            get { return _startSumPrice; }
            set { _startSumPrice = value; }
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

        [Field("FinishCount")]
        public decimal FinishCount
        {
            get { return _finishCount; }
            set { _finishCount = value; }
        }

        [Field("FinishSumPrice")]
        public decimal FinishSumPrice
        {
            get { return _finishSumPrice; }
            set { _finishSumPrice = value; }
        }

        public GroupingResult()
        {
            
        }

        /// <summary>
        /// The given list reference itself is stored, so later changes to that list show up in this
        /// node; the eight figures stay zero.
        /// </summary>
        public GroupingResult(object id, string text, List<GroupingResult> list)
        {
            _id = id;
            _text = text;
            _list = list;
        }
    }
}
