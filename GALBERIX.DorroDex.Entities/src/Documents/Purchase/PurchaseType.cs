/*
 * Editable directory entry for a purchase type with a name, a minimum and maximum price and a
 * hidden flag. Each setter clears Saved only when the value actually changes. Save writes the
 * entry through the proxy's SavePurchaseType and stores the returned id on the first write, so
 * later calls update the same record.
 */
using System;
using GALBERIX.DorroDex.Entities.Mapping;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using System.Runtime.Serialization;
using GALBERIX.ValidationErrors;

namespace GALBERIX.DorroDex.Entities.Documents.Purchase
{
    /// <summary>
    /// Вид закупки
    /// </summary>
    [DataContract]
    [Cacheable(10000)]
    [TableMap("[gtbenefit].[Вид_закупки]")]
    public class PurchaseType : Directory<PurchaseType>
    {
        /// <summary>
        /// The id column is required and is the identifier; the field stays null until the first
        /// Save.
        /// </summary>
        [FieldMap("id", true, true)]
        [DataMember]
        private int? _id;

        public override object Identifier
        {
            get { return _id; }
        }

        /// <summary>
        /// Идентификатор в базе
        /// </summary>
        public int? Id
        {
            get { return _id; }
        }

        /// <summary>
        /// Наименование
        /// </summary>
        [DataMember]
        [FieldMap("Наименование")]
        private string _name;

        /// <summary>
        /// Наименование
        /// </summary>   
        public string Name
        {
            get { return _name; }
            set
            {
                // Comparing before assigning keeps Saved set when a caller writes back the same
                // value; the other setters follow the same pattern.
                if (_name != value)
                {
                    _name = value;
                    Saved = false;
                }
            }
        }

        /// <summary>
        /// Минимальная цена
        /// </summary>
        [DataMember]
        [FieldMap("MinPrice")]
        private decimal _minPrice;

        /// <summary>
        /// Минимальная цена
        /// </summary>
        public decimal MinPrice
        {
            get { return _minPrice; }
            set
            {
                if (_minPrice != value)
                {
                    _minPrice = value;
                    Saved = false;
                }
            }
        }

        /// <summary>
        /// Максимальная цена
        /// </summary>
        [DataMember]
        [FieldMap("MaxPrice")]
        private decimal _maxPrice;

        /// <summary>
        /// Максимальная цена
        /// </summary>
        public decimal MaxPrice
        {
            get { return _maxPrice; }
            set
            {
                if (_maxPrice != value)
                {
                    _maxPrice = value;
                    Saved = false;
                }
            }
        }

        /// <summary>
        /// Признак скрытия
        /// </summary>
        [DataMember]
        [FieldMap("deleted")]
        private bool _deleted;

        /// <summary>
        /// Признак скрытия
        /// </summary>
        public bool Deleted
        {
            get { return _deleted; }
            set
            {
                if (_deleted != value)
                {
                    _deleted = value;
                    Saved = false;
                }
            }
        }

        /// <summary>
        /// Сохраняет данные
        /// </summary>
        public void Save()
        {
            // A null or empty name stops the save with BusinessLogicException before the proxy is
            // called, so Saved keeps its value.
            if (String.IsNullOrEmpty(_name))
            {
                throw new BusinessLogicException("Не задано наименование");
            }
            // Whether to insert or update depends on the id: a new entry gets its id from the
            // proxy, and for an existing one the return value is discarded.
            if (!_id.HasValue)
            {
                _id = DataProxy.SavePurchaseType(this, User.Instance.UserId);
            }
            else
            {
                DataProxy.SavePurchaseType(this, User.Instance.UserId);    
            }
            // This line is reached only if the proxy call did not throw.
            Saved = true;
        }

    }
}
