/*
 * Holds one counted line of an inventory document: the owning document, the referenced invoice
 * position, the expected and real quantities, the warehouse division and an HCU id, each on a
 * mapped field. Difference derives the discrepancy from the two quantities. Three unmapped
 * properties carry drug, producer and expiry data that InventoryDocument fills in when it loads
 * its positions.
 */
using System;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Mapping;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using GALBERIX.ValidationErrors;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.Warehouse;

namespace GALBERIX.DorroDex.Entities.Inventory
{
    [TableMap("[gtbenefit].[Позиция_инвентаризации]")]
    [DataContract]
    public class InventoryPosition: Directory<InventoryPosition>
    {
        [DataMember]
        [FieldMap("id")]
        private int _id;
        [DataMember]
        [FieldMap("Инвентаризация_ID")]
        private int _inventoryId;
        [DataMember]
        [FieldMap("Позиция_приходной_накладной_ID")]
        private int _invoicePositionId;
        [DataMember]
        [FieldMap("Ожидаемое_количество")]
        private decimal _expectedCount;
        [DataMember]
        [FieldMap("Реальное_количество")]
        private decimal _realCount;
        [DataMember]
        [FieldMap("WarehouseDivision_ID")]
        private int _warehouseDivisionId;
        [DataMember]
        [FieldMap("HCU_ID")]
        private Guid? _hcuId;
        
        /// <summary>
        /// Boxes a non-nullable int, so unlike InventoryDocument it is never null; a new position
        /// reports 0.
        /// </summary>
        public override object Identifier
        {
            get { return _id; }
        }

        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        public int InventoryId
        {
            get
            {
                return _inventoryId;
            }
            set
            {
                _inventoryId = value;
            }
        }

        public int InvoicePositionId
        {
            get
            {
                return _invoicePositionId;
            }
            set
            {
                _invoicePositionId = value;
            }
        }

        public decimal ExpectedCount
        {
            get
            {
                return _expectedCount;
            }
            set
            {
                _expectedCount = value;
            }
        }

        public decimal RealCount
        {
            get
            {
                return _realCount;
            }
            set
            {
                _realCount = value;
            }
        }

        public int WarehouseDivisionId
        {
            get
            {
                return _warehouseDivisionId;
            }
            set
            {
                _warehouseDivisionId = value;
            }
        }

        public Guid? HcuId
        {
            get
            {
                return _hcuId;
            }
            set
            {
                _hcuId = value;
            }
        }

        /// <summary>
        /// Real minus expected: expected 10 and real 8 give -2, and expected 5 and real 7 give 2. A
        /// negative value means less was found than expected.
        /// </summary>
        public decimal Difference
        {
            get
            {
                return _realCount - _expectedCount;
            }
        }

        /// <summary>
        /// These three carry no FieldMap or DataMember attribute, unlike the fields above. They
        /// stay null until InventoryDocument.InventoryPositions sets them from the matching invoice
        /// item and drug directory row.
        /// </summary>
        public DateTime? ExpirationDate { get; set; }
        public int? DrugId { get; set; }
        public Guid? ProducerId { get; set; }

        public InventoryPosition()
        { }
    }
}
