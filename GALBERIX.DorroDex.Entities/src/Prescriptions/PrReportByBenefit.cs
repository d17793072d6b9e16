/*
 * Holds one line of a prescription report grouped by benefit category: the category id, code and
 * type, with counts of patients, written-out prescriptions and released prescriptions. It carries
 * no TableMap attribute and no Field captions. Identifier throws NotSupportedException, so lines
 * cannot be addressed by identifier.
 */
using System;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;

namespace GALBERIX.DorroDex.Entities.Prescriptions
{
    [DataContract]
    public class PrReportByBenefit : Directory<PrReportByBenefit>
    {
        [FieldMap("benefitCategoryId")]
        [DataMember]
        private Guid _benefitCategoryId;

        [FieldMap("benefitCode")]
        [DataMember]
        private string _benefitCode;

        [FieldMap("benefitType")]
        [DataMember]
        private string _benefitType;

        /// <summary>
        /// Nullable, like the two prescription counts, so a missing count stays null rather than 0;
        /// callers must handle null before adding counts.
        /// </summary>
        [FieldMap("patientCount")]
        [DataMember]
        private int? _patientCount;

        [FieldMap("writeOutPrCount")]
        [DataMember]
        private int? _writeOutPrCount;

        [FieldMap("releasedPrCount")]
        [DataMember]
        private int? _releasedPrCount;

        public override object Identifier
        {
            // Throws on every read.
            get { throw new NotSupportedException(); }
        }

        public Guid BenefitCategoryId
        {
            get { return _benefitCategoryId; }
        }

        public String BenefitCode
        {
            get { return _benefitCode; }
        }

        public String BenefitType
        {
            get { return _benefitType; }
        }

        public int? PatientCount
        {
            get { return _patientCount; }
        }

        public int? WriteOutPrCount
        {
            get { return _writeOutPrCount; }
        }

        public int? ReleasedPrCount
        {
            get { return _releasedPrCount; }
        }
    }
}
