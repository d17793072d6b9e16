/*
 * Adds two totals, a quantity and a sum, from a purchase-position view to the basic purchase line,
 * and rounds both to two decimals when they are read. The copy constructor turns an existing
 * PurchasePosition into a view object by copying its fields, leaving both totals null.
 */
using System;
using System.Runtime.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;


namespace GALBERIX.DorroDex.Entities.Documents.Purchase
{
    /// <summary>
    /// Позиции закупок
    /// </summary>
    [DataContract, TableMap("[gtbenefit].[VW_PurchasePosition]")]
    public class PurchasePositionView : PurchasePosition
    {
        // Количество выданных ЛС
        [DataMember, FieldMap("TotalCount")]
        private Nullable<decimal> _invoiceCount = null;

        [DataMember, FieldMap("TotalSum")]
        private Nullable<decimal> _totalSum = null;

        #region Конструктор

        public PurchasePositionView()
        {
        }

        /// <summary>
        /// Writes the protected fields directly rather than going through the setters, so Saved is
        /// not cleared and PurchaseId, which has no setter, can still be copied.
        /// </summary>
        public PurchasePositionView(PurchasePosition position)
        {
            _contractorId = position.ContractorId;
            _count = position.Count;
            _drugGroupId = position.DrugGroupId;
            _id = position.Id;
            _lotNumber = position.LotNumber;
            _positionNumber = position.PositionNumber;
            _price = position.Price;
            _purchaseId = position.PurchaseId;
        }
        #endregion

        /// <summary>
        /// Количество выданных ЛС
        /// </summary>
        public Nullable<decimal> InvoiceCount
        {
            get
            {
                if (!_invoiceCount.HasValue)
                    return null;
                // Math.Round with two digits uses banker's rounding: 2.345 becomes 2.34 and 2.355
                // becomes 2.36.
                return Math.Round(_invoiceCount.Value, 2);
            }
        }
        /// <summary>
        /// Сумма выданных ЛС по фактической цене
        /// </summary>
        public Nullable<decimal> TotalSum
        {
            get
            {
                if (!_totalSum.HasValue)
                    return null;
                // Rounded the same way as InvoiceCount; a null column stays null rather than
                // becoming zero.
                return Math.Round(_totalSum.Value, 2);
            }
        }
    }
}
