using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.ConstRefs;

namespace GALBERIX.DorroDex.Entities
{
    /// <summary>
    /// Информация об аутентификации
    /// </summary>
    [DataContract]
    public class AuthenticationInfo
    {
        #region Поля

        /// <summary>
        /// Only the user id is nullable; the other Guid fields default to Guid.Empty when not sent.
        /// </summary>
        [DataMember] 
        private Guid? _userId;

        [DataMember] 
        private Guid _organizationId;

        /// <summary>
        /// The lists are not initialized here and can be null after deserialization if the sender
        /// omitted them.
        /// </summary>
        [DataMember] 
        private List<Guid> _subdivisionList;

        [DataMember] 
        private List<Int32> _warehouseDivisionList;

        [DataMember] 
        private Guid _organizationTypeId;

        [DataMember]
        private Guid _employeeId;

        #endregion

        #region Свойства

        /// <summary>
        /// Идентификатор пользователя
        /// </summary>
        public Guid? UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }

        /// <summary>
        /// Идентификатор организации
        /// </summary>
        public Guid OrganizationId
        {
            get { return _organizationId; }
            set { _organizationId = value; }
        }

        /// <summary>
        /// Список идентификаторов подразделений, к которым привязан пользователь
        /// </summary>
        public List<Guid> SubdivisionList
        {
            get { return _subdivisionList; }
            set { _subdivisionList = value; }
        }

        /// <summary>
        /// Идентификаторы отделов о которых аптека является источником информации
        /// </summary>
        public List<Int32> WarehouseDivisionList
        {
            get { return _warehouseDivisionList; }
            set { _warehouseDivisionList  = value; }
        }

        /// <summary> 
        /// Идентификатор типа организации
        /// </summary>
        public Guid OrganizationTypeId
        {
            get { return _organizationTypeId; }
            set { _organizationTypeId = value; }
        }

        /// <summary>
        /// Идентификатор сотрудника
        /// </summary>
        public Guid EmployeeId
        {
            get { return _employeeId; }
            set { _employeeId = value; }
        }
        #endregion
    }
}
