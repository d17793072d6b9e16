/*
 * Directory entry for a pharmacotherapeutic group with an id, a code and a name, mapped to one
 * table and marked cacheable. Code and Name setters mark the entry unsaved only on a real change,
 * Id is assigned without touching Saved, and Identifier hands the id to the Directory base.
 */
using System.Runtime.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;

namespace GALBERIX.DorroDex.Entities.Drug.Directory
{
    /// <summary>
    /// Фармакотерапевтическая группа
    /// </summary>
    [DataContract]
    [CacheableDirectory(3600)]
    [TableMap("gtbenefit.pharm_ter_group")]
    public class PharmTerGroup : Directory<PharmTerGroup>
    {
        [DataMember]
        [FieldMap("id", true, true)]
        private int? _id;

        [DataMember]
        [FieldMap("code")]
        private string _code;

        [DataMember]
        [FieldMap("name")]
        private string _name;

        /// <summary>
        /// Идентификатор
        /// </summary>
        public int? Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Код ФТГ
        /// </summary>
        public string Code
        {
            get { return _code; }
            set
            {
                // Strings compare by value, so reassigning equal text leaves Saved as it is, while
                // null to empty counts as a change.
                if (_code != value)
                {
                    _code = value;
                    Saved = false;
                }
            }
        }

        /// <summary>
        /// Наименование ФТГ
        /// </summary>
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

        public override object Identifier
        {
            // Returns the boxed nullable id, so an entry without an id reports null.
            get { return _id; }
        }

        #region Constructors

        public PharmTerGroup(IBenefitProxy proxy)
            : base(proxy)
        {
        }

        /// <summary>
        /// Uses the base's parameterless constructor, so no proxy is passed.
        /// </summary>
        public PharmTerGroup()
        {
        }
        #endregion
    }
}
