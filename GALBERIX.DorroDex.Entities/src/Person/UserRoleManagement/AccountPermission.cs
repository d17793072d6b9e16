/*
 * Read-only access record of a user, loaded from a database view together with employee, job and
 * organization details. Load filters the inherited Get by id and accepts exactly one match. The
 * display properties carry Field captions, and EmployeeNo pads the stored number. HcuHeader lazily
 * queries the Employee directory for another employee of the same organization and caches that
 * person's name.
 */
using System;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;
using GALBERIX.ValidationErrors;

namespace GALBERIX.DorroDex.Entities.Person.UserRoleManagement
{
    /// <summary>
    /// Объект доступа пользователя к ролям и полномочиям
    /// </summary>
    [TableMap("[gtbenefit].[VW_AccountPermission]")]
    [DataContract]
    [Cacheable(10)]
    public class AccountPermission : Directory<AccountPermission>
    {

        [DataMember, FieldMap("id")]
        private Guid _id;
        [DataMember, FieldMap("Fio")]
        private string _fio;
        [DataMember, FieldMap("JobCode")]
        private string _jobCode;
        [DataMember, FieldMap("JobName")]
        private string _jobName;
        [DataMember, FieldMap("EmployeeNo")]
        private string _employeeNo;
        [DataMember, FieldMap("Organization_ID")]
        private Guid  _organizationId;
        [DataMember, FieldMap("OrganizationName")]
        private string _organizationName;
        [DataMember, FieldMap("OrganizationOGRN")]
        private string _organizationOGRN;
        [DataMember, FieldMap("OrganizationCode")]
        private string _organizationCode;
        [DataMember, FieldMap("Action_ID")]
        private int _actionId;

        /// <summary>
        /// Идентификатор
        /// </summary>
        public override object Identifier
        {
            get { return this._id; }
        }

        public AccountPermission()
            : base(null)
        {
        }

        /// <summary>
        /// Загрузка записи
        /// </summary>
        /// <param name="proxy">Прокси</param>
        /// <param name="id">Идентификатор</param>
        public static AccountPermission Load(IBenefitProxy proxy, Guid id)
        {
            // The condition names the field _id rather than its column name id.
            var permissions = Get(proxy, new Condition("_id", Comparison.Equal, id));
            // Zero matches and several matches throw the same exception, so a result comes back
            // only when the id is unique.
            if (permissions.Count != 1)
                throw new Exception("Сотрудник не найден или найдено более одного сотрудника");
            return permissions[0];
        }

        public Guid Id
        {
            get { return this._id; }
        }

        [Field("ФИО")]
        public string PersonFio
        {
            get { return this._fio; }
        }

        [Field("JobCode")]
        public string JobCode
        {
            get { return this._jobCode; }
        }

        [Field("Должность")]
        public string JobName
        {
            get { return this._jobName; }
        }

        [Field("Таб. номер")]
        public string EmployeeNo
        {
            // Null or empty becomes an empty string; otherwise the value is left-padded with zeros
            // to five characters, so "42" becomes "00042" while "123456" stays unchanged.
            get { return string.IsNullOrEmpty(this._employeeNo)?"":this._employeeNo.PadLeft(5,'0'); }
        }

        public Guid OrganizationId
        {
            get { return this._organizationId; }
        }

        [Field("Организация")]
        public string OrganizationName
        {
            get { return this._organizationName; }
        }

        [Field("ОГРН организации")]
        public string OrganizationOGRN
        {
            get { return this._organizationOGRN; }
        }

        [Field("Код организации")]
        public string OrganizationCode
        {
            get { return this._organizationCode; }
        }

        public int ActionId
        {
            get { return _actionId; }
        }

        /// <summary>
        /// Cache for HcuHeader; it stays null until a lookup finds exactly one match.
        /// </summary>
        private string _hcuHeader = null;
        /// <summary>
        /// Главный врач
        /// </summary>
        public string HcuHeader
        {
            get
            {
                // The check is on null or empty, so a lookup that found no match or several
                // matches is repeated on every read.
                if (String.IsNullOrEmpty(_hcuHeader))
                {
                    var lop = new LogicalOperation(LogicalOperationType.And);
                    // The two conditions are joined with And: the same organization as this record
                    // and the literal job code "9042".
                    lop.Conditions.Add(new Condition("_organizationId",Comparison.Equal,_organizationId));
                    lop.Conditions.Add(new Condition("_jobCode",Comparison.Equal,"9042"));
                    // The query runs through this record's own DataProxy.
                    var header = Directory<Employee>.Get(DataProxy, lop);
                    // Only a single match is taken; zero or several matches leave the value null.
                    if(header.Count == 1)
                        _hcuHeader = header[0].PersonFio;
                }
                return _hcuHeader;
            }
        }


    }
}
