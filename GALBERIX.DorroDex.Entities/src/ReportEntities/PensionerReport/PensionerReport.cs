/*
 * Serializable holder for eight counts in a pensioner report: the overall, regional, federal and
 * federal-with-regional-budget patient counts, and the same four for served patients.
 */
using System;
using GALBERIX.DorroDex.Entities.ConstRefs;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;

namespace GALBERIX.DorroDex.Entities.ReportEntities.PensionerReport
{
    /// <summary>
    /// Uses [Serializable] rather than the DataContract marks of the other entities, and its fields
    /// carry no DataMember.
    /// </summary>
    [Serializable]
    public class PensionerReport
    {
        /// <summary>
        /// The fields carry only FieldMap column names; no member here assigns them, and there are
        /// no setters.
        /// </summary>
        [FieldMap("PatientCount")]
        private int _patientCount;

        [FieldMap("RegionalPatientCount")]
        private int _regionalPatientCount;

        [FieldMap("FederalPatientCount")]
        private int _federalPatientCount;

        [FieldMap("FedPatientWithRegBudgetCount")]
        private int _fedPatientWithRegBudgetCount;

        [FieldMap("ServedFederalPatientCount")]
        private int _servedFederalPatientCount;

        [FieldMap("ServedRegionalPatientCount")]
        private int _servedRegionalPatientCount;

        [FieldMap("ServedFedPatientWithRegBudgetCount")]
        private int _servedFedPatientWithRegBudgetCount;

        [FieldMap("ServedPatientCount")]
        private int _servedPatientCount;

        /// <summary>
        /// All eight properties are read-only and none is computed from the others, so the overall
        /// counts are not checked against the group counts.
        /// </summary>
        public int PatientCount
        {
            get { return _patientCount; }
        }

        public int RegionalPatientCount
        {
            get { return _regionalPatientCount; }
        }

        public int FederalPatientCount
        {
            get { return _federalPatientCount; }
        }

        public int FedPatientWithRegBudgetCount
        {
            get { return _fedPatientWithRegBudgetCount; }
        }

        public int ServedFederalPatientCount
        {
            get { return _servedFederalPatientCount; }
        }

        public int ServedRegionalPatientCount
        {
            get { return _servedRegionalPatientCount; }
        }

        public int ServedFedPatientWithRegBudgetCount
        {
            get { return _servedFedPatientWithRegBudgetCount; }
        }

        public int ServedPatientCount
        {
            get { return _servedPatientCount; }
        }
    }
}
