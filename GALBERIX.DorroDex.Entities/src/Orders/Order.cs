/*
 * Models an order's header (budget source, health-care unit, year, half-year and state), mapped to
 * a table, with its positions loaded on demand through the shared DataProxy. Display properties
 * turn the stored codes into Russian text and fetch the unit's name lazily. Save checks each held
 * position for a drug group and a pharmacological group, gathers every failure into one exception,
 * then writes the order and its positions in one proxy call. For a new order, Save keeps the
 * identifier that call returns. The state-changing methods persist the new state first and only
 * then update the local field, so a failing proxy call leaves the object's state as it was.
 */
using GALBERIX.DorroDex.Entities.Directories;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.ValidationErrors;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GALBERIX.DorroDex.Entities.Orders
{
    /// <summary>
    /// Заявкa на получения ЛС
    /// </summary>
    [Mapping.TableMap("[gtbenefit].[Order]")]
    [DataContract]
    public class Order : Directory<Order>
    {
        #region Поля

        /// <summary>
        /// Stays null until the first Save stores the identifier returned by SaveOrder; Identifier
        /// hands the same boxed value to the base class.
        /// </summary>
        [Mapping.FieldMap("id")]
        [DataMember]
        private Int32? _id = null;

        [Mapping.FieldMap("Budget")]
        [DataMember]
        private byte _budget = 0;

        [Mapping.FieldMap("Hcu_ID")]
        [DataMember]
        private Guid _hcuId;

        /// <summary>
        /// Field initializers run only when the constructor runs. DataContract deserialization
        /// skips them, so a deserialized order takes its year and half-year from the data rather
        /// than the current year and 1.
        /// </summary>
        [Mapping.FieldMap("Year")]
        [DataMember]
        private Int16 _year = (Int16)DateTime.Now.Year;

        [Mapping.FieldMap("HalfYear")]
        [DataMember]
        private byte _halfYear = 1;

        /// <summary>
        /// Not mapped or serialized; it is filled either by the setter or by the lazy load in
        /// OrderPositions.
        /// </summary>
        private List<OrderPosition> _orderPositions = new List<OrderPosition>();

        private OrganizationView _organizationView;

        [Mapping.FieldMap("OrderState")]
        [DataMember]
        private OrderState _orderState;

        #endregion

        public override object Identifier
        {
            get { return _id; }
        }

        public Int32? Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public byte Budget
        {
            get { return _budget; }
            set { _budget = value; }
        }

        /// <summary>
        /// Получает тект условия финансирования
        /// </summary>
        [Field("Источник финансирования")]
        public string BudgetStr
        {
            get
            {
                // Only codes 1 and 2 have text; any other value, including the default 0, reads as
                // not set.
                switch (_budget)
                {
                    case 1:
                        return "Региональный бюждет";
                    case 2:
                        return "Федеральный бюджет";
                    default:
                        return "Не задан";
                }
            }
        }

        public Guid HcuId
        {
            get { return _hcuId; }
            set { _hcuId = value; }
        }

        [Field("ЛПУ")]
        public string HcuName
        {
            get
            {
                // The organization is fetched once and then cached, so changing HcuId afterwards
                // does not refresh the name. The first element of the query result is used.
                if (_organizationView == null)
                {
                    _organizationView = OrganizationView.Get(DataProxy, new Condition("_id", Comparison.Equal, _hcuId))[0];
                }

                return _organizationView.FullName;
            }
        }

        [Field("Год разнарядки")]
        public Int16 Year
        {
            get { return _year; }
            set { _year = value; }
        }

        [Field("Полугодие")]
        public byte HalfYear
        {
            get { return _halfYear; }
            set { _halfYear = value; }
        }

        [Field("Статус заявки")]
        public string OrderState
        {
            get 
            {
                // Any state other than the three handled below yields an empty string.
                string result = "";

                switch (_orderState)
                {
                    case Entities.Orders.OrderState.Changed:
                        result = "Изменена";
                        break;
                    case Entities.Orders.OrderState.Cancelled:
                        result = "Отменена";
                        break;
                    case Entities.Orders.OrderState.Accepted:
                        result = "Принята";
                        break;
                }

                return result;
            }
        }

        public List<OrderPosition> OrderPositions
        {
            get 
            {
                // An empty list counts as not loaded. An order with no positions queries the store
                // again on every read, and assigning an empty list causes a reload on the next
                // read.
                if (_orderPositions == null || _orderPositions.Count == 0)
                {
                    _orderPositions = Directory<OrderPosition>.Get(DataProxy, new Condition("_orderId", Comparison.Equal, _id));
                }

                return _orderPositions; 
            }
            set { _orderPositions = value; }
        }

        public bool ReadOnly
        {
            get { return _orderState == Orders.OrderState.Accepted; }
        }

        #region Конструкторы

        /// <summary>
        /// Passes a null proxy and leaves HcuId as Guid.Empty; the proxy constructor below takes
        /// the unit from the current user instead.
        /// </summary>
        public Order()
            : base(null)
        {

        }

        public Order(IBenefitProxy proxy)
            : base(proxy)
        {
            HcuId = User.Instance.OrganizationId;
        }

        #endregion

        #region Методы

        public void Save()
        {
            ValidationResults results = new ValidationResults();

            // Reads the field rather than OrderPositions, so validation and saving cover only
            // positions already loaded or assigned. One position can add up to two errors, and all
            // errors are collected before anything is thrown.
            foreach (OrderPosition operation in _orderPositions)
            {
                if (!operation.DrugGroupId.HasValue)
                {
                    ValidationResult result = new ValidationResult("В одной из позиций не задано ЛС", this, null, null, null);
                    results.AddResult(result);
                }

                if (!operation.PharmGroup665Id.HasValue)
                {
                    ValidationResult result = new ValidationResult("В одной из позиций не задана фарм. группа", this, null, null, null);
                    results.AddResult(result);
                }
            }

            if (!results.IsValid)
            {
                throw new BusinessLogicException(results);
            }

            // The same proxy call serves insert and update; only for a new order does its return
            // value become the id.
            if (!_id.HasValue)
            {
                _id = DataProxy.SaveOrder(this, _orderPositions, User.Instance.UserId);
            }
            else
            {
                DataProxy.SaveOrder(this, _orderPositions, User.Instance.UserId);
            }
        }

        public void SaveOrderPositions()
        {
            // Positions are written before the state moves to Changed; if the update throws, the
            // state change is not attempted.
            DataProxy.UpdateOrderPostitions(this, _orderPositions, User.Instance.UserId);
            ChangeOrderState(Orders.OrderState.Changed);
        }

        public void AcceptOrder()
        {
            ChangeOrderState(Orders.OrderState.Accepted);
        }

        public void CancelOrder()
        {
            ChangeOrderState(Orders.OrderState.Cancelled);
        }

        private void ChangeOrderState(OrderState state)
        {
            // Persisted before the field changes, so an exception from the proxy leaves
            // _orderState untouched.
            DataProxy.ChangeOrderState(this, state, User.Instance.UserId);
            _orderState = state;
        }

        #endregion
    }
}
