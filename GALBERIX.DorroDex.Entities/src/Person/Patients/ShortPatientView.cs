/*
 * Builds patient summaries from a SqlDataReader row and collapses groups of patients that carry
 * lists of possible duplicates. PatientInfo reads six columns by position, turns nulls into empty
 * strings and strips dots from the SNILS. ShortPatientView wraps one PatientInfo and forwards its
 * fields. GetDistinct keeps only patients that have duplicates, drops any whose duplicate list
 * matches one already kept, then removes each kept patient's own record from its list.
 */
using GALBERIX.DorroDex.Entities.Directories.Framework;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.Serialization;

namespace GALBERIX.DorroDex.Entities.Person.Patients
{
    /// <summary>
    /// Информация о пациенте
    /// </summary>
    [DataContract]
    public class PatientInfo
    {
        [DataMember]
        public string LastName { get; set; }

        [DataMember]
        public string FirstName { get; set; }

        [DataMember]
        public string SecondName { get; set; }

        [DataMember]
        public DateTime? Birthday { get; set; }

        [DataMember]
        public string Snils { get; set; }

        [DataMember]
        public Guid ID { get; set; }

        /// <summary>
        /// The column order is fixed: 0 last name, 1 first name, 2 second name, 3 birthday, 4 ID, 5
        /// SNILS. The ID is cast without a null check, so column 4 must hold a Guid.
        /// </summary>
        public PatientInfo(SqlDataReader reader)
        {
            this.LastName = reader[0] == DBNull.Value ? "" : reader[0].ToString();
            this.FirstName = reader[1] == DBNull.Value ? "" : reader[1].ToString();
            this.SecondName = reader[2] == DBNull.Value ? "" : reader[2].ToString();
            this.Birthday = reader[3] == DBNull.Value ? (DateTime?)null : (DateTime?)reader[3];
            this.ID = (Guid)reader[4];
            // Only dots are removed, so "123.456.789 01" becomes "123456789 01".
            this.Snils = reader[5] == DBNull.Value ? "" : reader[5].ToString().Replace(".", "");
        }

        public override string ToString()
        {
            // Names are upper-cased and the birthday is formatted as d.M.yy, so 5 March 1980 gives
            // "5.3.80". A null birthday gives an empty last part after the final space.
            return GetStringValue(LastName) + " " + GetStringValue(FirstName) + " " + GetStringValue(SecondName) + " " + GetStringValue(Birthday);
        }

        static private string GetStringValue(object value)
        {
            if (value == null || value == DBNull.Value)
                return "";

            if (value is DateTime)
                return ((DateTime)value).ToString("d.M.yy");

            return value.ToString().ToUpper();           
        }

        /// <summary>
        /// Not filled by the constructor; it is set afterwards through ShortPatientView.Adress.
        /// </summary>
        [DataMember]
        public string Adress { get; set; }
    }

    [DataContract]
    public class ShortPatientView
    {
        [DataMember]
        public PatientInfo Info;

        public string LastName { get { return Info.LastName; } }

        public string FirstName { get { return Info.FirstName; } }

        public string SecondName { get { return Info.SecondName; } }

        public DateTime? Birthday { get { return Info.Birthday; } }

        public string Snils { get { return Info.Snils; } }

        public Guid ID { get { return Info.ID; } }

        public string Adress
        {
            get { return Info.Adress; }
            set { Info.Adress = value; }
        }  

        /// <summary>
        /// GetDistinct changes this list in place.
        /// </summary>
        [DataMember]
        private List<PatientInfo> _dublicates = new List<PatientInfo>();

        public List<PatientInfo> Dublicates
        {
            get { return _dublicates; }
            set { _dublicates = value; }
        }

        public ShortPatientView(SqlDataReader reader)
        {
            this.Info = new PatientInfo(reader);
        }

        public override string ToString()
        {
            return Info.ToString();
        }

        private static PatientComparer _comparer = new PatientComparer();

        private class PatientComparer : IEqualityComparer<ShortPatientView>
        {
            public bool Equals(ShortPatientView x, ShortPatientView y)
            {
                // PatientInfo doesn't override Equals, so Contains below matches the same
                // instances, not records with equal values. Two views are equal when their lists
                // have the same count and every entry of x's list is also in y's.
                if (x.Dublicates.Count != y.Dublicates.Count)
                    return false;

                IEnumerable<PatientInfo> list = 
                    x.Dublicates.Where(z => y.Dublicates.Contains(z));

                return list.Count() == x.Dublicates.Count() ?
                    true : false;
            }

            public int GetHashCode(ShortPatientView obj)
            {
                // The hash is per instance, but Enumerable.Contains with a comparer calls only
                // Equals, so GetDistinct does not depend on this method.
                return obj.GetHashCode();
            }
        }

        public static List<ShortPatientView> GetDistinct(List<ShortPatientView> patients)
        {
            List<ShortPatientView> list = new List<ShortPatientView>();

            foreach (ShortPatientView patient in patients)
            {
                // Patients with an empty duplicate list are dropped entirely. The first patient of
                // each matching group is the one kept.
                if (patient.Dublicates.Count > 0 && !list.Contains(patient, _comparer))
                {
                    list.Add(patient);
                }
            }

            foreach (ShortPatientView patient in list)
            {
                // Removes by reference, and only if the patient's own Info instance is in its
                // list. The objects are the caller's, so the caller sees these lists change too.
                patient.Dublicates.Remove(patient.Info);
            }

            return list;
        }
    }
}
