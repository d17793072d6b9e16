/*
 * Describes a summary order for one budget, year and half-year, together with its list of
 * positions. Save sends the header and the positions to DataProxy.SaveSummaryOrder in one call
 * with the current user id. It stores the returned id the first time and reuses it afterwards. The
 * positions list has no FieldMap or DataMember, so neither the table mapping nor data contract
 * serialization fills it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;

namespace GALBERIX.DorroDex.Entities.Orders
{
    [TableMap("[gtbenefit].[SummaryOrder]")]
    [DataContract]
    public class SummaryOrder : Directory<SummaryOrder>
    {
        [FieldMap("Year")]
        [DataMember]
        private short _year = (short)DateTime.Now.Year;

        [FieldMap("HalfYear")]
        [DataMember]
        private byte _halfYear = 1;

        [FieldMap("id")]
        [DataMember]
        private int? _id;

        [FieldMap("Budget")]
        [DataMember]
        private byte _budget;
        
        /// <summary>
        /// Neither mapped nor serialized. A new object starts with an empty list, while one built
        /// by data contract deserialization, which skips field initializers, holds null here.
        /// </summary>
        private List<SummaryOrderPosition> _orderPositions = new List<SummaryOrderPosition>();
        public override object Identifier
        {
            get { return _id; }
        }

        public int? Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public byte Budget
        {
            get { return _budget; }
            set { _budget = value; }
        }

        [Field("Источник финансирования")]
        public string BudgetStr
        {
            // Maps 1 and 2 to the two budget names; any other value, including the default 0,
            // reads as not set.
            get { if (_budget == 1) return "Региональный бюждет";
                else if (_budget == 2) return "Федеральный бюджет";
                else return "Не задан";
            }
        }

        [Field("Год разнарядки")]
        public short Year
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

        public List<SummaryOrderPosition> OrderPositions
        {
            get { return _orderPositions; }
            set { _orderPositions = value; }
        }

        public SummaryOrder() : base(null)
        {
            
        }

        public SummaryOrder(IBenefitProxy proxy) : base(proxy)
        {
            
        }

        public void Save()
        {

            // With no id the proxy's result becomes the id; otherwise the return value is dropped.
            if (!_id.HasValue)
                _id = DataProxy.SaveSummaryOrder(this, _orderPositions, User.Instance.UserId);
            else
                DataProxy.SaveSummaryOrder(this, _orderPositions, User.Instance.UserId);
        }

        
    }
}
