/*
 * Holds one purchase record mapped to a database table, with a list of positions kept alongside
 * it, and persists both through the data proxy. Setters for the editable fields clear the
 * inherited Saved flag, so any change marks the object as unsaved. Save can validate the protocol
 * number, year and period first. It collects every failure and then throws a single
 * BusinessLogicException. It then passes the purchase, its positions and the current user id to
 * DataProxy.SavePurchase. On a first save, the id returned by the proxy is written back into _id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;
using GALBERIX.ValidationErrors;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace GALBERIX.DorroDex.Entities.Documents.Purchase
{
	/// <summary>
	/// Закупка
	/// </summary>
	[TableMap("[gtbenefit].[Закупка]")]
	[DataContract]
	public class Purchase : Directory<Purchase>
	{
        public Purchase(IBenefitProxy proxy): base(proxy)
        {
        }

		public Purchase(): base(null)
		{
		}

        /// <summary>
        /// Null until the first Save stores the id returned by the proxy.
        /// </summary>
        public override object Identifier
        {
            get { return _id; }
        }

		#region Поля

		/// <summary>
		/// Код записи
		/// </summary>
		[DataMember]
		[FieldMap("id")]
		private int? _id;

		[DataMember]
		[FieldMap("SummaryOrder_Id")]
		private int? _summaryOrderId;

		[DataMember]
		[FieldMap("Год")]
		private int _year;

		[DataMember]
		[FieldMap("Номер_периода")]
		private byte? _quarter;

		[DataMember]
		[FieldMap("Бюджет")]
		private byte? _budget;

		[DataMember]
		[FieldMap("Сумма")]
		private decimal? _totalSumm;

		[DataMember]
		[FieldMap("Вид_закупки_ID")]
		private int? _purchaseTypeId;

		[DataMember]
		[FieldMap("Номер")]
		private string _auctionNumber;

	    /// <summary>
	    /// Has neither DataMember nor FieldMap, so positions are not part of the data contract and
	    /// are handed to the proxy separately in Save.
	    /// </summary>
	    private List<PurchasePositionView> _positions;

	    #endregion

	    #region Свойства

        public List<PurchasePositionView> Positions
	    {
	        // Created lazily, so callers can add to Positions without checking for null.
	        get
	        {
	            if(_positions == null)
	            {
                    _positions = new List<PurchasePositionView>();
	            }

	            return _positions;
	        }
            set { _positions = value; }
	    }

	    /// <summary>
	    /// Unlike the other editable properties, neither Id nor SummaryOrderId resets Saved.
	    /// </summary>
	    public int? Id
		{
			get{ return _id; }
			set
			{
				_id = value;
			}
		}

		public int? SummaryOrderId
		{
			get { return _summaryOrderId; }
			set { _summaryOrderId = value; }
		}

		public int Year
		{
			get{ return _year; }
			set
			{
				_year = value;
				Saved = false;
			}
		}

		public byte? Quarter
		{
			get{ return _quarter; }
			set
			{
				_quarter = value;
				Saved = false;
			}
		}

		public byte? Budget
		{
			get{ return _budget; }
			set
			{
				_budget = value;
				Saved = false;
			}
		}

		public decimal? TotalSumm
		{
			get{ return _totalSumm; }
			set
			{
				_totalSumm = value;
				Saved = false;
			}
		}

		public int? PurchaseTypeId
		{
			get{ return _purchaseTypeId; }
			set
			{
				_purchaseTypeId = value;
				Saved = false;
			}
		}

		public string AuctionNumber
		{
			get{ return _auctionNumber; }
			set
			{
				_auctionNumber = value;
				Saved = false;
			}
		}
		#endregion

		/// <summary>
		/// Сохранение объекта в базу данных
		/// </summary>
		
        public void Save(bool needValidate)
        {
            // When needValidate is false, no checks run and the save proceeds with whatever values
            // are set.
            if (needValidate)
            {
                var validationResults = new ValidationResults();
                // Gives at most one protocol-number error, because emptiness is checked first. The
                // length rule applies only to non-empty strings: 51 characters fail, 50 pass.
                if (String.IsNullOrEmpty(_auctionNumber))
                {
                    var result = new ValidationResult("Не задан номер протокола", this, "_auctionNumber", null, null);
                    validationResults.AddResult(result);
                }
                else if (_auctionNumber.Length > 50)
                {
                    var result = new ValidationResult("Номер протокола должен содержать не более 50 символов",
                                                      this, "_auctionNumber", null, null);
                    validationResults.AddResult(result);
                }

                // Year is a non-nullable int, so 0 stands for not set.
                if (_year == 0)
                {
                    var result = new ValidationResult("Не задан год", this, "_year", null, null);
                    validationResults.AddResult(result);
                }

                if (_quarter == null)
                {
                    var result = new ValidationResult("Не задан период", this, "_quarter", null, null);
                    validationResults.AddResult(result);
                }

                if(_positions == null)
                {
                    _positions = new List<PurchasePositionView>();
                }

                // Every check has already run, so a purchase with an empty number and year 0
                // yields one exception carrying two results.
                if (!validationResults.IsValid)
                {
                    throw new BusinessLogicException(validationResults);
                }
            }

            if (_positions == null)
            {
                _positions = new List<PurchasePositionView>();
            }

            // Cast throws InvalidCastException during ToList if any position is not a
            // PurchasePosition, before anything reaches the proxy.
            var purchasePositions = _positions.Cast<PurchasePosition>().ToList();
            var result_ = DataProxy.SavePurchase(this, purchasePositions, User.Instance.UserId);

            // Only a new purchase takes the id from the result; an existing id is kept.
            if(_id == null)
            {
                _id = result_.PurchaseId;
            }
        }
	}
}
