/*
 * Represents one summary order position row from its database view: a drug group paired with an
 * Hcu id and name, a year, half-year, budget and order state, and a quantity and unit price.
 * Count, Price and PharmGroup665Id can be changed after loading, while the other fields are
 * read-only. Summ is computed from the current Count and Price on each read rather than stored.
 */
using System;
using GALBERIX.DorroDex.Entities.Mapping;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Prescriptions;
using GALBERIX.DorroDex.Entities.Directories;
using GALBERIX.DorroDex.Entities.Directories.Framework;


namespace GALBERIX.DorroDex.Entities.Orders
{
    [TableMap("[gtbenefit].[VW_SummaryOrderPosition_tmp]")]
    [DataContract]
    public class SummaryOrderPositionView : Directory<SummaryOrderPositionView>
    {
        [FieldMap("GroupId"), DataMember]
        private int _groupId;

        [FieldMap("DrugGroupName"), DataMember]
        private string _groupName;

        [FieldMap("Hcu_ID"), DataMember]
        private Guid _hcuId;

        [FieldMap("HcuName"), DataMember]
        private string _hcuName;

        [FieldMap("Год"), DataMember]
        private short _year;

        [FieldMap("Полугодие"), DataMember]
        private byte _halfYear;

        [FieldMap("Budget"), DataMember]
        private Budget _budget;

        [FieldMap("Состояние заявки"), DataMember]
        private OrderState _orderState;

        [FieldMap("Количество в заявке"), DataMember]
        private int _count;

        [FieldMap("Цена"), DataMember]
        private decimal _price;

        [FieldMap("PharmGroup665Id"), DataMember]
        private int _pharmGroup665Id;

        [FieldMap("PharmGroup665"), DataMember]
        private string _pharmGroupName;

        /// <summary>
        /// Returns only the group id. Two rows for the same drug group that differ in Hcu, year or
        /// half-year therefore report equal identifiers.
        /// </summary>
        public override object Identifier
        {
            get { return _groupId; }
        }

        public int GroupId
        {
            get { return _groupId; }
        }

        public string GroupName
        {
            get { return _groupName; }
        }

        public Guid HcuId
        {
            get { return _hcuId; }
        }

        public string HcuName
        {
            get { return _hcuName; }
        }

        public short Year
        {
            get { return _year; }
        }

        public byte HalfYear
        {
            get { return _halfYear; }
        }

        public Budget Budget
        {
            get { return _budget; }
        }

        public OrderState OrderState
        {
            get { return _orderState; }
        }

        public int Count
        {
            get { return _count; }
            set { _count = value; }
        }

        public decimal Price
        {
            get { return _price; }
            set { _price = value; }
        }

        public int PharmGroup665Id
        {
            get { return _pharmGroup665Id; }
            set { _pharmGroup665Id = value; }
        }

        public string PharmGroupName
        {
            get { return _pharmGroupName; }
        }

        /// <summary>
        /// The int count is widened to decimal before multiplying, so no rounding to whole units
        /// happens. Price 12.50 and count 4 give 50.00, and a count set to 0 gives 0.
        /// </summary>
        public decimal Summ
        {
            get { return _price * _count; }
        }
    }
}
