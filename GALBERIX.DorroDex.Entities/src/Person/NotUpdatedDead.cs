/*
 * Lists people from the NotUpdatedDead table with name, birth date, SNILS, policy, death date and
 * a reason, each exposed read-only with a display caption. The rows have no usable key, because
 * Identifier throws NotSupportedException. No constructor is declared, so the implicit one calls
 * the base constructor without arguments.
 */
using System;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;

namespace GALBERIX.DorroDex.Entities.Person
{
    [DataContract]
    [TableMap("[gtbenefit].[NotUpdatedDead]")]
    public class NotUpdatedDead : Directory<NotUpdatedDead>
    {
        [FieldMap("LastName")]
        [DataMember]
        private string _lastName;

        [FieldMap("FirstName")]
        [DataMember]
        private string _firstName;

        [FieldMap("MiddleName")]
        [DataMember]
        private string _middleName;

        /// <summary>
        /// Not nullable, so a date that was never filled reads as DateTime.MinValue; DateDeath
        /// behaves the same.
        /// </summary>
        [FieldMap("DateBirth")]
        [DataMember]
        private DateTime _dateBirth;

        [FieldMap("Snils")]
        [DataMember]
        private string _snils;

        [FieldMap("Policy")]
        [DataMember]
        private string _policy;

        [FieldMap("DateDeath")]
        [DataMember]
        private DateTime _dateDeath;

        [FieldMap("Reason")]
        [DataMember]
        private string _reason;

        public override object Identifier
        {
            // Throws on every read, so these rows cannot be addressed by identifier.
            get { throw new NotSupportedException(); }
        }

        [Field("Фамилия")]
        public string LastName
        {
            get { return _lastName; }
        }

        [Field("Имя")]
        public string FirstName
        {
            get { return _firstName; }
        }

        [Field("Отчество")]
        public string MiddleName
        {
            get { return _middleName; }
        }

        [Field("Дата рождения")]
        public DateTime DateBirth
        {
            get { return _dateBirth; }
        }

        [Field("СНИЛС")]
        public string SNILS
        {
            get { return _snils; }
        }

        [Field("Полис")]
        public string Policy
        {
            get { return _policy; }
        }

        [Field("Дата смерти")]
        public DateTime DateDeath
        {
            get { return _dateDeath; }
        }

        [Field("Причина")]
        public string Reason
        {
            get { return _reason; }
        }
    }
}
