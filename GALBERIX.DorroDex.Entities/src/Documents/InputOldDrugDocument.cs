/*
 * Holds a document that records drug positions for a warehouse division of an organization, with
 * an optional purchase link, a supplier, and a supplier invoice number and date. The header
 * setters mark the document unsaved, and the DocumentOrgId and DocumentWDId overrides hand the
 * organization and division to the Document base. SaveValidation checks the header against the
 * "User" ruleset and requires at least one position. When a purchase is linked it compares
 * budgets, and it validates every position after giving it the proxy and the document date.
 * SaveDocument writes the header and positions in one proxy call; for a new document it reads the
 * assigned number back.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.Mapping;
using GALBERIX.DorroDex.Entities.Directories;
using GALBERIX.DorroDex.Entities.Documents.Purchase;


namespace GALBERIX.DorroDex.Entities.Documents
{
    /// <summary>
    /// Документ "Ввод остатков"
    /// </summary>
    [DataContract]
    [TableMap("[gtbenefit].[Ввод_остатков]")]
    public class InputOldDrugDocument : Document
    {
        [DataMember]
        [FieldMap("Организация_ID")]
        private Guid? _organizationId = null; // Организация

        [DataMember]
        [FieldMap("Закупка_ID")] // Закупка
        private int? _orderId = null;


        [DataMember]
        [FieldMap("Отдел_склада_ID")] // Склад
        private int? _warehouseDivisionId = null;

        [DataMember]
        [FieldMap("Поставщик_ID")] // Поставщик
        private Guid? _contractorId = null;

        [DataMember]
        [FieldMap("Дата_счет_фактуры")] // ДАта счета_фактуры
        private DateTime? _inputDocDate = null;

        [DataMember]
        [FieldMap("Номер_счет_фактуры")]  // Номер счета_фактуры
        private string _inputDocNum = null;

        /// <summary>
        /// Not a DataMember or mapped field, so positions reach storage only as the separate list
        /// argument passed in SaveDocument.
        /// </summary>
        private List<InvoiceCWDrugItem> _documentDrugItems = new List<InvoiceCWDrugItem>(); // Позиции

        public InputOldDrugDocument(IBenefitProxy proxy)
            : base(proxy)
        {
        }

        /// <summary>
        /// Passes a null proxy to the base constructor, while SaveDocument and SaveValidation call
        /// members of DataProxy.
        /// </summary>
        public InputOldDrugDocument() : base(null) { }

        /// <summary>
        /// Организация
        /// </summary>
        [NotNullValidator(MessageTemplate = "Не указана организация, в которой вводятся остатки", Ruleset = "User")]
        public Guid? OrganizationId
         {
             get { return _organizationId; }
             set 
             { 
                 _organizationId = value;
                 // Marks the document unsaved on every assignment, even an unchanged value, unlike
                 // OrderId and WarehouseDivisionId.
                 Saved = false;
             }
         }

        /// <summary>
        /// Идентификатор закупки
        /// </summary>
         public int? OrderId
         {
             get { return _orderId; }
             set 
             {
                 // Marks unsaved only on an actual change, including a switch between null and a
                 // value; assigning the same id leaves Saved untouched.
                 if ((_orderId != value) || ((_orderId == null) != (value == null)))
                 {
                     _orderId = value;
                     Saved = false;
                 }
             }
         }

         /// <summary>
        /// Идентификатор отдела
        /// </summary>
         public int? WarehouseDivisionId
         {
             get { return _warehouseDivisionId; }
             set 
             {
                 if ((_warehouseDivisionId != value) || ((_warehouseDivisionId == null) != (value == null)))
                 {
                     _warehouseDivisionId = value;
                     Saved = false;
                 }
             }
         }

        /// <summary>
        /// Поставщик
        /// </summary>
         public Guid? ContractorId
         {
             get { return _contractorId; }
             set 
             { 
                 _contractorId = value;
                 Saved = false;
             }
         }

         /// <summary>
         /// Дата счета_фактуры
         /// </summary>
         public DateTime? InputDocDate
         {
             get { return _inputDocDate; }
             set 
             {
                 _inputDocDate = value;
                 Saved = false;
             }
         }

         /// <summary>
         /// Номер счет_фактуры
         /// </summary>
         public string InputDocNum
         {
             get { return _inputDocNum; }
             set 
             {
                 _inputDocNum = value;
                 Saved = false;
             }
         }

         /// <summary>
         /// Позиции
         /// </summary>
         public List<InvoiceCWDrugItem> DocumentDrugItems
         {
             get { return _documentDrugItems; }
             set
             {
                 // Replacing the list does not mark the document unsaved, and neither do additions
                 // or removals made inside it.
                 _documentDrugItems = value;
             }
         }

        public override Guid? DocumentOrgId
        {
            get { return _organizationId; }
        }

        public override int? DocumentWDId
        {
            get { return _warehouseDivisionId; }
        }

        protected override void SaveDocument()
        {
            // A null inherited _id means the document was never stored; the proxy call inserts it
            // and returns the new id.
            if (_id == null)
            {
                _id = DataProxy.SaveInputOldDrugDocument(this, DocumentDrugItems, User.Instance.UserId);
                // The number is not set locally, so the stored row is read back by the new id and
                // its _docNumber is copied into this instance.
                var directory = Directory<InputOldDrugDocument>.GetSingle(DataProxy, new Condition("_id", Comparison.Equal, _id));
                _docNumber = directory._docNumber;
            }
            else
                DataProxy.SaveInputOldDrugDocument(this, DocumentDrugItems, User.Instance.UserId);
        }


        protected override ValidationResults SaveValidation()
        {
            // Runs the attribute validators of the "User" ruleset, which include the
            // NotNullValidator on OrganizationId.
            var vr = Validation.Validate<InputOldDrugDocument>(this, "User");

            if (DocumentDrugItems.Count == 0)
            {
                // An empty position list is an error keyed to _documentDrugItems; a null list
                // would throw on Count instead.
                var validationResult = new ValidationResult("Нельзя сохранить документ без позиций.", this, "_documentDrugItems",null,null);
                vr.AddResult(validationResult);
            }

            if (_orderId != null)
            {
                var cond = new Condition("_id", Comparison.Equal, _orderId);
                // Takes the first match for the purchase id, so it expects the purchase to exist.
                Purchase.Purchase purchase = Directory<Purchase.Purchase>.Get(DataProxy, cond)[0];

                // _budget is inherited from Document; a mismatch with the purchase budget is
                // reported without a key.
                if (_budget != purchase.Budget)
                {
                    var validationResult = new ValidationResult("Бюджет документа не совпадает с бюджетом закупки.", this, null, null, null);
                    vr.AddResult(validationResult);                
                }
            }

            foreach (InvoiceCWDrugItem item in DocumentDrugItems)
            {
                // The proxy feeds the position's lazy Drug and certificate lookups, and the
                // position's DocumentDate is overwritten with this document's date.
                item.DataProxy = DataProxy;
                item.DocumentDate = _docDate;
                // The default ruleset checks date ranges; "Ввод_товара" checks quantity, price,
                // VAT, series, expiration date, drug and producer, and trims the series in place.
                vr.AddAllResults(Validation.Validate(item));
                vr.AddAllResults(Validation.Validate(item, "Ввод_товара"));
            }
            return vr;
        }
    }
}
