using System;

namespace GALBERIX.DorroDex.Entities.Mapping
{
    /// <summary>
    /// This attribute can be placed on any entity class.  When present, the value specified by the tableName member
    /// names the database table to use when saving the entity.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
    public sealed class TableMapAttribute : Attribute
    {
        /// <summary>
        /// Name of the database table to use for the specified entity.
        /// </summary>
        public string TableName { get; private set; }

        /// <summary>
        /// Whether the INSERT statement should specify the fields to update, or rely on the order of the fields as defined in the table.
        /// </summary>
        public bool SpecifyFieldList { get; private set; }

        /// <summary>
        /// Constructs the TableMapAttribute class with the specified table name.
        /// </summary>
        /// <param name="tableName">Name of the database table to use for the specified entity.</param>
        public TableMapAttribute(string tableName)
            : this(tableName, false) { }

        /// <summary>
        /// Constructs the TableMapAttribute class with the specified table name.
        /// </summary>
        /// <param name="tableName">Name of the database table to use for the specified entity.</param>
        /// <param name="specifyFieldList">
        /// Whether the INSERT statement should specify the fields to update, or rely on 
        /// the order of the fields as defined in the table.
        /// </param>
        public TableMapAttribute(string tableName, bool specifyFieldList)
        {
            // The name is kept exactly as given, with no check here for null or empty. The
            // attribute is not inherited, so a derived entity class needs its own TableMap.
            TableName = tableName;
            // The one-argument constructor passes false, so inserts rely on column order and the
            // entity's fields must line up with the table's columns.
            SpecifyFieldList = specifyFieldList;
        }
    }
}
