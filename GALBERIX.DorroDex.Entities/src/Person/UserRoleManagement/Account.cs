/*
 * Holds a serializable user account: its login, password, linked employee id, deletion flag and
 * role list. It tracks unsaved edits through the base Saved flag and writes itself through the
 * data proxy. Each tracked setter clears Saved only when the value really changes, so assigning
 * the same value keeps the object saved. Save hands the whole object to DataProxy.SaveAccount,
 * takes back the id and sets Saved again. The linked employee is never held; EmployeeInfo fetches
 * it anew on every read.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Directories.Framework;

namespace GALBERIX.DorroDex.Entities.Person.UserRoleManagement
{
    /// <summary>
    /// Учетная запись пользователя: имя, пароль, сотрудник и его роли
    /// </summary>
    [DataContract]
    public class Account : Directory<Account>
    {
        /// <summary>
        /// Has no setter and only Save assigns it, from the value the proxy returns, so Identifier
        /// and Id stay null for an account that was never saved.
        /// </summary>
        [DataMember]
        private Guid? _id;

        [DataMember]
        private string _userLogin;

        [DataMember]
        private string _password;

        [DataMember]
        private Guid? _employeeId;

        [DataMember]
        private bool _deleted;

        [DataMember]
        private List<Role> _roles;

        public Account()
        {
        }

        public Account(IBenefitProxy dataProxy)
            : base(dataProxy)
        {
        }

        public override object Identifier
        {
            get { return _id; }
        }

        public Guid? Id
        {
            get { return _id; }
        }

        [Field("Имя пользователя")]
        public string UserLogin
        {
            get { return _userLogin; }
            set
            {
                // Ordinal string comparison: a change in letter case alone counts as a change and
                // clears Saved.
                if (_userLogin != value)
                {
                    _userLogin = value;
                    Saved = false;
                }
            }
        }

        public string Password
        {
            get { return _password; }
            set
            {
                if (_password != value)
                {
                    _password = value;
                    Saved = false;
                }
            }
        }

        public Guid? EmployeeId
        {
            get { return _employeeId; }
            set
            {
                // Lifted comparison of nullable Guids: null to null is no change, while null to a
                // value is one.
                if (_employeeId != value)
                {
                    _employeeId = value;
                    Saved = false;
                }
            }
        }

        public bool Deleted
        {
            get { return _deleted; }
            set
            {
                if (_deleted != value)
                {
                    _deleted = value;
                    Saved = false;
                }
            }
        }

        /// <summary>
        /// Роли сотрудника учетной записи
        /// </summary>
        public List<Role> Roles
        {
            get { return _roles; }
            // Unlike the other setters, this one leaves Saved untouched.
            set { _roles = value; }
        }

        /// <summary>
        /// Сотрудник учетной записи; null, если он не указан
        /// </summary>
        public Employee EmployeeInfo
        {
            get
            {
                // Each read runs a fresh GetSingle query through DataProxy on the employee's _id;
                // with no employee id it returns null and queries nothing.
                return _employeeId.HasValue
                    ? Directory<Employee>.GetSingle(DataProxy, new Condition("_id", Comparison.Equal, _employeeId.Value))
                    : null;
            }
        }

        /// <summary>
        /// Сохранить учетную запись; новой записи служба назначает идентификатор
        /// </summary>
        public void Save()
        {
            // If SaveAccount throws, neither _id nor Saved changes, so the account stays marked
            // unsaved.
            _id = DataProxy.SaveAccount(this, User.Instance.UserId);
            Saved = true;
        }
    }
}
