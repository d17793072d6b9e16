/*
 * Models one numbered line of a purchase, with its lot, contractor, drug group, quantity and
 * price, mapped to a table and serialized through its DataMember fields. The setters for lot,
 * contractor, group, count and price set Saved to false after storing the value, so the base class
 * sees the position as changed; the setters for Id and PositionNumber leave Saved alone, and
 * PurchaseId has no setter. Validation has two parts: the NotNullValidator on Count, and
 * DoValidate, which limits the lot to 10 characters. The fields are protected so that
 * PurchasePositionView can copy them directly.
 */
using System;
using System.Runtime.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using GALBERIX.DorroDex.Entities.Directories;
using GALBERIX.DorroDex.Entities.Organizations;

namespace GALBERIX.DorroDex.Entities.Documents.Purchase
{
    /// <summary>
    /// Позиции закупок
    /// </summary>
    [DataContract, TableMap("[gtbenefit].[Позиция_закупки]")]
    [HasSelfValidation]
    public class PurchasePosition : Directory<PurchasePosition>
    {
        /// <summary>
        /// Идентификатор
        /// </summary>
        [DataMember, FieldMap("id")]
        protected Nullable<Int32> _id = null;

        /// <summary>
        /// Номер позиции
        /// </summary>
        [DataMember, FieldMap("Номер_позиции")]
        protected Int32 _positionNumber;
        /// <summary>
        /// Идентификатор закупки
        /// </summary>
        [DataMember, FieldMap("Закупка_ID")]
        protected Nullable<Int32> _purchaseId = null;
        /// <summary>
        /// Лот
        /// </summary>
        [DataMember, FieldMap("Лот")]
        protected String _lotNumber = null;
        /// <summary>
        /// Организация с которой заключается контракт 
        /// </summary>
        [DataMember, FieldMap("Поставщик_ID")]
        protected Nullable<Guid> _contractorId = null;
        /// <summary>
        /// Группа позиции
        /// </summary>
        [DataMember, FieldMap("Группа_ЛС_ID")]
        protected Nullable<Int32> _drugGroupId = null;
        /// <summary>
        /// Количество
        /// </summary>
        [DataMember, FieldMap("Количество")]
        protected Nullable<int> _count = null;
        /// <summary>
        /// Цена
        /// </summary>
        [DataMember, FieldMap("Цена")]
        protected Nullable<decimal> _price = null;

        /// <summary>
        /// Идентификатор
        /// </summary>
        public override object Identifier
        {
            get
            {
                // A new position starts with _id null, and boxing an empty Nullable<int> yields a
                // null reference, so Identifier stays null until an id is assigned.
                return _id;
            }
        }

        #region Конструкторы

    
        /// <summary>
        /// Passes the caller's proxy straight to the Directory base.
        /// </summary>
        public PurchasePosition(IBenefitProxy proxy)
            : base(proxy)
        {
        }

        /// <summary>
        /// Hands the base a null proxy; PurchasePositionView's constructors reach this one
        /// implicitly, because they name no base constructor.
        /// </summary>
        public PurchasePosition()
            : base(null)
        { }
        #endregion

        /// <summary>
        /// Идентификатор
        /// </summary>
        public Nullable<Int32> Id
        {
            get
            {
                return this._id;
            }
            set
            {
                // Unlike the lot, contractor, group, count and price setters, this setter does not
                // reset Saved.
                this._id = value;
            }
        }

        /// <summary>
        /// Номер позиции
        /// </summary>
        public Int32 PositionNumber
        {
            get
            {
                return this._positionNumber;
            }
            set
            {
                // The position number also changes without marking the object unsaved.
                this._positionNumber = value;
            }
        }

        /// <summary>
        /// Идентификатор закупки
        /// </summary>
        public Nullable<Int32> PurchaseId
        {
            get
            {
                // Read-only here; the value comes in only through the mapped field or through
                // PurchasePositionView's copy constructor.
                return this._purchaseId;
            }
        }

        /// <summary>
        /// Лот
        /// </summary>
        public String LotNumber
        {
            get
            {
                return this._lotNumber;
            }
            set
            {
                this._lotNumber = value;
                // Saved is cleared on every assignment, even when the new lot equals the old one.
                Saved = false;
            }
        }

        /// <summary>
        /// Организация с которой заключается контракт 
        /// </summary>
        public Nullable<Guid> ContractorId
        {
            get
            {
                return this._contractorId;
            }
            set
            {
                this._contractorId = value;
                Saved = false;
            }
        }

        /// <summary>
        /// Группа позиции
        /// </summary>
        public Nullable<Int32> DrugGroupId
        {
            get
            {
                return this._drugGroupId;
            }
            set
            {
                this._drugGroupId = value;
                Saved = false;
            }
        }

        /// <summary>
        /// Количество
        /// </summary>
        [NotNullValidator(MessageTemplate = "Не задано количество ЛС")]
        public Nullable<Int32> Count
        {
            get
            {
                return this._count;
            }
            set
            {
                this._count = value;
                // The setter accepts null; the NotNullValidator on this property reports a missing
                // quantity only when validation runs, not at assignment.
                Saved = false;
            }
        }

        /// <summary>
        /// Цена
        /// </summary>
        public Nullable<decimal> Price
        {
            get
            {
                return this._price;
            }
            set
            {
                this._price = value;
                Saved = false;
            }
        }

        #region Валидация
        /// <summary>
        /// Because the class carries HasSelfValidation, Enterprise Library validation calls this
        /// method and passes in its result list; problems are added to that list rather than
        /// thrown.
        /// </summary>
        [SelfValidation]
        public void DoValidate(ValidationResults results)
        {
            #region Номер лота не превышает 10 символов
            // Null or empty lots pass. A 10-character lot passes, while an 11-character lot such
            // as "ABCDEFGHIJK" adds an error.
            if (!String.IsNullOrEmpty(this._lotNumber) && this._lotNumber.Length > 10)
            {
                // The key "_lotNumber" ties the error to the field rather than to the LotNumber
                // property.
                ValidationResult res = new ValidationResult("Номер лота должен содержать не более 10 символов", this, "_lotNumber", null, null);
                results.AddResult(res);
            }
            #endregion
        }
        #endregion
    }
}
