using System;

using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;

namespace GALBERIX.DorroDex.Entities.ReportEntities
{
    /// <summary>
    /// Отчет о выписанных и отпущенных рецептах по категориям льготников
    /// </summary>
    [Serializable()]
    public class DrugReportByCat
    {
        #region Поля

        /// <summary>
        /// Возраст
        /// </summary>
        [FieldMap("age")]
        private int _age;

        /// <summary>
        /// Код категории
        /// </summary>
        [FieldMap("benefit")]
        private string _benefitCode;

        /// <summary>
        /// Пол
        /// </summary>
        [FieldMap("sex")]
        private string _sex;

        /// <summary>
        /// Количество амбулаторных обращений
        /// </summary>
        [FieldMap("col_3")]
        private Int32 _col3;

        /// <summary>
        /// Количество выписанных пациентам рецетов
        /// </summary>
        [FieldMap("col_4")]
        private Int32 _col4;

        /// <summary>
        /// Сумма по низовой заявке
        /// </summary>
        [FieldMap("col_5")]
        private decimal _col5;

        /// <summary>
        /// IDорганизации в низовой заявке
        /// </summary>
        [FieldMap("col_6")]
        private Guid _col6;

        /// <summary>
        /// Количество препаратов
        /// </summary>
        [FieldMap("col_7")]
        private Int32 _col7;

        /// <summary>
        /// IDполучателя
        /// </summary>
        [FieldMap("col_8")]
        private Guid? _col8;

        /// <summary>
        /// IDАптеки значение низовой заявки
        /// </summary>
        [FieldMap("col_9")]
        private Guid _col9;

        /// <summary>
        /// These columns have no description; the nullable Guid lets a row have no value for them.
        /// </summary>
        [FieldMap("col_11")]
        private Guid? _col11;

        [FieldMap("col_13")]
        private Guid? _col13;

        [FieldMap("col_15")]
        private Guid? _col15;

        #endregion

        #region Поля публичные

        /// <summary>
        /// Возраст
        /// </summary>
        public int Age { get { return _age; } }

        /// <summary>
        /// Код категории
        /// </summary>
        public string BenefitCode { get { return _benefitCode; } }

        /// <summary>
        /// Пол
        /// </summary>
        public string Sex { get { return _sex; } }

        /// <summary>
        /// Количество амбулаторных обращений
        /// </summary>
        public Int32 Col3 { get { return _col3; } }

        /// <summary>
        /// Количество выписанных пациентам рецетов
        /// </summary>
        public Int32 Col4 { get { return _col4; } }

        /// <summary>
        /// Сумма по низовой заявке
        /// </summary>
        public decimal Col5 { get { return _col5; } }

        /// <summary>
        /// IDорганизации в низовой заявке
        /// </summary>
        public Guid Col6 { get { return _col6; } }

        /// <summary>
        /// Количество препаратов
        /// </summary>
        public Int32 Col7 { get { return _col7; } }

        /// <summary>
        /// IDполучателя
        /// </summary>
        public Guid? Col8 { get { return _col8; } }

        /// <summary>
        /// IDАптеки значение низовой заявки
        /// </summary>
        public Guid Col9 { get { return _col9; } }

        /// <summary>
        /// These map col_11, col_13 and col_15 unchanged and are null when the row has no value.
        /// </summary>
        public Guid? Col11 { get { return _col11; } }

        public Guid? Col13 { get { return _col13; } }

        public Guid? Col15 { get { return _col15; } }

        #endregion
    }
}
