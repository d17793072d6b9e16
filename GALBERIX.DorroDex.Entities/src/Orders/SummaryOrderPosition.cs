/*
 * Row of a summary order view, mapped column by column through field attributes, in which only
 * Count and Price can be set. The drug group id serves as the row identifier. Derived values come
 * in two kinds. Summ is computed from the mapped fields. DrugGroup and HCU query directories
 * through DataProxy on every access. Register, DrugMeasureUnit and HCUName each build on one of
 * those two lookups, so each read of them runs a fresh query.
 */
using System;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Prescriptions;

namespace GALBERIX.DorroDex.Entities.Orders
{
    [System.Runtime.Serialization.DataContract]
    [TableMap("[gtbenefit].[VW_SummaryOrderPosition]")]
    public class SummaryOrderPosition : Directory<SummaryOrderPosition>
    {
        public override object Identifier
        {
            get
            {
                return _groupId;
            }
        }

        [System.Runtime.Serialization.DataMember]
        [FieldMap("GroupId")]
        private int _groupId;
        public int GroupId
        {
            get
            {
                return _groupId;
            }
        }

        [System.Runtime.Serialization.DataMember]
        [FieldMap("SummaruOrder_ID")]
        private int _summaryOrderId;
        public int SummaryOrderId
        {
            get
            {
                return _summaryOrderId;
            }
        }

        [System.Runtime.Serialization.DataMember]
        [FieldMap("Order_ID")]
        private int _orderId;
        public int OrderId
        {
            get
            {
                return _orderId;
            }
        }

        [System.Runtime.Serialization.DataMember]
        [FieldMap("DrugGroupName")]
        private string _groupName;
        public string GroupName
        {
            get
            {
                return _groupName;
            }
        }

        [System.Runtime.Serialization.DataMember]
        [FieldMap("Hcu_ID")]
        private Guid _hcuId;
        public Guid HcuId
        {
            get
            {
                return _hcuId;
            }
        }

        [System.Runtime.Serialization.DataMember]
        [FieldMap("HcuName")]
        private string _hcuName;
        public string HcuName
        {
            get
            {
                return _hcuName;
            }
        }

        [System.Runtime.Serialization.DataMember]
        [FieldMap("Year")]
        private short _year;
        public short Year
        {
            get
            {
                return _year;
            }
        }

        [System.Runtime.Serialization.DataMember]
        [FieldMap("HalfYear")]
        private byte _halfYear;
        public byte HalfYear
        {
            get
            {
                return _halfYear;
            }
        }

        [System.Runtime.Serialization.DataMember]
        [FieldMap("Budget")]
        private Budget _budget;
        public Budget Budget
        {
            get
            {
                return _budget;
            }
        }

        [System.Runtime.Serialization.DataMember]
        [FieldMap("Count")]
        private int _count;
        public int Count
        {
            get
            {
                return _count;
            }
            set
            {
                _count = value;
            }
        }

        [System.Runtime.Serialization.DataMember]
        [FieldMap("Price")]
        private decimal _price;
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

        [System.Runtime.Serialization.DataMember]
        [FieldMap("Remains")]
        private decimal _remains;
        public decimal Remains
        {
            get
            {
                return _remains;
            }
        }

        [System.Runtime.Serialization.DataMember]
        [FieldMap("PharmGroup665Id")]
        private int _pharmGroup665Id;
        public int PharmGroup665Id
        {
            get
            {
                return _pharmGroup665Id;
            }
        }

        [System.Runtime.Serialization.DataMember]
        [FieldMap("PharmGroup665")]
        private string _pharmGroupName;
        public string PharmGroupName
        {
            get
            {
                return _pharmGroupName;
            }
        }

        /// <summary>
        /// Unlike the other fields it has no FieldMap or DataMember attribute, and nothing in this
        /// class assigns it.
        /// </summary>
        private string _purchaseMethod;
        public string PurchaseMethod
        {
            get
            {
                return _purchaseMethod;
            }
        }

        /// <summary>
        /// Сумма
        /// </summary>
        public decimal Summ
        {
            // Recomputed on each read from the current price and count; for example, a price of
            // 12.50 with a count of 3 gives 37.50.
            get
            {
                return _price * _count;
            }
        }

        public DrugGroup DrugGroup
        {
            get
            {
                // Fetches the drug groups whose id equals GroupId and takes the first one. Without
                // a proxy it throws rather than returning null.
                if (DataProxy != null)
                {
                    return Directory<DrugGroup>.Get(DataProxy, new Condition("_id", Comparison.Equal, _groupId))[0];
                }
                else
                {
                    throw new Exception("SummaryOrderPosition: Не задан DataProxy.");
                }
            }
        }

        public string Register
        {
            get
            {
                // Turns the group's IsEssential flag into display text: "реестр" when set, "нет"
                // otherwise. Each read runs the DrugGroup query.
                if (!DrugGroup.IsEssential)
                    return "нет";
                else
                    return "реестр";
            }
        }

        public string DrugMeasureUnit
        {
            get
            {
                // Reads through DrugGroup, so it needs DataProxy and queries on every read.
                return DrugGroup.MeasureUnit;
            }
        }

        public Organization HCU
        {
            get
            {
                // Same lookup pattern as DrugGroup, run against organizations by HcuId.
                if (DataProxy != null)
                {
                    return Directory<Organization>.Get(DataProxy, new Condition("_id", Comparison.Equal, _hcuId))[0];
                }
                else
                {
                    throw new Exception("SummaryOrderPosition: Не задан DataProxy.");
                }
            }
        }

        public string HCUName
        {
            get
            {
                // Reads through HCU, so each access queries the organization directory, whereas
                // the mapped HcuName field is read without a query.
                return HCU.FullName;
            }
        }
    }
}
