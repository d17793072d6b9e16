/*
 * Read-only row from a database view giving a drug group's price and pharmacy remains for one
 * budget and HCU. The properties have no setters, so values come in only through mapping and
 * serialization. No constructor is declared, so the implicit one calls the parameterless base
 * constructor.
 */
using System;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;
using GALBERIX.DorroDex.Entities.Prescriptions;

namespace GALBERIX.DorroDex.Entities.Orders
{
    [TableMap("[gtbenefit].[VW_OrderPriceAndCountDrug]")]
    [DataContract]
    public class DrugGroupWithRemains:Directory<DrugGroupWithRemains>
    {
        [DataMember]
        [FieldMap("DrugGroupId")]
        private int _groupId;

        [DataMember]
        [FieldMap("Budget")]
        private Budget _budget;

        [DataMember]
        [FieldMap("HcuId")]
        private Guid _hcuId;

        [DataMember]
        [FieldMap("Price")]
        private decimal _price;

        [DataMember]
        [FieldMap("RemainsInPharmacy")]
        private decimal _remains;

        /// <summary>
        /// Identifier is the group id alone, boxed as an int; Budget and HcuId are not part of it.
        /// </summary>
        public override object Identifier
        {
            get { return _groupId; }
        }

        public int GroupId
        {
            get { return _groupId; }
        }

        public Budget Budget
        {
            get { return _budget; }
        }

        public Guid HcuId
        {
            get { return _hcuId; }
        }

        public decimal Price
        {
            get { return _price; }
        }

        public decimal Remains
        {
            get { return _remains; }
        }
    }
}
