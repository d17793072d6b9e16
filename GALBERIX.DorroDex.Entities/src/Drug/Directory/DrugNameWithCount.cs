/*
 * Carries a drug name with its group id, Latin name, IsMnn flag and MnnId, plus federal and
 * regional counts. Unlike the other entities here, it has no TableMap or FieldMap attributes. Its
 * parameterless constructor calls the base constructor without arguments instead of passing null.
 */
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;

namespace GALBERIX.DorroDex.Entities.Drug.Directory
{
    [DataContract]
    public class DrugNameWithCount : Directory<DrugNameWithCount>
    {
        [DataMember] 
        private int? _id;

        [DataMember]
        private int _groupId;

        [DataMember]
        private string _name;

        [DataMember]
        private string _latinName;

        [DataMember]
        private bool _isMnn;

        [DataMember]
        private int? _mnnId;

        /// <summary>
        /// Returns the boxed _id, or null when no id is set.
        /// </summary>
        public override object Identifier
        {
            get { return _id; }
        }

        public int? Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public int GroupId
        {
            get { return _groupId; }
            set { _groupId = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string LatinName
        {
            get { return _latinName; }
            set { _latinName = value; }
        }

        public bool IsMnn
        {
            get { return _isMnn; }
            set { _isMnn = value; }
        }

        public int? MnnId
        {
            get { return _mnnId; }
            set { _mnnId = value; }
        }

        /// <summary>
        /// FederalCount and RegionalCount lack DataMember, so DataContractSerializer leaves them
        /// out and they arrive null after deserialization.
        /// </summary>
        public decimal? FederalCount { get; set; }

        public decimal? RegionalCount { get; set; }

        public DrugNameWithCount(IBenefitProxy proxy) : base(proxy)
        {
        }

        public DrugNameWithCount()
        {
        }
    }
}
