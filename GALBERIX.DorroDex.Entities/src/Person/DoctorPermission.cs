/*
 * Reads one row of the doctors' permission view: the doctor, job, personnel number, organization,
 * head doctor, discharge flag and permission code. Every property is a getter over a mapped field,
 * so an instance holds only what the mapping or data contract deserialization put there. The Field
 * captions mark the columns for display, Cacheable(7200) sets how rows are cached, and the only
 * constructor passes a null proxy to the base.
 */
using System;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;

namespace GALBERIX.DorroDex.Entities.Person
{
    [DataContract]
    [TableMap("[gtbenefit].[VW_DoctorsPermission]")]
    [Cacheable(7200)]
    public class DoctorPermission : Directory<DoctorPermission>
    {
        [FieldMap("id")]
        [DataMember]
        private Guid _id;

        [FieldMap("Fio")]
        [DataMember]
        private string _fio;

        [FieldMap("JobCode")]
        [DataMember]
        private string _jobCode;

        [FieldMap("Job")]
        [DataMember]
        private string _jobName;

        [FieldMap("EmployeeNo")]
        [DataMember]
        private string _employeeNo;

        [FieldMap("OrganizationId")]
        [DataMember]
        private Guid _organizationId;

        [FieldMap("OrganizationName")]
        [DataMember]
        private string _organizationName;

        [FieldMap("OrganizationOGRN")]
        [DataMember]
        private string _organizationOGRN;

        [FieldMap("OrganizationCode")]
        [DataMember]
        private string _organizationCode;

        /// <summary>
        /// Starts as a single space, so HcuHeader returns " " rather than null until a mapped value
        /// replaces it.
        /// </summary>
        [FieldMap("HeadDoctorFio")]
        [DataMember]
        private string _hcuHeader = " ";

        [FieldMap("Discharged")]
        [DataMember]
        private bool _discharged;

        [FieldMap("EmployeePermissionCode_ID")]
        [DataMember]
        private Guid _employeePermissionCodeId;

        public override object Identifier
        {
            get { return _id; }
        }

        public DoctorPermission()
            : base(null)
        {
        }

        public Guid Id
        {
            get { return _id; }
        }

        [Field("ФИО")]
        public string PersonFio
        {
            get { return _fio; }
        }
        
        /// <summary>
        /// The caption is the same text as the column name.
        /// </summary>
        [Field("JobCode")]
        public string JobCode
        {
            get { return _jobCode; }
        }

        [Field("Должность")]
        public string JobName
        {
            get { return _jobName; }
        }

        [Field("Таб. номер")]
        public string EmployeeNo
        {
            // Pads the stored number on the left with zeros to five characters: "42" gives
            // "00042", and "123456" is already longer and comes back unchanged. A null or empty
            // number yields an empty string rather than null.
            get
            {
                if (!String.IsNullOrEmpty(_employeeNo))
                    return _employeeNo.PadLeft(5, '0');

                return "";
            }
        }

        public Guid OrganizationId
        {
            get { return _organizationId; }
        }

        [Field("Организация")]
        public string OrganizationName
        {
            get { return _organizationName; }
        }

        [Field("ОГРН организации")]
        public string OrganizationOGRN
        {
            get { return _organizationOGRN; }
        }

        [Field("Код организации")]
        public string OrganizationCode
        {
            get { return _organizationCode; }
        }

        [Field("Уволен")]
        public bool Discharged
        {
            get { return _discharged; }
        }

        /// <summary>
        /// Exposed without a Field caption, like the ids, so it is not among the labelled columns.
        /// </summary>
        public Guid EmployeePermissionCodeId
        {
            get { return _employeePermissionCodeId;  }
        }

        public string HcuHeader 
        { 
            get { return _hcuHeader; } 
        }
    }
}
