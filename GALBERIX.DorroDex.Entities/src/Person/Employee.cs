/*
 * Staff record from the Персонал table, marked Cacheable. It holds read-only personal, job,
 * organization and subdivision data and a lazily loaded list of roles. Role reads and writes go
 * through DataProxy with the current user's id from User.Instance. Roles caches the first
 * non-empty result, SetRoles stores a new list and caches it, and GetRoles always queries without
 * touching the cache.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Person.UserRoleManagement;
using GALBERIX.DorroDex.Entities.Mapping;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.ConstRefs;
using GALBERIX.DorroDex.Entities.Directories;
using System.Security.Cryptography;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;


namespace GALBERIX.DorroDex.Entities.Person
{
    [DataContract]
    [TableMap("[gtbenefit].[Персонал]")]
    [Cacheable]
    public class Employee : Directory<Employee>
    {
        /// <summary>
        /// Cache behind Roles; it starts empty, so the first Roles read queries the proxy.
        /// </summary>
        private List<Role> _roles = new List<Role>();
#region Поля. Геттеры, сеттеры
        [FieldMap("id")]
        [DataMember]
        private Guid _id;

        public override object Identifier
        {
            get { return _id; }
        }        

        public Guid Id
        {
            get { return _id; }
        }

        [DataMember]
        [FieldMap("Fio")]
        private string _fio;
        [Field("ФИО")]
        public string PersonFio
        {
            get { return _fio; }
        }
        public string JobNameFio
        {
            // Joined with a single space; a null job name still leaves that space in front of the
            // name.
            get { return _jobName + " " + _fio; }
        }

        [DataMember]
        [FieldMap("JobCode")]
        private string _jobCode;
        public string JobCode
        {
            get { return _jobCode; }
        }

        [DataMember]
        [FieldMap("JobName")]
        private string _jobName;
        [Field("Должность")]
        public string JobName
        {
            get { return _jobName; }
        }

        [DataMember]
        [FieldMap("EmployeeNo")]
        private string _employeeNo;
        [Field("Таб. номер")]
        public string EmployeeNo
        {
            get
            {
                // A null or empty number gives "". A shorter number is padded with zeros to five
                // characters, so "42" becomes "00042"; a longer one is returned unchanged.
                if (!string.IsNullOrEmpty(_employeeNo))
                {
                    return _employeeNo.PadLeft(5, '0');
                }
                else
                {
                    return "";
                }
            }
        }

        [DataMember]
        [FieldMap("Organization_ID")]
        private Guid _organizationId;

        public Guid OrganizationId
        {
            get { return _organizationId; }
        }

        [DataMember]
        [FieldMap("OrganizationName")]
        private string _organizationName;
        public string OrganizationName
        {
            get { return _organizationName; }
        }


        [DataMember]
        [FieldMap("OrganizationOGRN")]
        private string _organizationOGRN;
        public string OrganizationOGRN
        {
            get { return _organizationOGRN; }
        }

        [DataMember]
        [FieldMap("OrganizationCode")]
        private string _organizationCode;
        public string OrganizationCode
        {
            get { return _organizationCode; }
        }

        [DataMember]
        [FieldMap("Subdivision_ID")]
        private Guid _subdivisionId;
        [DataMember]
        [FieldMap("SubdivisionName")]
        private string _subdivisionName;

        /// <summary>
        /// Private, so outside code sees only SubdivisionName.
        /// </summary>
        private Guid SubdivisionId
        {
            get { return _subdivisionId; }
            set { _subdivisionId = value; }
        }
        [Field("Подразделение")]
        public string SubdivisionName
        {
            get { return _subdivisionName; }
        }
#endregion Поля. Геттеры, сеттеры

#region Методы

        public List<Role> Roles
        {
            get
            {
                // An empty list counts as not loaded, so an employee with no roles triggers a new
                // query on every read.
                if (_roles == null || _roles.Count == 0)
                {
                    _roles = DataProxy.GetEmployeeRoles(this, User.Instance.UserId);
                }
                return _roles;
            }
        }

        /// <summary>
        /// Writes straight through DataProxy and keeps the given list as the cached _roles, so
        /// Roles returns it.
        /// </summary>
        public void SetRoles(List<Role> roles)
        {
            DataProxy.SetEmployeeRoles(this, roles, User.Instance.UserId);
            _roles = roles;
        }

        /// <summary>
        /// Прочитать роли
        /// </summary>
        public List<Role> GetRoles()
        {
            // Bypasses the cache: the result is not stored in _roles, so Roles may still return an
            // earlier list.
            return DataProxy.GetEmployeeRoles(this, User.Instance.UserId);
        }

#endregion
    }
}
