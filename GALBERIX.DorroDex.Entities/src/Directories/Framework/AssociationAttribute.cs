/*
 * Attribute that tags one property with an entity type and the name of an id field, and only
 * stores those two values for reading back through read-only properties.
 */
using System;
using System.Xml.Serialization;
using System.Data.SqlClient;

namespace GALBERIX.DorroDex.Entities.Directories.Framework
{
    /// <summary>
    /// Only one use per property is allowed, and the attribute is not inherited by overriding
    /// properties.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
    class AssociationAttribute : Attribute
    {
        readonly Type _entityType;
        readonly string _idField;

        public Type EntityType { get { return _entityType; } }
        public string IdField { get { return _idField; } }

        public AssociationAttribute(Type entityType, string idField)
        {
            _entityType = entityType;
            _idField = idField;
        }

    }
    
}
