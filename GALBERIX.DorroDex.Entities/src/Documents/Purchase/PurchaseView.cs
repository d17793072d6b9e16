/*
 * Read-only purchase row taken from the view named in TableMap. Each private field is filled from
 * the column in its FieldMap and exposed through a getter, and some getters carry a Field caption
 * for display. DisplayValue builds a one-line summary from these fields. GetExtendEntity loads the
 * full Purchase record with the same id through the Directory base. GetExtendEntityType names that
 * Purchase type, so callers know what GetExtendEntity returns without loading it.
 */
using System;
using System.Runtime.Serialization;

using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;

namespace GALBERIX.DorroDex.Entities.Documents.Purchase
{
    /// <summary>
	/// Информация о закупках
	/// </summary>
	[DataContract]
	[TableMap("[gtbenefit].[VW_Закупка]")]
    [Cacheable(60 * 60)]
    public class PurchaseView : Directory<PurchaseView>, IEntityView
	{
		#region Поля

        [FieldMap("id")]
        [DataMember]
        private int _id;
        [FieldMap("SummaryOrder_Id")]
        [DataMember]
        private int? _summaryOrderId = null;
        [FieldMap("Год")]
        [DataMember]
        private int _year;
        /// <summary>
        /// The initial values of 0 and null remain whenever the mapping leaves a field unset.
        /// </summary>
        [FieldMap("Номер_периода")]
        [DataMember]
        private byte _quarter = 0;
        [FieldMap("Period")]
        [DataMember]
        private string _quarterName = null;
        [FieldMap("Бюджет")]
        [DataMember]
        private byte _budget = 0;
        [FieldMap("Сумма")]
        [DataMember]
        private decimal _lotPrice = decimal.Zero;
        [FieldMap("Вид_закупки_ID")]
        [DataMember]
        private int? _purchaseTypeId = null;
        [FieldMap("Вид_закупки")]
        [DataMember]
        private string _purchaseType = null;
        [FieldMap("Номер")]
        [DataMember]
        private string _auctionNumber = null;

		#endregion Поля
		#region Свойства

		/// <summary>
		/// Идентификатор
		/// </summary>
		public override object Identifier
		{
			get { return _id; }
		}

		/// <summary>
		/// ID
		/// </summary>
		public int Id
		{
			get { return _id; }
		}

		public int? SummaryOrderId
		{
			get { return _summaryOrderId; }
		}

		public int Year
		{
			get { return _year; }
		}

		public byte Quarter
		{
			get { return _quarter; }
		}

		[Field("Период")]
		public string QuarterName
		{
			get { return _quarterName; }
		}

		public byte Budget
		{
			get { return _budget; }
		}

        /// <summary>
        /// Only a budget of 1 gives the first label. A budget of 0, 2 or any other byte gives the
        /// second, so this property never returns null or empty text.
        /// </summary>
        [Field("Бюджет")]
        public string BudgetText
        {
            get
            {
                if (_budget == 1)
                {
                    return "Рег";
                }
                else
                {
                    return "Фед";
                }

            }
        }

        [Field("Сумма закупки")]
        public decimal LotPrice
        {
            get { return _lotPrice; }
        }

        public int? PurchaseTypeId
        {
            get { return _purchaseTypeId; }
        }

        [Field("Вид закупки")]
        public string PurchaseType
        {
            get { return _purchaseType; }
        }

        [Field("№ закупки")]
        public string AuctionNumber
        {
            get { return _auctionNumber; }
        }

        /// <summary>
        /// The summary is the quarter name, a space, the year, "г. (", the purchase type, " № " and
        /// the number, the budget label in quotes, " , сумма: " and the price, then ")". The number
        /// part is dropped when AuctionNumber is null or empty. The budget part always appears
        /// because BudgetText is never empty. "c2" formats LotPrice as currency with two decimals
        /// in the current culture.
        /// </summary>
        public string DisplayValue
        {
            get { return _quarterName + " " + _year + "г. (" + _purchaseType + 
                (!String.IsNullOrEmpty(AuctionNumber) ? " № " + AuctionNumber : "") +
                (!string.IsNullOrEmpty(BudgetText) ? ", бюджет: \"" + BudgetText + "\"" : "") +
                " , сумма: " + LotPrice.ToString("c2") + ")"; }
        }

		/// <summary>
        /// Получить расширенную сущность
		/// </summary>
        public Entity GetExtendEntity()
        {
            // The filter compares the Purchase field "_id" with this row's id, so the view row and
            // the full record share one key.
            ICondition cell = new Condition("_id", Comparison.Equal, _id);
            var result = Directory<Purchase>.Get(DataProxy, cell);

            // Zero matches and several matches both raise the same exception; a result comes back
            // only when exactly one record is found.
            if (result.Count == 1)
            {
                return result[0];
            }
            else
            {
                throw new Exception("По данному идентификатору не найдено ни одной закупки или найдено более одной");
            }
        }

        /// <summary>
        /// Получить тип расширенной сущности
        /// </summary>
        public Type GetExtendEntityType()
        {
            return typeof(Entities.Documents.Purchase.Purchase);
        }
        #endregion
    }
}
