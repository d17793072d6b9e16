/*
 * Action entry mapped to a table, with an id and name that carry column mappings and serialize,
 * plus a group name and an active-for-role flag that do neither. Field attributes label the group,
 * flag and name.
 */
using System;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;
namespace GALBERIX.DorroDex.Entities.Person.UserRoleManagement
{
    [DataContract]
    [TableMap("[gtbenefit].[Действие]")]
    public class Action : Directory<Action>
    {
        [DataMember]
        [FieldMap("id")]
        int _id;

        /// <summary>
        /// Has no FieldMap or DataMember, so it is set only through GroupName and is not carried by
        /// DataContract serialization, and the same holds for _activeForRole.
        /// </summary>
        string _groupName;

        bool _activeForRole;

        [DataMember]
        [FieldMap("Наименование")]
        string _name;

        public override object Identifier
        {
            get { return _id; }
        }

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

      [Field("Группа")]
        public string GroupName
        {
            get { return _groupName; }
            set { _groupName = value; }
        }

        [Field("Активно", true)]
        public bool ActiveForRole
        {
            get { return _activeForRole; }
            set { _activeForRole = value; }
        }


        /// <summary>
        /// Name has no setter, so _name changes only through its mapped field.
        /// </summary>
        [Field("Действие")]
        public string Name
        {
            get { return _name; }
        }
    }
}
