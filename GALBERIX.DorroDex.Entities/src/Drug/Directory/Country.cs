/*
 * A country directory entry with a nullable Guid id and a name, read through the directory base
 * class. Unlike DosageForm, its setters do not touch Saved.
 */
using System;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;

namespace GALBERIX.DorroDex.Entities.Drug.Directory
{
    [DataContract]
    [TableMap("dbo.Страны")]
    [CacheableDirectory(Int32.MaxValue)]
    public class Country : Directory<Country>
    {
        [FieldMap("id", true, true)]
        [DataMember]
        private Guid? _id;

        [FieldMap("Наименование")]
        [DataMember] 
        private string _name;

        /// <summary>
        /// Returns the nullable id boxed, so a country with no id yields null.
        /// </summary>
        public override object Identifier
        {
            get
            {
                return _id;
            }
        }

        public Guid? Id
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
                _name = value;
            }
        }

        public Country(IBenefitProxy proxy)
            : base(proxy)
        {
        }

        public Country()
            : base()
        {
        }
    }
}
