using System;

using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;

namespace GALBERIX.DorroDex.Entities.ReportEntities.DisabledReport
{
    /// <summary>
    /// Отчет о выписанных и отпущенных рецептах по инвалидам в разрезе МНН
    /// </summary>
    [Serializable()]
    public class DisabledReportByMNN
    {
        #region Поля приватные

        /// <summary>
        /// Код аптеки
        /// </summary>
        [FieldMap("PharmCode")]
        private string _pharmCode;

        /// <summary>
        /// Наименование аптеки
        /// </summary>
        [FieldMap("PharmName")]
        private string _pharmName;

        /// <summary>
        /// МНН
        /// </summary>
        [FieldMap("MNN")]
        private string _mnn;

        /// <summary>
        /// Количество выписанных РЛС
        /// </summary>
        [FieldMap("WriteoutRegPrescCount")]
        private Int32 _writeoutRegPrescCount;

        /// <summary>
        /// Количество выписанных ФЛС
        /// </summary>
        [FieldMap("WriteoutFedPrescCount")]
        private Int32 _writeoutFedPrescCount;

        /// <summary>
        /// Количество обслуженных пациентов по РЛС
        /// </summary>
        [FieldMap("ServedRegPatients")]
        private Int32 _servedRegPatients;

        /// <summary>
        /// Количество выданных РЛС
        /// </summary>
        [FieldMap("ReleasedRegPresCount")]
        private Int32 _releasedRegPresCount;

        /// <summary>
        /// Сумма отпущенных РЛС
        /// </summary>
        [FieldMap("ReleasedRegPresSum")]
        private decimal _releasedRegPresSum;

        /// <summary>
        /// Количество обслуженных пациентов по ФЛС
        /// </summary>
        [FieldMap("ServedFedPatients")]
        private Int32 _servedFedPatients;

        /// <summary>
        /// Количество выданных ФЛС
        /// </summary>
        [FieldMap("ReleasedFedPresCount")]
        private Int32 _releasedFedPresCount;

        /// <summary>
        /// Сумма отпущенных ФЛС
        /// </summary>
        [FieldMap("ReleasedFedPresSum")]
        private decimal _releasedFedPresSum;

        #endregion

        #region Поля публичные

        /// <summary>
        /// Код аптеки
        /// </summary>
        public string PharmCode { get { return _pharmCode; } }

        /// <summary>
        /// Наименование аптеки
        /// </summary>
        public string PharmName { get { return _pharmName; } }

        /// <summary>
        /// МНН
        /// </summary>
        public string MNN { get { return _mnn; } }

        /// <summary>
        /// Количество выписанных РЛС
        /// </summary>
        public Int32 WriteoutRegPrescCount { get { return _writeoutRegPrescCount; } }

        /// <summary>
        /// Количество выписанных ФЛС
        /// </summary>
        public Int32 WriteoutFedPrescCount { get { return _writeoutFedPrescCount; } }

        /// <summary>
        /// Количество обслуженных пациентов по РЛС
        /// </summary>
        public Int32 ServedRegPatients { get { return _servedRegPatients; } }

        /// <summary>
        /// Количество выданных РЛС
        /// </summary>
        public Int32 ReleasedRegPresCount { get { return _releasedRegPresCount; } }

        /// <summary>
        /// Сумма отпущенных РЛС
        /// </summary>
        public decimal ReleasedRegPresSum { get { return _releasedRegPresSum; } }

        /// <summary>
        /// Количество обслуженных пациентов по ФЛС
        /// </summary>
        public Int32 ServedFedPatients { get { return _servedFedPatients; } }

        /// <summary>
        /// Количество выданных ФЛС
        /// </summary>
        public Int32 ReleasedFedPresCount { get { return _releasedFedPresCount; } }

        /// <summary>
        /// Сумма отпущенных ФЛС
        /// </summary>
        public decimal ReleasedFedPresSum { get { return _releasedFedPresSum; } }

        #endregion
    }
}
