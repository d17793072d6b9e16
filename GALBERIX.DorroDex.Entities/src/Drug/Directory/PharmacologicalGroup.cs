/*
 * Pharmacological group directory entry with a name and a deleted flag, mapped to a table and
 * marked with CacheableDirectory(3600). The Name and Deleted setters mark the object unsaved only
 * when the value actually changes. Save checks that a name is present, writes the group through
 * the proxy and then marks it saved.
 */
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;

namespace GALBERIX.DorroDex.Entities.Drug.Directory
{
    [DataContract]
    [TableMap("gtbenefit.Фармакологическая_группа")]
    [CacheableDirectory(3600)]
    public class PharmacologicalGroup : Directory<PharmacologicalGroup>
    {
        [DataMember]
        [FieldMap("id", true, true)]
        private int? _id;

        [DataMember]
        [FieldMap("Наименование")]
        string _name;

        [DataMember]
        [FieldMap("deleted")]
        bool _deleted;
        public override object Identifier
        {
            get { return _id; }
        }

        public int? Id
        {
            get { return _id; }
            set { _id = value; }
        }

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

        public PharmacologicalGroup(IBenefitProxy proxy)
            : base(proxy)
        {
        }

        public PharmacologicalGroup()
        {
        }

        public void Save()
        {
            // A null or empty name throws before any proxy call, so nothing is written.
            if (string.IsNullOrEmpty(_name))
            {
                throw new ValidationErrors.BusinessLogicException("Не задано наименование");
            }
            // A new group takes the id returned by the proxy, while an existing group keeps its id
            // and the return value is ignored.
            if (_id == null)
            {
                _id = DataProxy.SavePharmacologicalGroup(this, User.Instance.UserId);
            }
            else
            {
                DataProxy.SavePharmacologicalGroup(this, User.Instance.UserId);
            }
            Saved = true;
        }

        public bool Deleted
        {
            get { return _deleted; }
            set
            {
                if (_deleted != value)
                {
                    _deleted = value;
                    Saved = false;
                }
            }
        }
    }
}
