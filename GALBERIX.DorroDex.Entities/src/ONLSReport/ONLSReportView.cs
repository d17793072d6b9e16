/*
 * Read-only row of the ONLS request view named in TableMap. Every private field is filled from the
 * column in its FieldMap and returned unchanged by a getter. The class has no setters, no display
 * captions and no computed values. Identifier returns the Guid id boxed as object. The class
 * carries no Cacheable attribute.
 */
using System;
using System.Runtime.Serialization;

using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;

namespace GALBERIX.DorroDex.Entities.ONLSReport
{
    /// <summary>
    /// Вьюха низовой заявки "ОНЛС"
    /// </summary>
    [DataContract]
    [TableMap("[gtbenefit].[VW_ONLSReport]")]
    public class ONLSReportView : Directory<ONLSReportView>
    {
        #region Поля

        /// <summary>
        /// Guid.Empty, DateTime.MinValue, 0 and false are what the getters return for any field the
        /// mapping leaves unset.
        /// </summary>
        [FieldMap("id")]
        [DataMember]
        private Guid _id = Guid.Empty;
        [FieldMap("Budget")]
        [DataMember]
        private byte _budget = 0;
        /// <summary>
        /// DateTime.MinValue stands for no date, so code that filters by ReleaseDate or
        /// WriteOutDate sees it for rows whose date was never mapped.
        /// </summary>
        [FieldMap("ReleaseDate")]
        [DataMember]
        private DateTime _releaseDate = DateTime.MinValue;
        [FieldMap("WriteOutDate")]
        [DataMember]
        private DateTime _writeOutDate = DateTime.MinValue;
        /// <summary>
        /// Holds the raw byte id from the State_Id column; this class does not look up a state
        /// name.
        /// </summary>
        [FieldMap("State_Id")]
        [DataMember]
        private byte _state = 0;
        [FieldMap("AddressHelp")]
        [DataMember]
        private bool _addressHelp = false;
        [FieldMap("IsExpiredOnDeferred")]
        [DataMember]
        private bool _isExpiredOnDeferred = false;
        [FieldMap("personId")]
        [DataMember]
        private Guid _personId = Guid.Empty;
        [FieldMap("PersonAge")]
        [DataMember]
        private int _personAge = 0;
        [FieldMap("Sex")]
        [DataMember]
        private string _sex;
        [FieldMap("Семь_нозологий")]
        [DataMember]
        private bool _isSevenNosology;
        [FieldMap("BenefitCategoryCode")]
        [DataMember]
        private string _benefitCategoryCode;
        /// <summary>
        /// Comes from a separate column and is kept apart from _budget, so the two bytes can differ
        /// within one row.
        /// </summary>
        [FieldMap("BenefitBudget")]
        [DataMember]
        private byte _benefitBudget;
        /// <summary>
        /// Held as a decimal, so the release sum stays exact rather than being rounded as a
        /// floating-point value would be.
        /// </summary>
        [FieldMap("ReleasePriceSum")]
        [DataMember]
        private decimal _releasePriceSum;
        [FieldMap("FederalBenefitsCount")]
        [DataMember]
        private int _federalBenefitsCount;

        #endregion

        #region Свойства
		/// <summary>
		/// Идентификатор
		/// </summary>
		public override object Identifier
		{
			get { return _id; }
		}

        /// <summary>
        /// ID заявки
        /// </summary>
        public Guid Id { get { return _id; } }
        /// <summary>
        /// Бюджет низовой заявки
        /// </summary>
        public byte Budget { get { return _budget; } }

        /// <summary>
        /// Дата отпуска рецепта
        /// </summary>
        public DateTime ReleaseDate { get { return _releaseDate; } }

        /// <summary>
        /// Дата выписки рецепта
        /// </summary>
        public DateTime WriteOutDate { get { return _writeOutDate; } }

        public byte State { get { return _state; } }

        public bool AddressHelp { get { return _addressHelp; } }

        public bool IsExpiredOnDeferred { get { return _isExpiredOnDeferred; } }

        public Guid PersonId { get { return _personId; } }

        public int PersonAge { get { return _personAge; } }

        public string Sex { get { return _sex; } }

        public bool IsSevenNosology { get { return _isSevenNosology; } }

        public string BenefitCategoryCode { get { return _benefitCategoryCode; } }

        public byte BenefitBudget { get { return _benefitBudget; } }

        public decimal ReleasePriceSum { get { return _releasePriceSum; } }

        public int FederalBenefitsCount { get { return _federalBenefitsCount; } }
        #endregion
    }
}
