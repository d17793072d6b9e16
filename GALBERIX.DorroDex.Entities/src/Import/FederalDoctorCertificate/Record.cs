/*
 * Plain data contract for one imported doctor certificate row: names, HCU OGRN, job and employee
 * codes, and certificate and order dates. HcuName and ImportResult have no DataMember, so they are
 * left out when the record is serialized.
 */
using System;
using System.Runtime.Serialization;

namespace GALBERIX.DorroDex.Entities.Import.FederalDoctorCertificate
{
    [DataContract]
    public class Record
    {
        [DataMember]
        public String LastName { get; set; }

        [DataMember]
        public String FirstName { get; set; }

        [DataMember]
        public String SecondName { get; set; }

        [DataMember]
        public string HcuOgrn { get; set; }

        [DataMember]
        public String JobCode { get; set; }

        [DataMember]
        public String EmployeeNo { get; set; }

        [DataMember]
        public DateTime CertificateStart { get; set; }

        [DataMember]
        public DateTime OrderStart { get; set; }

        /// <summary>
        /// OrderFinish is nullable, while both start dates are required DateTime values.
        /// </summary>
        [DataMember]
        public DateTime? OrderFinish { get; set; }

        public string HcuName{ get; set; }

        public ImportResult? ImportResult { get; set; }
    }
}
