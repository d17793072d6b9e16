/*
 * Holds one aggregated row of a prescription report grouped by disease. Each row carries the
 * disease id, code and name, plus counts of patients, written-out prescriptions and released
 * prescriptions. The class has no TableMap, and Identifier always returns null, so a row has no
 * key of its own. The counts are nullable ints, so a null count stays distinct from zero.
 */
using System;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;

namespace GALBERIX.DorroDex.Entities.Prescriptions
{
    /// <summary>
    /// Сущность для отчета о ложном/истинном отвозе рецептов с сортировкой по нозологиям
    /// </summary>
    [DataContract]
    public class PrReportByNosology : Directory<PrReportByNosology>
    {
        [DataMember, FieldMap("deseaseId")]
        private Guid _deseaseId;
        [DataMember, FieldMap("deseaseCode")]
        private string _deseaseCode;
        [DataMember, FieldMap("deseaseName")]
        private string _deseaseName;
        [DataMember, FieldMap("patientCount")]
        private int? _patientCount;
        [DataMember, FieldMap("writeOutPrCount")]
        private int? _writeOutPrCount;
        [DataMember, FieldMap("releasedPrCount")]
        private int? _releasedPrCount;

        public override object Identifier
        {
            // Returns null for every row; the disease id is not used as the key.
            get { return null; }
        }

        public Guid DeseaseId
        {
            get { return _deseaseId; }
        }

        public string DeseaseCode
        {
            get { return _deseaseCode; }
        }

        public string DeseaseName
        {
            get { return _deseaseName; }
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
