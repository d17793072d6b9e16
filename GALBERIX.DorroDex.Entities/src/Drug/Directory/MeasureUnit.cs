/*
 * Editable measure-unit directory entry, cached with a timeout of 3600. Its setters mark it
 * unsaved on real changes, and Save writes it through the proxy after checking the name.
 */
using System;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;
using GALBERIX.ValidationErrors;

namespace GALBERIX.DorroDex.Entities.Drug.Directory
{
    [TableMap("[gtbenefit].[Единица_измерения]")]
    [DataContract]
    [Cacheable(3600)]
    public class MeasureUnit : Directory<MeasureUnit>
    {
        [FieldMap("id", true, true)]
        [DataMember]
        private int? _id;

        public override object Identifier { get { return _id; } }

        public int? Id
        {
            get { return _id;}
            set { _id = value; }
        }

        [FieldMap("Наименование")]
        [DataMember]
        private string _name;

        public string Name
        {
            get { return _name; }
            set
            {
                if (_name != value)
                {
                    _name = value;
                    Saved = false;
                }
            }
        }

        [FieldMap("deleted")]
        [DataMember]
        private bool _deleted;

        public MeasureUnit(IBenefitProxy proxy) : base(proxy) { }

        public MeasureUnit() {}

        public void Save()
        {
            // A null or empty name throws before any store call; a name made only of spaces
            // passes.
            if(String.IsNullOrEmpty(_name))
                throw new BusinessLogicException("Не задано наименование");
            // A new unit takes the id returned by the store, while an existing one is simply
            // written again.
            if(_id == null)
                _id = DataProxy.SaveMeasureUnit(this, User.Instance.UserId);
            else
                DataProxy.SaveMeasureUnit(this, User.Instance.UserId);
            Saved = true;
        }

        /// <summary>
        /// Deleted is a stored flag written by Save, not a removal; changing it marks the unit
        /// unsaved.
        /// </summary>
        public bool Deleted
        {
            get { return _deleted; }
            set
            {
                if(_deleted != value)
                {
                    _deleted = value;
                    Saved = false;
                }
            }
        }
    }
}
