/*
 * A subdivision of an organization, mapped from dbo.Подразделения and marked Cacheable. It has a
 * nullable Guid id, a name and the owning organization's id. Name is the only value that can be
 * changed, and its setter sets Saved to false.
 */
using System;
using System.Resources;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;

namespace GALBERIX.DorroDex.Entities.Warehouse
{
    /// <summary>
    /// Подразделение
    /// </summary>
    [DataContract]
    [TableMap("dbo.Подразделения")]
    [Cacheable]
    public class Subdivision : Directory<Subdivision>
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        public Subdivision()
            : base(null)
        { }

        /// <summary>
        /// _id is a nullable Guid; when it has no value, boxing gives a null Identifier rather than
        /// Guid.Empty.
        /// </summary>
        public override object Identifier
        {
            get
            {
                return _id;
            }
        }

        /// <summary>
        /// Идентификатор
        /// </summary>
        [DataMember]
        [FieldMap("Id")]
        private Guid? _id;

        /// <summary>
        /// Наименование
        /// </summary>
        [DataMember]
        [FieldMap("Наименование")]
        private string _name;

        /// <summary>
        /// The organization id is a plain, non-nullable Guid and, like Id, has no setter.
        /// </summary>
        [FieldMap("Организации ID")]
        [DataMember]
        private Guid _organizationId;

        /// <summary>
        /// Идентификатор
        /// </summary>
        public Guid? Id
        {
            get
            {
                return _id;
            }
        }

        /// <summary>
        /// Наименование
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
                // Saved is cleared on every assignment, even when the new name equals the old one.
                Saved = false;
            }
        }

        /// <summary>
        /// Идентификатор организации
        /// </summary>
        public Guid OrganizationId
        {
            get
            {
                return _organizationId;
            }
        }
    }
}
