/*
 * Holds one organization type name from the dbo.[Виды организаций] table, cached with
 * Int32.MaxValue as its CacheableDirectory value. Only Name can be changed, and changing it clears
 * Saved; the id is read-only here.
 */
using System;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;

namespace GALBERIX.DorroDex.Entities.Organizations
{
    [DataContract]
    [TableMap("dbo.[Виды организаций]")]
    [CacheableDirectory(Int32.MaxValue)]
    public class OrganizationTypeName : Directory<OrganizationTypeName>
    {
        /// <summary>
        /// Nullable Guid returned by both Id and Identifier.
        /// </summary>
        [DataMember]
        [FieldMap("Id", true, true)]
        private Guid? _id;

        [FieldMap("Наименование")]
        [DataMember]
        private string _name;

        public OrganizationTypeName(IBenefitProxy proxy) : base(proxy)
        {
        }

        /// <summary>
        /// Passes a null proxy to the base.
        /// </summary>
        public OrganizationTypeName() : base(null)
        {
        }

        public Guid? Id
        {
            get { return _id; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; Saved = false; }
        }

        public override object Identifier
        {
            get { return _id; }
        }
    }
}
