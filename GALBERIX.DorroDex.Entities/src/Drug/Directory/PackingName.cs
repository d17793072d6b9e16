/*
 * Holds a cached directory entry for a packing name with an id, a name and a deleted flag. Setters
 * mark the entry unsaved only when a value really changes. Save requires a name, stores the entry
 * through the data proxy and then marks it saved.
 */
using System;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Mapping;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.ValidationErrors;

namespace GALBERIX.DorroDex.Entities.Drug.Directory
{
    /// <summary>
    /// Класс наименование упаковки
    /// </summary>
    [DataContract]
    [CacheableDirectory(Int32.MaxValue)]
    [TableMap("gtbenefit.Наименование_упаковки")]
    public class PackingName : Directory<PackingName>
    {
        [DataMember]
        [FieldMap("id", true, true)]
        private int? _id;

        [DataMember]
        [FieldMap("Наименование")]
        private string _name;

        [DataMember]
        [FieldMap("deleted")]
        private bool _deleted;

        /// <summary>
        /// Ключ
        /// </summary>
        public override object Identifier
        {
            get { return _id; }
        }

        /// <summary>
        /// Ид
        /// </summary>
        public int? Id
        {
            set { _id = value; }
            get { return _id; }
        }

        /// <summary>
        /// Наименование тмц
        /// </summary>
        public string Name
        {
            set 
            {
                // Assigning the same value leaves Saved unchanged, so no pointless save is
                // signalled.
                if (_name != value)
                {
                    _name = value;
                    Saved = false;
                }
            }
            get { return _name; }
        }

        

        /// <summary>
        /// Конструктор
        /// </summary>
        public PackingName(IBenefitProxy proxy) 
            : base(proxy)
        {
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        public PackingName()
        {
        }

        /// <summary>
        /// Сохранение
        /// </summary>
        public void Save()
        {
            // Stops the save when the name is null or empty, before the proxy is called.
            if (string.IsNullOrEmpty(_name))
                throw new BusinessLogicException("Не задано наименование");

            // A new entry takes the id returned by the proxy; for an existing one the return value
            // is ignored.
            if (_id == null)
                _id = DataProxy.SavePackingName(this,
                 User.Instance.UserId);
            else
                DataProxy.SavePackingName(this,
                User.Instance.UserId);
                // Runs after either branch, not only the else branch, so any successful save marks
                // the entry saved.
                Saved = true;
        }

        

        public bool Deleted
        {
            set 
            {
                // As with Name, only a real change clears Saved.
                if (_deleted != value)
                {
                    _deleted = value;
                    Saved = false;
                }
            }

            get { return _deleted; }
        }
    }
}
