/*
 * Describes one prescription validity period as a description plus a length split into whole
 * months and days, mapped to its directory table. All four values have public setters that store
 * the input as given. Months and Days accept any int, including zero or negative values. They are
 * never combined or normalised here, so 14 months stays 14 rather than becoming one year and two
 * months.
 */
using System;
using GALBERIX.DorroDex.Entities.Mapping;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Prescriptions;

namespace GALBERIX.DorroDex.Entities.Directories
{
    [TableMap("dbo.[Сроки действия рецептов]")]
    [DataContract]
    [CacheableDirectory(Int32.MaxValue)]
    public class ExpirationDate : Directory<ExpirationDate>
    {
        [FieldMap("id", true, true)]
        [DataMember]
        private Guid _id;

        [FieldMap("Описание"), DataMember]
        private string _description;

        [FieldMap("Месяцы"), DataMember]
        private int _months;

        [FieldMap("Дни"), DataMember]
        private int _days;
        
        public override object Identifier
        {
            get { return _id; }
        }

        public Guid Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public int Months
        {
            get { return _months; }
            set { _months = value; }
        }

        public int Days
        {
            get { return _days; }
            set { _days = value; }
        }
    }
}
