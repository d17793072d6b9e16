/*
 * One line of an order, mapped from [gtbenefit].[OrderPosition]. It holds the order id, drug group
 * id, quantity, price, remains, a nullable PharmGroup665Id and a note. Id and OrderId are
 * read-only, while the other values can be set directly. DrugGroup turns the group id into a
 * DrugGroup entity through DataProxy on every read, so it only works when a proxy is present.
 */
using System;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;

namespace GALBERIX.DorroDex.Entities.Orders
{
    /// <summary>
    /// Позиция заказа
    /// </summary>
    [Cacheable(CacheableEnum.OrderPosition)]
    [DataContract]
    [TableMap("[gtbenefit].[OrderPosition]")]
    public class OrderPosition : Directory<OrderPosition>
    {
        /// <summary>
        /// Идентификатор
        /// </summary>
        [FieldMap("id")]
        [DataMember]
        private int _id;

        /// <summary>
        /// Returns the int key from the id column, boxed.
        /// </summary>
        public override object Identifier
        {
            get
            {
                return _id;
            }
        }

        /// <summary>
        /// Идентификатор заказа
        /// </summary>
        [DataMember]
        [FieldMap("Order_ID")]
        private int _orderId;

        /// <summary>
        /// Идентификатор группы лекарственного средства
        /// </summary>
        [FieldMap("DrugGroup_ID")]
        [DataMember]
        private int? _drugGroupId;

        /// <summary>
        /// Количество
        /// </summary>
        [DataMember]
        [FieldMap("Count")]
        private int _count;

        /// <summary>
        /// Цена
        /// </summary>
        [DataMember]
        [FieldMap("Price")]
        private decimal _price;

        /// <summary>
        /// Остаток
        /// </summary>
        [FieldMap("Remains")]
        [DataMember]
        private decimal _remains;

        /// <summary>
        /// Идентификатор ФТГ
        /// </summary>
        [DataMember]
        [FieldMap("PharmGroup665Id")]
        private int? _pharmGroup665Id;

        /// <summary>
        /// Комментарий
        /// </summary>
        [FieldMap("Note")]
        [DataMember]
        private string _note;

        /// <summary>
        /// Конструктор
        /// </summary>
        public OrderPosition()
            : base(null) { }
        
        /// <summary>
        /// Идентификатор
        /// </summary>
        public int Id
        {
            get
            {
                return _id;
            }
        }

        /// <summary>
        /// Идентификатор заказа
        /// </summary>
        public int OrderId
        {
            get
            {
                return _orderId;
            }
        }

        /// <summary>
        /// Идентификатор группы ЛС
        /// </summary>
        public int? DrugGroupId
        {
            get
            {
                return _drugGroupId;
            }
            // Changing the id changes which group the next DrugGroup read loads; the setter does
            // nothing else.
            set
            {
                _drugGroupId = value;
            }
        }

        /// <summary>
        /// Группа ЛС
        /// </summary>
        public DrugGroup DrugGroup
        {
            get
            {
                // The parameterless constructor passes null to the base constructor. If DataProxy
                // is still null here, reading DrugGroup throws instead of querying.
                if (DataProxy == null)
                {
                    throw new Exception("OrderPosition: Не задан DataProxy.");
                }

                // Queries for a DrugGroup whose _id equals _drugGroupId on every read and keeps
                // nothing. Index [0] takes the first match and fails when the result is empty.
                return
                    Directory<DrugGroup>.Get(DataProxy, new Condition("_id", Comparison.Equal, _drugGroupId))[0];
            }
        }

        /// <summary>
        /// Количество
        /// </summary>
        public int Count
        {
            get
            {
                return _count;
            }
            // Assigns directly; any int, zero or negative included, is accepted. The Price,
            // Remains and Note setters below behave the same way.
            set
            {
                _count = value;
            }
        }

        /// <summary>
        /// Цена
        /// </summary>
        public decimal Price
        {
            get
            {
                return _price;
            }
            set
            {
                _price = value;
            }
        }

        /// <summary>
        /// Остаток
        /// </summary>
        public decimal Remains
        {
            get
            {
                return _remains;
            }
            set
            {
                _remains = value;
            }
        }

        /// <summary>
        /// Идентификатор ФТГ
        /// </summary>
        public int? PharmGroup665Id
        {
            get
            {
                return _pharmGroup665Id;
            }
            set
            {
                _pharmGroup665Id = value;
            }
        }

        /// <summary>
        /// Комментарий
        /// </summary>
        public string Note
        {
            get
            {
                return _note;
            }
            set
            {
                _note = value;
            }
        }
    }
}
