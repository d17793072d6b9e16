/*
 * Read-only list view of inventory documents, mapped to a database view with display captions for
 * grid columns. Each row carries ids, document number, creation date, budget, organization and
 * warehouse division names, and flags for whether surplus and deficit have been entered.
 * GetExtendEntity loads the full InventoryDocument for the row's id through the same proxy, and
 * GetExtendEntityType reports that type.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Mapping;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Inventory;

namespace GALBERIX.DorroDex.Entities.Inventory
{
    /// <summary>
    /// Представление инвентаризации
    /// </summary>
    [DataContract]
    [TableMap("[gtbenefit].[VW_Инвентаризация]")]
    public class InventoryView: Directory<InventoryView>, IEntityView
    {
        [DataMember]
        [FieldMap("id")]
        private int _id;

        [FieldMap("Номер_документа")]
        [DataMember]
        private string _documentNumber;

        [DataMember]
        [FieldMap("Дата_создания")]
        private DateTime _createdDate;

        /// <summary>
        /// Stored as a single byte from the view's budget column and shown without a display
        /// caption.
        /// </summary>
        [FieldMap("Бюджет")]
        [DataMember]
        private byte _budget;

        [DataMember]
        [FieldMap("Организация_ID")]
        private Guid _organizationId;

        [DataMember]
        [FieldMap("Отдел_склада_ID")]
        private int _warehouseDivisionId;

        [FieldMap("Излишки_введены")]
        [DataMember]
        private bool _surplusTransacted;

        [FieldMap("Недостача_введена")]
        [DataMember]
        private bool _deficitTransacted;

        [DataMember]
        [FieldMap("Организация")]
        private String _organization;

        [FieldMap("Отдел_склада")]
        [DataMember]
        private String _warehouseDivision;

        /// <summary>
        /// Идентификатор записи
        /// </summary>
        public override object Identifier
        {
            // Returns the int id boxed as object for the directory framework.
            get { return _id; }
        }
        /// <summary>
        /// Идентификатор инвентаризации
        /// </summary>
        public int Id
        {
            get { return _id; }
        }

        /// <summary>
        /// Номер документа 
        /// </summary>
        [Field("№ документа")]
        public string DocumentNumber
        {
            get { return _documentNumber; }
        }

        /// <summary>
        /// Дата создания документа
        /// </summary>
        [Field("Дата создания")]
        public DateTime CreatedDate
        {
            get { return _createdDate; }
        }

        /// <summary>
        /// Бюджет
        /// </summary>
        public byte Budget
        {
            get { return _budget; }
        }

        /// <summary>
        /// Идентификатор организации - администратора склада
        /// </summary>
        public Guid OrganizationId
        {
            get { return _organizationId; }
        }

        /// <summary>
        /// Идентификатор отдела склада
        /// </summary>
        public int WarehouseDivisionId
        {
            get { return _warehouseDivisionId; }
        }

        /// <summary>
        /// Внесены ли показатели излишков в документ
        /// </summary>
        [Field("Излишки введены")]
        public bool SurplusTransacted
        {
            get { return _surplusTransacted; }
        }

        /// <summary>
        /// Внесены ли показатели недостачи в документ
        /// </summary>
        [Field("Недостача введена")]
        public bool DeficitTransacted
        {
            get { return _deficitTransacted; }
        }

        /// <summary>
        /// Наименование организации
        /// </summary>
        [Field("Организация")]
        public String Organization
        {
            get { return _organization; }
        }

        /// <summary>
        /// Наименование отдела склада
        /// </summary>
        [Field("Отдел склада")]
        public String WarehouseDivision
        {
            get { return _warehouseDivision; }
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        public InventoryView(IBenefitProxy proxy)
            : base(proxy)
        {
        }

        /// <summary>
        /// Creates the view row with a null proxy; GetExtendEntity needs a proxy through DataProxy.
        /// </summary>
        public InventoryView() : base(null)
        {
        }

        public Entity GetExtendEntity()
        {
            // Looks up the full document by the same id this row carries.
            List<InventoryDocument> inventory = InventoryDocument.Get(DataProxy,
                new Condition("_id", Comparison.Equal, _id));

            // Returns the document only when exactly one is found; any other count, including
            // zero, throws.
            if (inventory.Count == 1)
            {
                return inventory[0];
            }
            else
                throw new Exception("По одному идентификатору найдено более одной инвентаризации");
        }

        /// <summary>
        /// Tells callers which entity type GetExtendEntity returns without loading it.
        /// </summary>
        public Type GetExtendEntityType()
        {
            return typeof(InventoryDocument);
        }
    }
}
