/*
 * A surplus-entry document mapped to a table, linked to an inventory document by id and carrying a
 * list of drug items. Warehouse division, input date, input number and organization all come from
 * the linked inventory, which is loaded on first read. Those properties therefore need InventoryId
 * to point at an existing inventory and a working DataProxy. SaveValidation reports an already
 * saved document, an empty item list and any invalid item together. SaveDocument writes the
 * document and its items through the proxy, then reads the saved row back by its new id to copy
 * the document number.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.Inventory;
using GALBERIX.DorroDex.Entities.Mapping;
using GALBERIX.DorroDex.Entities.Organizations;
using Microsoft.Practices.EnterpriseLibrary.Validation;
namespace GALBERIX.DorroDex.Entities.Documents
{
    [TableMap("[gtbenefit].[Ввод_излишков]")]
    [DataContract]
    public class InvoiceDocumentSurplus : Document
    {
        /// <summary>
        /// Mapped to the inventory id column and used as the key when the cached inventory is
        /// loaded.
        /// </summary>
        [DataMember]
        [FieldMap("Инвентаризация_ID")]
        private int? _inventoryId;

        [DataMember]
        private  InventoryDocument _inventory;

        /// <summary>
        /// Starts as an empty list rather than null, so the item count check in SaveValidation
        /// works on a new document.
        /// </summary>
        private List<InvoiceCWDrugItem> _documentDrugItems = new List<InvoiceCWDrugItem>();

        public InvoiceDocumentSurplus(IBenefitProxy proxy)
            : base(proxy)
        {
        }

        /// <summary>
        /// Passes a null proxy to the base, so anything that needs DataProxy must wait until a
        /// proxy is available.
        /// </summary>
        public InvoiceDocumentSurplus()
            : base(null)
        {
        }

        public int? InventoryId
        {
            get { return _inventoryId; }
            set
            {
                // The cache is cleared only when the id really changes, so assigning the same id
                // keeps the loaded inventory, while Saved is reset in every case.
                if (_inventoryId != value)
                    _inventory = null;
                _inventoryId = value;
                Saved = false;
            }
        }

        /// <summary>
        /// Loaded on first use and cached. If no inventory matches _inventoryId, indexing the empty
        /// result throws. Changing InventoryId clears the cache, so the new inventory is loaded on
        /// next use.
        /// </summary>
        InventoryDocument Inventory
        {
            get
            {
                return _inventory??(_inventory =
                                    Directory<InventoryDocument>.Get(DataProxy,
                                                                     new Condition("_id", Comparison.Equal, _inventoryId))[0]);
            }
        }

        public int? WarehouseDivisionId
        {
            get { return Inventory.WarehouseDivisionId; }
        }

        public DateTime? InputDocDate
        {
            get { return Inventory.DocDate; }
        }

        public string InputDocNum
        {
            get { return Inventory.DocNumber; }
        }

        public List<InvoiceCWDrugItem> DocumentDrugItems
        {
            get { return _documentDrugItems; }
            set { _documentDrugItems = value; }
        }

        public override Guid? DocumentOrgId
        {
            get { return Inventory.OrganizationId; }
        }

        /// <summary>
        /// Returns the same value as WarehouseDivisionId, so reading it also loads the inventory.
        /// </summary>
        public override int? DocumentWDId
        {
            get { return WarehouseDivisionId; }
        }

        protected override void DeleteDocument()
        {
            DataProxy.DeleteInvoiceSurplus(this, User.Instance.UserId);
        }

        protected override void SaveDocument()
        {
            // The proxy returns the new id, and the document is fetched again by that id because
            // the number is not produced locally; only _docNumber is copied from the fetched copy.
            _id = DataProxy.SaveInvoiceSurplus(this, DocumentDrugItems, User.Instance.UserId);
            InvoiceDocumentSurplus doc = Directory<InvoiceDocumentSurplus>.GetSingle(DataProxy, new Condition("_id", Comparison.Equal, _id));
            _docNumber = doc._docNumber;
        }

        protected override ValidationResults SaveValidation()
        {
            ValidationResults validation = Validation.Validate(this, "User");
            // An existing id adds an error instead of returning early, so every problem is
            // reported in one result set.
            if (_id.HasValue)
            {
                ValidationResult validationResult = new ValidationResult("Документ уже сохранен", this, null, null, null);
                validation.AddResult(validationResult);
            }
            if (DocumentDrugItems.Count == 0)
            {
                ValidationResult validationResult = new ValidationResult("Нельзя сохранить документ без позиций.", this, "_documentDrugItems", null,null);
                validation.AddResult(validationResult);
            }
            // Each item's own validation results are merged into the document's results.
            foreach (InvoiceCWDrugItem invoiceCWDrugItem in DocumentDrugItems)
            {
                validation.AddAllResults(Validation.Validate(invoiceCWDrugItem));
            }

            return validation;
        }
    }
}
