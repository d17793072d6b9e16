using System;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Directories;
using GALBERIX.DorroDex.Entities.Mapping;

namespace GALBERIX.DorroDex.Entities.Person
{
    /// <summary>
    /// Cached read-only view of doctors with their organization; all properties are getters only.
    /// </summary>
    [DataContract, TableMap("[gtbenefit].[VW_Doctors]"), Cacheable]
    public class DoctorView : Directory<DoctorView>
    {
        // Идентификатор врача
        [DataMember, FieldMap("id")]
        private Guid _id = Guid.Empty;

        // Фио врача
        [DataMember, FieldMap("Fio")]
        private String _fio = null;

        // Врачебная специальность        
        [DataMember, FieldMap("Job")]
        private String _jobName = null;

        // Код должности
        [DataMember, FieldMap("JobCode")]
        private String _jobCode = null;

        // Табельный номер
        [DataMember, FieldMap("EmployeeNo")]
        private String _employeeNo = null;

        // Идентификатор организации к котороый прерплен врач
        [DataMember, FieldMap("OrganizationId")]
        private Guid _organizationId = Guid.Empty;

        // Наименование организации к которой прикреплен врач
        [DataMember, FieldMap("OrganizationName")]
        private String _organizationName = null;

        // ОГРН организации
        [DataMember, FieldMap("OrganizationOGRN")]
        private String _organizationOGRN = null;

        // Код организации
        [DataMember, FieldMap("OrganizationCode")]
        private String _organizationCode = null;

        // Уволен
        [DataMember, FieldMap("Discharged")]
        private bool _discharged = false;

        /// <summary>
        /// Guid.Empty is the default identifier when the row has no id.
        /// </summary>
        public override object Identifier
        {
            get { return _id; }
        }

        /// <summary>
        /// Идентификатор
        /// </summary>
        public Guid Id
        {
            get
            {
                return this._id;
            }
        }

        /// <summary>
        /// Фио
        /// </summary>
        [Field("ФИО")]
        public string PersonFio
        {
            get
            {
                return _fio;
            }
        }

        /// <summary>
        /// Должность с ФИО для отображения в отдельном поле
        /// </summary>
        public string JobNameFio
        {
            get
            {
                // A null part concatenates as empty, so a missing job name leaves a leading space
                // before the name.
                return _jobName + " " + _fio;
            }
        }

        /// <summary>
        /// Наименование должности
        /// </summary>
        [Field("Должность")]
        public string JobName
        {
            get
            {
                return _jobName;
            }
        }

        /// <summary>
        /// Код должности
        /// </summary>
        public string JobCode
        {
            get
            {
                return _jobCode;
            }
        }

        /// <summary>
        /// Табельный номер
        /// </summary>
        [Field("Таб. номер")]
        public string EmployeeNo
        {
            get
            {
                // Left-pads to five digits, e.g. "42" becomes "00042"; longer numbers are
                // unchanged and null or empty gives "".
                if (!String.IsNullOrEmpty(_employeeNo))
                    return _employeeNo.PadLeft(5, '0');
                return "";
            }
        }

        /// <summary>
        /// Идентификатор организации к которой прикреплен врач
        /// </summary>
        public Guid OrganizationId
        {
            get
            {
                return _organizationId;
            }
        }

        /// <summary>
        /// Наименование организации к которой прикреплен врач
        /// </summary>
        public string OrganizationName
        {
            get
            {
                return _organizationName;
            }
        }

        /// <summary>
        /// ОГРН организации
        /// </summary>
        public string OrganizationOGRN
        {
            get
            {
                return _organizationOGRN;
            }
        }

        /// <summary>
        /// Код организации
        /// </summary>
        public string OrganizationCode
        {
            get
            {
                return _organizationCode;
            }
        }

        /// <summary>
        /// Уволен
        /// </summary>
        public bool Discharged
        {
            get
            {
                return _discharged;
            }
        }
    }
}
