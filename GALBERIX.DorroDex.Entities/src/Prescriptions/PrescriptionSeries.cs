/*
 * Maps a cached table row that pairs a budget byte with a series string, both read-only, and has
 * no identifier. GetSeries builds a series string from the budget code and the current local year.
 * It does not read that table and does not use its dataProxy argument.
 */
using System;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Mapping;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.Directories;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.ValidationErrors;


namespace GALBERIX.DorroDex.Entities.Prescriptions
{
    /// <summary>
    /// Серия
    /// </summary>
    [DataContract, TableMap("[gtbenefit].[Серия_рецепта]"), Cacheable]

    public class PrescriptionSeries : Directory<PrescriptionSeries>
    {
        // Бюджет
        [DataMember, FieldMap("Бюджет")]
        private byte _budget;

        // Серия
        [DataMember, FieldMap("Серия")]
        private String _series = null;

        public override object Identifier
        {
            // Identifier is always null, so these rows are not told apart by key.
            get { return null; }
        }

        #region Конструкторы

        public PrescriptionSeries(IBenefitProxy proxy)
            : base(proxy)
        {
        }

        public PrescriptionSeries()
            : base(null)
        { }
        #endregion

        /// <summary>
        /// Бюджет
        /// </summary>
        public byte Budget
        {
            get
            {
                return this._budget;
            }
        }

        /// <summary>
        /// Серия
        /// </summary>
        public String Series
        {
            get
            {
                return this._series;
            }
        }

        /// <summary>
        /// Получить серию по бюджету
        /// </summary>
        /// <param name="dataProxy"></param>
        /// <param name="budget"></param>
        /// <returns></returns>
        public static string GetSeries(IBenefitProxy dataProxy, byte budget)
        {
            // Only budgets 1 and 2 are handled, and each gets its own fixed five-character prefix.
            switch (budget)
            {
                case 1:
                    // The "yy" format appends the two-digit year of DateTime.Today, so the result
                    // has seven characters and changes at the turn of each year.
                    return "11421" + DateTime.Today.ToString("yy");
                case 2:
                    return "11422" + DateTime.Today.ToString("yy");
                // Any other budget value, 0 included, throws BusinessLogicException rather than
                // returning null.
                default : 
                    throw new BusinessLogicException("Не задан бюджет");
            }
        }
    }
}
