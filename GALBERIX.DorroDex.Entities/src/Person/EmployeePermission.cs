/*
 * Provides a read-only entry of the employee permission view, with display captions on its columns
 * and a cacheable attribute. All mapped fields have getters only. HcuHeader lazily fills an extra
 * cached name: it queries the Employee directory for a record with the same organization id and
 * the fixed job code "9042", and keeps the name only when exactly one such employee is found. The
 * constructor passes a null proxy to the base class, and that lookup later goes through DataProxy.
 */
using System;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;

namespace GALBERIX.DorroDex.Entities.Person
{
    /// <summary>
    /// Словарь пользователей, работающих на государство
    /// </summary>
    [Cacheable(7200)]
    [DataContract]
    [TableMap("[gtbenefit].[VW_EmployeePermission]")]
    public class EmployeePermission : Directory<EmployeePermission>
    {
        #region Закрытые поля
        /// <summary>
        /// Each mapped field is filled from the view and exposed through a getter only, with no
        /// setter.
        /// </summary>
        [DataMember]
        [FieldMap("id")]
        private Guid _id;
        [DataMember]
        [FieldMap("Fio")]
        private String _fio;
        [DataMember]
        [FieldMap("JobCode")]
        private String _jobCode;
        [DataMember]
        [FieldMap("JobName")]
        private String _jobName;
        [DataMember]
        [FieldMap("EmployeeNo")]
        private String _employeeNo;
        [DataMember]
        [FieldMap("Organization_ID")]
        private Guid _organizationId;
        [DataMember]
        [FieldMap("OrganizationName")]
        private String _organizationName;
        [DataMember]
        [FieldMap("OrganizationOGRN")]
        private String _organizationOGRN;
        [DataMember]
        [FieldMap("OrganizationCode")]
        private String _organizationCode;
        [DataMember]
        [FieldMap("Discharged")]
        private Boolean _discharged;
        [DataMember]
        [FieldMap("EmployeePermissionCode_ID")]
        private Int32 _employeePermissionCodeId;
        #endregion

        /// <summary>
        /// Идентификатор записи пользователя
        /// </summary>
        public override Object Identifier { get { return this._id; } }

        /// <summary>
        /// The cast picks the base constructor overload that takes IBenefitProxy, which a bare null
        /// could not select.
        /// </summary>
        public EmployeePermission() : base((IBenefitProxy)null) { }

        /// <summary>
        /// Идентификатор записи
        /// </summary>
        public Guid Id { get { return this._id; } }

        [Field("ФИО")]
        public String PersonFio { get { return this._fio; } }

        [Field("JobCode")]
        public String JobCode { get { return this._jobCode; } }

        [Field("Должность")]
        public String JobName { get { return this._jobName; } }

        /// <summary>
        /// Pads a non-empty number to five characters: "12" gives "00012". A null or empty value
        /// gives "". Longer values are left as they are.
        /// </summary>
        [Field("Таб. номер")]
        public String EmployeeNo { get { return String.IsNullOrEmpty(this._employeeNo) ? "" : this._employeeNo.PadLeft(5, '0'); } }

        public Guid OrganizationId { get { return this._organizationId; } }

        [Field("Организация")]
        public String OrganizationName { get { return this._organizationName; } }

        [Field("ОГРН организации")]
        public String OrganizationOGRN { get { return this._organizationOGRN; } }

        [Field("Код организации")]
        public String OrganizationCode { get { return this._organizationCode; } }

        [Field("Уволен")]
        public Boolean Discharged { get { return this._discharged; } }

        public Int32 EmployeePermissionCodeId { get { return this._employeePermissionCodeId; } }

        /// <summary>
        /// A cache for HcuHeader. It has no FieldMap or DataMember, so it is not loaded from the
        /// view or serialized.
        /// </summary>
        private String _hcuHeader;

        /// <summary>
        /// ФИО руководителя учреждения, в котором работает сотрудник
        /// </summary>
        public String HcuHeader
        {
            get
            {
                // The query runs whenever the cache is null or empty, so a failed lookup is
                // repeated on the next read.
                if (String.IsNullOrEmpty(this._hcuHeader))
                {
                    var ceGroup = new LogicalOperation(LogicalOperationType.And);
                    // The conditions name Employee members "_organizationId" and "_jobCode" and
                    // are joined with And, so both must match.
                    ceGroup.Conditions.Add(new Condition("_organizationId", Comparison.Equal, this._organizationId));
                    ceGroup.Conditions.Add(new Condition("_jobCode", Comparison.Equal, "9042"));

                    var list = Directory<Employee>.Get(this.DataProxy, ceGroup);

                    // Zero or several matches leave the cache unset, and the getter then returns
                    // whatever it held before, null on the first read.
                    if (list.Count == 1)
                        this._hcuHeader = list[0].PersonFio;
                }

                return this._hcuHeader;
            }
        }
    }
}
