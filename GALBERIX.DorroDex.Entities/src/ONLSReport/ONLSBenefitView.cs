using System;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;

namespace GALBERIX.DorroDex.Entities.ONLSReport 
{
    /// <summary>
    /// Отображение льгот получателя для отчета ONLS
    /// </summary>
    [DataContract, TableMap("[synoro].[VW_ONLSBenefitReport]")]
    public class ONLSBenefitView : Directory<ONLSBenefitView> 
    {

        /// <summary>
        /// Идентификатор получателя льгот
        /// </summary>
        [DataMember, FieldMap("patientId")]
        private Guid _id;
        /// <summary>
        /// Идентификатор получателя льгот
        /// </summary>
        public Guid Id { get { return _id; } }

        /// <summary>
        /// Возраст получателя льгот
        /// </summary>
        [DataMember, FieldMap("PersonAge")]
        private Int32 _personAge;
        /// <summary>
        /// Возраст получателя льгот
        /// </summary>
        public Int32 PersonAge { get { return _personAge; } }

        /// <summary>
        /// Пол получателя льгот
        /// </summary>
        [DataMember, FieldMap("Sex")]
        private String _sex;
        /// <summary>
        /// Пол получателя льгот
        /// </summary>
        public String Sex { get { return _sex; } }

        /// <summary>
        /// Относится ли получатель льгот к 7 нозологиям
        /// </summary>
        [DataMember, FieldMap("SevenNosology")]
        private Boolean _isSevenNosology;
        /// <summary>
        /// Относится ли получатель льгот к 7 нозологиям
        /// </summary>
        public Boolean IsSevenNosology { get { return _isSevenNosology; } }

        /// <summary>
        /// Код категории льгот на момент рецепта
        /// </summary>
        [DataMember, FieldMap("BenefitCategoryCode")]
        private String _benefitCategoryCode;
        /// <summary>
        /// Код категории льгот на момент рецепта
        /// </summary>
        public String BenefitCategoryCode { get { return _benefitCategoryCode; } }

        /// <summary>
        /// Тип финансирования бюджета на момент рецепта
        /// </summary>
        [DataMember, FieldMap("Budget")]
        private Byte _budget;
        /// <summary>
        /// Тип финансирования бюджета на момент рецепта
        /// </summary>
        public Byte Budget { get { return _budget; } }

        /// <summary>
        /// Дата начала действия льгот на момент рецепта
        /// </summary>
        [DataMember, FieldMap("SetupDate")]
        private DateTime _setupDate;
        /// <summary>
        /// Дата начала действия льгот на момент рецепта
        /// </summary>
        public DateTime SetupDate { get { return _setupDate; } }

        /// <summary>
        /// Дата окончания действия льгот на момент рецепта
        /// </summary>
        [DataMember, FieldMap("CancelDate")]
        private DateTime? _cancelDate;
        /// <summary>
        /// Дата окончания действия льгот на момент рецепта
        /// </summary>
        public DateTime? CancelDate { get { return _cancelDate; } }

        ///<summary>
        /// Оказана адресная помощь
        /// </summary>
        [DataMember, FieldMap("AddressHelp")]
        private bool _addressHelp;
        /// <summary>
        /// Оказана адресная помощь
        /// </summary>
        public bool AddressHelp { get { return _addressHelp; } }
        #region Реализация ITypedEntity

        /// <summary>
        /// Первичный ключ для отображения. К нему мепится поле Id.
        /// </summary>
        public override Object Identifier { get { return _id; } }

        #endregion Реализация ITypedEntity
    }
}
