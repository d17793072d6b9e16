/*
 * Carries one row of a prescription-monitoring view: a patient's name, birth date, SNILS, policy
 * number, write-out date and prescription count, plus an organization id, organization name and
 * budget. Most values are read-only and come from the mapped, serialized fields. OrgId, OrgName
 * and Budget also have plain setters, so a caller can overwrite them after loading. No setter
 * marks anything as changed.
 */
using System;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;

namespace GALBERIX.DorroDex.Entities.Prescriptions
{
    /// <summary>
    /// Maps a view, and the only value that identifies a row is the nullable id.
    /// </summary>
    [DataContract, TableMap("[gtbenefit].[VW_PrescriptionsMonitorng]")]
    public class PrescriptionsMonitorng : Directory<PrescriptionsMonitorng>
    {
        // Идентификатор
        [DataMember, FieldMap("id")]
        private Nullable<Guid> _id = null;

        // ФИО пациента
        [DataMember, FieldMap("Fio")]
        private String _fio = null;

        //Дата рождения пациента
        [DataMember, FieldMap("DateOfBirth")]
        private DateTime _dirthDate;

        // Номер СНИЛС
        [DataMember, FieldMap("Snils")]
        private String _snils = null;

        // Номер полиса
        [DataMember, FieldMap("InsurancePolicyNumber")]
        private string _insurancePolicyNumber = null;

        // Дата выписки
        [DataMember, FieldMap("WriteOutDate")]
        private DateTime _writeOutDate;

        // Количество рецептов
        [DataMember, FieldMap("PrCount")]
        private int _prescriptionsCount = 0;

        // Идентификатор организации
        [DataMember, FieldMap("OrgId")]
        private Nullable<Guid> _orgId = null;

        // Краткое наименование ЛПУ
        [DataMember, FieldMap("OrgName")]
        private string _orgName = null;

        // Бюджет
        [DataMember, FieldMap("Budget")]
        private byte _budget;

        public override object Identifier
        {
            // Returns the boxed nullable id, which is a null reference when the id column gave no
            // value.
            get { return _id; }
        }

        /// <summary>
        /// Идентификатор
        /// </summary>
        public Nullable<Guid> Id
        {
            get
            {
                return _id;
            }
        }

        /// <summary>
        /// ФИО
        /// </summary>
        public string Fio
        {
            get { return _fio; }
        }

        /// <summary>
        /// Дата рождения
        /// </summary>
        public DateTime BirthDate
        {
            // BirthDate reads _dirthDate, which is filled from the DateOfBirth column.
            get { return _dirthDate; }
        }

        /// <summary>
        /// Номер СНИЛСа
        /// </summary>
        public string Snils
        {
            get { return _snils; }
        }

        /// <summary>
        /// Номер полиса
        /// </summary>
        public string InsurancePolicyNumber
        {
            get { return _insurancePolicyNumber; }
        }

        /// <summary>
        /// Дата выписки льготника
        /// </summary>
        public DateTime WriteOutDate
        {
            // A non-nullable DateTime; if the field is never filled, it holds DateTime.MinValue
            // rather than null.
            get { return _writeOutDate; }
        }

        /// <summary>
        /// Количество полученных рецептов
        /// </summary>
        public int PrescriptionsCount
        {
            // Starts at 0, so an unfilled row reports zero prescriptions.
            get { return _prescriptionsCount; }
        }

        /// <summary>
        /// Идентификатор организации
        /// </summary>
        public Nullable<Guid> OrgId
        {
            get { return _orgId; }
            // A plain assignment with no checks or change tracking.
            set { _orgId = value; }
        }

        /// <summary>
        /// Краткое название организации
        /// </summary>
        public string OrgName
        {
            get { return _orgName; }
            set { _orgName = value; }
        }

        /// <summary>
        /// Бюджет
        /// </summary>
        public byte Budget
        {
            get { return _budget; }
            set { _budget = value; }
        }
    }
}
