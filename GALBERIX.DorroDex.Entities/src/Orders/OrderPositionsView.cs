/*
 * Read-only row of the VW_OrderPosition view describing one drug line of an order. The count,
 * order id, Hcu_ID, year, half-year and order state come from mapped fields. Drug name, measure
 * unit and register mark are fetched on demand from DrugGroup through the instance's DataProxy.
 * Price, Remains, Note and the PharmGroup665 fields are also mapped but have setters, so they can
 * be changed in memory.
 */
using System;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;
using GALBERIX.DorroDex.Entities.Directories;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Person;
using GALBERIX.DorroDex.Entities.ConstRefs;


namespace GALBERIX.DorroDex.Entities.Orders
{
    /// <summary>
    /// Определяет сущность, представляющую информацию о позиции в заявке
    /// </summary>
    [DataContract]
    [TableMap("[gtbenefit].[VW_OrderPosition]")]
    public class OrderPositionsView : Directory<OrderPositionsView>
    {
        /// <summary>
        /// Создает новый экземпляр класса OrderPosition
        /// </summary>
        public OrderPositionsView()
            : base(null)
        {
        }

        /// <summary>
        /// Создает новый экземпляр класса OrderPosition
        /// </summary>
        /// <param name="proxy">Прокси к БД, который будет использован для работы над сущностью</param>
        public OrderPositionsView(IBenefitProxy proxy)
            : base(proxy)
        {
        }

        #region Поля. Геттеры, сеттеры
        [FieldMap("OrderPosition_ID")]
        [DataMember]
        private int _orderPositionId;
        [Field("OrderPosition_ID")]
        public int OrderPositionId
        {
            get { return _orderPositionId; }
        }

        [FieldMap("DrugGroup_ID")]
        [DataMember]
        private int _drugGroupId;

        /// <summary>
        /// Key used by the DrugGroup property to look up the drug group.
        /// </summary>
        public int DrugGroupId
        {
            get { return _drugGroupId; }
        }

        /// <summary>
        /// Always null, so this row has no framework identifier; OrderPositionId is a separate,
        /// plain property.
        /// </summary>
        public override object Identifier
        {
            get { return null; }
        }

        [FieldMap("Budget")]
        [DataMember]
        private byte _budget;

        public byte Budget
        {
            get { return _budget; }
        }

        public DrugGroup DrugGroup
        {
            get {
                // Every read of DrugGroup runs a new query. DrugMeasureUnit, DrugName and Register
                // each read it, so showing all three costs three queries per row.
                if (DataProxy != null) {
                  
                    // Takes the first element of the result; if no group matches _drugGroupId, the
                    // indexer throws.
                    return DrugGroup.Get(DataProxy,
                                         new Condition("_id", Comparison.Equal, _drugGroupId))[0];
                }
                // The parameterless constructor passes null as the proxy, and any drug property
                // read reaches this throw when DataProxy is null.
                throw new Exception("OrderPosition: Не задан DataProxy.");
            }
        }

        public string DrugMeasureUnit
        {
            get { return DrugGroup.MeasureUnit; }
        }

        public string DrugName
        {
            get { return DrugGroup.Name; }
        }

        public string Register
        {
            get {
                // Only an IsEssential equal to false gives "нет"; any other value gives "реестр".
                if (DrugGroup.IsEssential == false)
                {
                    return "нет";
                }
                return "реестр"; }
        }

        [FieldMap("Count")]
        [DataMember]
        private int _count;
        [Field("Count")]
        public int Count
        {
            get { return _count; }
        }

        [FieldMap("Order_ID")]
        [DataMember]
        private int _orderId;

        [Field("Order_ID")]
        public int OrderId
        {
          get { return _orderId; }
        }

        [FieldMap("Hcu_ID")]
        [DataMember]
        private Guid _hcuId;

        [Field("Hcu_ID")]
        public Guid HcuId
        {
            get { return _hcuId; }
        }

        [FieldMap("Year")]
        [DataMember]
        private short _year;
        [Field("Year")]
        public short Year
        {
            get { return _year; }
        }

        [FieldMap("HalfYear")]
        [DataMember]
        private byte _halfYear;
        [Field("HalfYear")]
        public byte HalfYear
        {
            get { return _halfYear; }
        }

        [FieldMap("OrderState")]
        [DataMember]
        private byte _orderState;
        [Field("OrderState")]
        public byte OrderState
        {
            get { return _orderState; }
        }

        /// <summary>
        /// Unlike the fields above, this one and the rest below have setters that write the field
        /// directly.
        /// </summary>
        [FieldMap("Price")]
        [DataMember]
        private decimal _price;
        public decimal Price
        {
            get { return _price; }
            set { _price = value; }
        }

        [FieldMap("Remains")]
        [DataMember]
        private decimal _remains;
        public decimal Remains
        {
            get { return _remains; }
            set { _remains = value; }
        }

        #region Геттеры, сеттеры

        [FieldMap("PharmGroup665Number")]
        [DataMember]
        private int _pharmGroup665Number;

        public int PharmGroup665Number
        {
            get { return _pharmGroup665Number; }
            set { _pharmGroup665Number = value; }
        }

        [FieldMap("PharmGroup665Name")]
        [DataMember]
        private string _pharmGroup665Name;

        public string PharmGroup665Name
        {
            get { return _pharmGroup665Name; }
            set { _pharmGroup665Name = value; }
        }

        [FieldMap("Note")]
        [DataMember]
        private string _note;

        public string Note
        {
            get { return _note; }
            set { _note = value; }
        }


        #endregion

        #endregion

    }
}
