/*
 * Holds one row of a pensioner report broken down by MNN: PharmCode and PharmName, the MNN, and
 * counts of written-out and released prescriptions, served patients and released sums, each split
 * into a Reg and a Fed variant. The private fields carry FieldMap column names, and the properties
 * only read them. Unlike the directory entities, it has no table map, no identifier and no loading
 * logic of its own, and it is marked Serializable.
 */
using GALBERIX.DorroDex.Entities.Mapping;

namespace GALBERIX.DorroDex.Entities.ReportEntities.PensionerReport
{
    /// <summary>
    /// Отчет по льготникам в разрезе МНН
    /// </summary>
    [System.Serializable]
    public class PensionerReportByMNN
    {
        
        [FieldMap("PharmCode")]
        private string _pharmCode;

        [FieldMap("PharmName")]
        private string _pharmName;

        [FieldMap("MNN")]
        private string _mnn;
        
        /// <summary>
        /// Counts are int, so an unset value reads as 0 and never as null.
        /// </summary>
        [FieldMap("WriteoutRegPrescCount")]
        private int _writeoutRegPrescCount;


        [FieldMap("WriteoutFedPrescCount")]
        private int _writeoutFedPrescCount;
        
        [FieldMap("ServedRegPatients")]
        private int _servedRegPatients;

        [FieldMap("ReleasedRegPresCount")]
        private int _releasedRegPresCount;


        /// <summary>
        /// Sums are decimal, so fractional amounts are kept exactly, with no floating-point
        /// rounding.
        /// </summary>
        [FieldMap("ReleasedRegPresSum")]
        private decimal _releasedRegPresSum;
        
        [FieldMap("ServedFedPatients")]
        private int _servedFedPatients;

        [FieldMap("ReleasedFedPresCount")]
        private int _releasedFedPresCount;
        
        [FieldMap("ReleasedFedPresSum")]
        private decimal _releasedFedPresSum;

        /// <summary>
        /// Every property is getter-only, so values enter only through the mapped private fields.
        /// </summary>
        public string PharmCode
        {
            get { return _pharmCode; }
        }

        public string PharmName
        {
            get { return _pharmName; }
        }

        public string MNN
        {
            get { return _mnn; }
        }

        public int WriteoutRegPrescCount
        {
            get { return _writeoutRegPrescCount; }
        }

        public int WriteoutFedPrescCount
        {
            get { return _writeoutFedPrescCount; }
        }

        public int ServedRegPatients
        {
            get { return _servedRegPatients; }
        }

        public int ReleasedRegPresCount
        {
            get { return _releasedRegPresCount; }
        }

        public decimal ReleasedRegPresSum
        {
            get { return _releasedRegPresSum; }
        }

        public int ServedFedPatients
        {
            get { return _servedFedPatients; }
        }

        public int ReleasedFedPresCount
        {
            get { return _releasedFedPresCount; }
        }

        public decimal ReleasedFedPresSum
        {
            get { return _releasedFedPresSum; }
        }
    }
}
