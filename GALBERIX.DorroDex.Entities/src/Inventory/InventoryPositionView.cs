/*
 * Read-only inventory-check row from [gtbenefit].[VW_InventoryPosition], holding a drug's expected
 * and counted quantities and its price. Computed properties derive totals and shortage or surplus
 * figures from these. Stored fields come only from the view mapping. Every sum and difference is
 * recalculated on each read from _expectedCount, _realCount and _price, so nothing derived is
 * stored.
 */
using GALBERIX.DorroDex.Entities.Directories.Framework;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Mapping;

namespace GALBERIX.DorroDex.Entities.Inventory
{
    [DataContract]
    [TableMap("[gtbenefit].[VW_InventoryPosition]")]
    public class InventoryPositionView : Directory<InventoryPositionView>
    {
        /// <summary>
        /// Идентификатор
        /// </summary>
        [FieldMap("id")]
        [DataMember]
        private int _id;

        [DataMember]
        [FieldMap("inventoryId")]
        private int _inventoryId;

        [DataMember]
        [FieldMap("DrugProducer")]
        private string _drugProducer;

        [FieldMap("DrugName")]
        [DataMember]
        private string _drugName;

        [DataMember]
        [FieldMap("Ожидаемое_количество")]
        private decimal _expectedCount;

        [DataMember]
        [FieldMap("Реальное_количество")]
        private decimal _realCount;

        /// <summary>
        /// The expiration date is kept as text as mapped, not as a DateTime.
        /// </summary>
        [FieldMap("ExpirationDate")]
        [DataMember]
        private string _expirationDate;

        [DataMember]
        [FieldMap("Series")]
        private string _series;

        [DataMember]
        [FieldMap("Price")]
        private decimal _price;

        /// <summary>
        /// Идентификатор
        /// </summary>
        public override object Identifier
        {
            get
            {
                return _id;
            }
        }

        public int Id
        {
            get
            {
                return _id;
            }
        }

        public int InventoryId
        {
            get
            {
                return _inventoryId;
            }
        }

        public string DrugProducer
        {
            get
            {
                return _drugProducer;
            }
        }

        public string DrugName
        {
            get
            {
                return _drugName;
            }
        }

        public decimal ExpectedCount
        {
            get
            {
                return _expectedCount;
            }
        }

        public decimal RealCount
        {
            get
            {
                return _realCount;
            }
        }

        public string ExpirationDate
        {
            get
            {
                return _expirationDate;
            }
        }

        public string Series
        {
            get
            {
                return _series;
            }
        }

        public decimal Price
        {
            get
            {
                return _price;
            }
        }

        /// <summary>
        /// For example, expected 10 at price 2.50 gives 25.00; RealSum below does the same with the
        /// counted quantity.
        /// </summary>
        public decimal ExpectedSum
        {
            get
            {
                return _expectedCount * _price;
            }
        }

        public decimal RealSum
        {
            get
            {
                return _realCount * _price;
            }
        }

        /// <summary>
        /// Shortage value, nonzero only when fewer units were found than expected. With expected
        /// 10, real 7 and price 2.50 the difference is 3, giving 7.50. If real is 10 or more, the
        /// result is 0.
        /// </summary>
        public decimal DifPositiveSum
        {
            get
            {
                if ((_expectedCount - _realCount) > 0)
                {
                    return (_expectedCount - _realCount)*_price;
                }

                return 0;
            }
        }

        /// <summary>
        /// Surplus value, the mirror case. With expected 5, real 8 and price 2.50 it returns (8 -
        /// 5) * 2.50 = 7.50, otherwise 0. At most one of DifPositiveSum and DifNegativeSum is
        /// nonzero, and both are 0 when the counts match.
        /// </summary>
        public decimal DifNegativeSum
        {
            get
            {
                if ((_expectedCount - _realCount) < 0)
                {
                    return (_realCount - _expectedCount)*_price;
                }

                return 0;
            }
        }

        /// <summary>
        /// Same as DifPositiveSum without the price factor: expected 10 and real 7 give 3.
        /// </summary>
        public decimal DifPositiveCount
        {
            get
            {
                if ((_expectedCount - _realCount) > 0)
                {
                    return (_expectedCount - _realCount);
                }

                return 0;
            }
        }

        /// <summary>
        /// Same as DifNegativeSum without the price: expected 5 and real 8 give 3. The result is
        /// never negative.
        /// </summary>
        public decimal DifNegativeCount
        {
            get
            {
                if ((_expectedCount - _realCount) < 0)
                {
                    return (_realCount - _expectedCount);
                }

                return 0;
            }
        }
    }
}
