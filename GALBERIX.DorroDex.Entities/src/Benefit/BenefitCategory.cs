/*
 * Holds one benefit category record, mapped field by field to a table row, and tracks whether it
 * has unsaved edits through the inherited Saved flag. Each setter clears Saved only when the new
 * value differs from the stored one. Save checks the code, name, category type and pay percent,
 * then hands the entity and the current user's id to the data proxy and sets Saved back to true.
 * Guid.Empty in the id marks a record that has not been stored yet, and Save uses that to decide
 * whether to keep the id the proxy returns.
 */
using System;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;
using GALBERIX.ValidationErrors;

namespace GALBERIX.DorroDex.Entities.Benefit
{
    /// <summary>
    /// Справочник льготных категорий
    /// </summary>
    [DataContract]
    [TableMap("dbo.[Льготные категории]")]
    [CacheableDirectory(1)]
    public class BenefitCategory : Directory<BenefitCategory>
    {
        #region Закрытые поля
        /// <summary>
        /// Guid.Empty here means "not yet stored". Save relies on this to know when to take the id
        /// returned by the proxy.
        /// </summary>
        [DataMember]
        [FieldMap("id", true, true)]
        private Guid _id;

        [DataMember]
        [FieldMap("Код")]
        private String _code;

        [DataMember]
        [FieldMap("Наименование")]
        private String _name;

        [DataMember]
        [FieldMap("Вид льготной категории")]
        private String _categoryType;

        [DataMember]
        [FieldMap("Процент оплаты")]
        private Decimal _payPercent;

        [DataMember]
        [FieldMap("deleted")]
        private Boolean _deleted;
        #endregion

        public BenefitCategory()
        {
            // Starting at Guid.Empty makes the first Save treat the instance as a new record.
            this._id = Guid.Empty;
        }

        /// <summary>
        /// Уникальный идентификатор записи
        /// </summary>
        public override Object Identifier { get { return this._id; } }


        /// <summary>
        /// Уникальный идентификатор записи
        /// </summary>
        public Guid Id
        {
            get { return this._id; }
            set { this._id = value; }
        }

        /// <summary>
        /// Код льготной категории
        /// </summary>
        public String Code
        {
            get { return this._code; }
            set
            {
                // String != compares by value, so assigning the same text again leaves Saved
                // untouched.
                if (this._code != value)
                {
                    this._code = value;
                    this.Saved = false;
                }
            }
        }

        /// <summary>
        /// Наименование льготной категории
        /// </summary>
        public String Name
        {
            get { return this._name; }
            set
            {
                if (this._name != value)
                {
                    this._name = value;
                    this.Saved = false;
                }
            }
        }

        /// <summary>
        /// Код и наименование льготной категории
        /// </summary>
        public String CodeAndName { get { return "(" + this._code + ") " + this._name; } }

        /// <summary>
        /// Вид льготной категории
        /// </summary>
        public String CategoryType
        {
            get { return this._categoryType; }
            set
            {
                if (this._categoryType != value)
                {
                    this._categoryType = value;
                    this.Saved = false;
                }
            }
        }

        /// <summary>
        /// Процент, который покрывает государство
        /// </summary>
        public Decimal PayPercent
        {
            get { return this._payPercent; }
            set
            {
                // Decimal equality compares numeric values, so 0.5m and 0.50m count as equal and
                // do not clear Saved.
                if (this._payPercent != value)
                {
                    this._payPercent = value;
                    this.Saved = false;
                }
            }
        }
        /// <summary>
        /// Save calls this.DataProxy, and this constructor passes the proxy on to the base class
        /// for that purpose.
        /// </summary>
        public BenefitCategory(IBenefitProxy proxy)
            : base(proxy)
        {
            this._id = Guid.Empty;
        }

        public void Save()
        {
            // The checks run in this order, and the first failure throws. Nothing reaches the
            // proxy, and Saved keeps its current value.
            if (String.IsNullOrEmpty(this._code)) throw new BusinessLogicException("Не задан код");

            if (String.IsNullOrEmpty(this._name)) throw new BusinessLogicException("Не задано наименование");

            if (String.IsNullOrEmpty(this._categoryType)) throw new BusinessLogicException("Не задан вид льготной категории");

            // PayPercent is treated as a share of one, and only the upper bound is checked here:
            // 0.5 and 1 pass, while 1.25 throws.
            if (this._payPercent > 1) throw new BusinessLogicException("Доля оплаты не может быть больне единицы!");

            // Both branches pass the same entity and the current user's id. Only a new record
            // (empty id) stores the proxy's return value as its id; for an existing record the
            // return value is discarded.
            if (this._id == Guid.Empty) this._id = this.DataProxy.SaveBenefitCategory(this, User.Instance.UserId);
            else this.DataProxy.SaveBenefitCategory(this, User.Instance.UserId);

            // Saved is set only after the proxy call returns, so an exception from the proxy
            // leaves the entity marked unsaved.
            this.Saved = true;
        }

        /// <summary>
        /// Признак удаленного элемента
        /// </summary>
        public Boolean Deleted
        {
            get { return this._deleted; }
            set
            {
                // Changing the flag only marks the entity unsaved. Nothing is stored until Save is
                // called.
                if (this._deleted != value)
                {
                    this._deleted = value;
                    this.Saved = false;
                }
            }
        }
    }
}
