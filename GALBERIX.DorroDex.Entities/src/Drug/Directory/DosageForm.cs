/*
 * An editable dosage-form directory entry with an id, a name and a deleted flag. The Name and
 * Deleted setters clear Saved only when the value actually changes. Save checks the name, stores
 * the entry through the data proxy, takes the generated id for a new entry and marks it saved.
 */
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Mapping;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.ValidationErrors;

namespace GALBERIX.DorroDex.Entities.Drug.Directory
{
    [DataContract]
    [TableMap("[gtbenefit].[Лекарственная_форма]")]
    [Cacheable(3600)]
    public class DosageForm : Directory<DosageForm>
    {
        [FieldMap("id")]
        [DataMember]
        private int? _id;

        [FieldMap("Наименование")]
        [DataMember]
        private string _name;

        [FieldMap("deleted")]
        [DataMember]
        private bool _deleted;

        public override object Identifier
        {
            get
            {
                return _id;
            }
        }

        public int? Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }
        
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                // Comparing first keeps an entry from being marked unsaved when it is given the
                // same name again.
                if (_name != value)
                {
                    _name = value;
                    Saved = false;
                }
            }
        }

        public DosageForm(IBenefitProxy proxy)
            : base(proxy)
        {
        }

        public DosageForm()
            : base()
        {
        }

        /// <summary>
        /// A null or empty name throws before any proxy call. The id returned by the proxy is
        /// stored only when the entry had none; an existing entry keeps its id.
        /// </summary>
        public void Save()
        {
            if (string.IsNullOrEmpty(_name))
            {
                throw new BusinessLogicException("Не задано наименование");
            }

            if (!_id.HasValue)
            {
                _id = DataProxy.SaveDosageForm(this, User.Instance.UserId);
            }
            else
            {
                DataProxy.SaveDosageForm(this, User.Instance.UserId);
            }
            Saved = true;
        }

        /// <summary>
        /// Setting the flag only marks the entry unsaved; Save must be called to store it.
        /// </summary>
        public bool Deleted
        {
            get
            {
                return _deleted;
            }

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
