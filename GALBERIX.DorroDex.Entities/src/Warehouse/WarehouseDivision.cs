/*
 * Maps a warehouse division row with an integer id, name, subdivision id, deleted flag and group
 * byte. Name is the only property with a setter, and assigning it clears the inherited Saved flag,
 * marking the object as not saved. The group field is protected, so derived classes can set it.
 */
using System;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;

namespace GALBERIX.DorroDex.Entities.Warehouse
{
    [Cacheable]
    [DataContract]
    [TableMap("[gtbenefit].[Отдел_склада]")]
    public class WarehouseDivision : Directory<WarehouseDivision>
    {
        [DataMember, FieldMap("Id", true, true)]
        private int _id;
        [DataMember, FieldMap("Наименование")]
        private string _name;
        [DataMember, FieldMap("Подразделение_ID")]
        private Guid _subdivisionId;
        /// <summary>
        /// Deleted is read-only here, and nothing in this class sets it.
        /// </summary>
        [DataMember, FieldMap("Удален")] 
        private bool _deleted;
        [DataMember, FieldMap("WarehouseGroup")]
        protected byte _warehouseGroup;

        public override object Identifier
        {
            get { return _id; }
        }

        public WarehouseDivision()
            : base(null)
        {
        }

        public int Id
        {
            get { return _id; }
        }

        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                // The flag is cleared after the new value is stored, and any assignment clears it,
                // even one that repeats the same name.
                Saved = false;
            }
        }

        public Guid SubdivisionId
        {
            get { return _subdivisionId; }
        }

        public bool Deleted
        {
            get { return _deleted; }
        }

        public byte WarehouseGroup
        {
            get { return _warehouseGroup; }
        }
    }
}
