/*
 * Shows user accounts from the VW_Account view: login, deletion flag, full name and organization,
 * all read-only. Cacheable(5) gives it the smallest caching value among these entities.
 */
using System;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;
using GALBERIX.DorroDex.Entities.Person;

namespace GALBERIX.DorroDex.Entities.Person.UserRoleManagement
{
    [DataContract]
    [TableMap("[gtbenefit].[VW_Account]")]
    [Cacheable(5)]
    public class AccountView : Directory<AccountView>
    {
        /// <summary>
        /// Nullable Guid returned by both Id and Identifier.
        /// </summary>
        [FieldMap("id")]
        [DataMember]
        private Guid? _id;

        [FieldMap("Имя пользователя")]
        [DataMember]
        private string _userLogin;

        [FieldMap("Удален")]
        [DataMember]
        private bool _deleted;

        [FieldMap("Fio")]
        [DataMember]
        private string _fio;

        [FieldMap("OrganizationName")]
        [DataMember]
        private string _organizationName;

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
        }

        /// <summary>
        /// Has no Field caption, unlike the other properties with captions, so it is not among the
        /// labelled columns.
        /// </summary>
        public bool Deleted
        {
            get { return _deleted; }
        }

        [Field("ФИО")]
        public string Fio
        {
            get { return _fio; }
        }

        [Field("Организация")]
        public string OrganizationName
        {
            get { return _organizationName; }
        }
    }
}
