using System;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;
using System.Runtime.Serialization;

namespace GALBERIX.DorroDex.Entities.Documents.Purchase
{
    /// <summary>
    /// Сводная по количеству ЛС в позиции закупки
    /// </summary>
    [TableMap("[gtbenefit].[VW_FactCountInPurchase]")]
    [DataContract]
    public class FactCountInPurchase : Directory<FactCountInPurchase>
    {
        /// <summary>
        /// The purchase position id serves as the identifier; the view maps no separate id column.
        /// </summary>
        public override object Identifier
        {
            get { return _summaryOrderId; }
        }

        /// <summary>
        /// Идентификатор позиции закупки
        /// </summary>
        [FieldMap("SummaryOrder_Id")]
        [DataMember]
        private Int32 _summaryOrderId;

        /// <summary>
        /// Идентификатор позиции закупки
        /// </summary>
        public Int32 SummaryOrderId
        {
            get { return _summaryOrderId; }
        }

        /// <summary>
        /// Идентификатор группы ЛС
        /// </summary>
        [FieldMap("DrugGroup_ID")]
        [DataMember]
        private Int32 _drugGroupID;

        /// <summary>
        /// Идентификатор группы ЛС
        /// </summary>
        public Int32 DrugGroupID
        {
            get { return _drugGroupID; }
        }

        /// <summary>
        /// Количество
        /// </summary>
        [FieldMap("Count")]
        [DataMember]
        private Int32 _count;

        /// <summary>
        /// Количество
        /// </summary>
        public Int32 Count
        {
            // Counts whole units only, unlike the decimal quantities in the pharmacy summary.
            get { return _count; }
        }
    }
}
