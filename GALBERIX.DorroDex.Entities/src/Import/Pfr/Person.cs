/*
 * Data-contract record for one imported person. It holds name parts, sex, birth date, snils and
 * policy numbers, registration address, inclusion period and benefit documents, plus the outcome
 * of importing it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Import.Pfr;

namespace GALBERIX.DorroDex.Entities.Import.Pfr
{
    [DataContract]
    public class Person
    {
        [DataMember]
        public string FirstName { get; set; }

        [DataMember]
        public string SecondName { get; set; }

        [DataMember]
        public string LastName { get; set; }

        [DataMember]
        public string Sex { get; set; }

        [DataMember]
        public DateTime DateOfBirth { get; set; }

        [DataMember]
        public string Snils { get; set; }

        [DataMember]
        public string PolicyNumber { get; set; }

        [DataMember]
        public bool Recusant { get; set; }

        [DataMember]
        public string RegistrationAddress { get; set; }

        [DataMember]
        public string RegistrationPostalCode { get; set; }

        [DataMember]
        public DateTime IncludingStartDate { get; set; }

        /// <summary>
        /// Only the finish date is nullable. The start and birth dates always hold a value, which
        /// is DateTime.MinValue if unset.
        /// </summary>
        [DataMember]
        public DateTime? IncludingFinishDate { get; set; }

        [DataMember]
        public List<BenefitDocument> Documents { get; set; }

        /// <summary>
        /// Код отделения ФРС
        /// </summary>
        [DataMember]
        public string HcuCode { get; set; }

        /// <summary>
        /// Has no DataMember mark, so data-contract serialization leaves it out.
        /// </summary>
        public ImportResult ImportResult { get; set; }

    }

}
