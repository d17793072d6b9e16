/*
 * Holds one pharmacological group record with a name, a number and a deleted flag, mapped to a
 * table and marked cacheable. Setters for Name, Number and Deleted clear the inherited Saved flag
 * only when the value really changes. Save requires a name, then passes the entity and the current
 * user's id to the data proxy. A null id marks a new record, and Save then stores the id the proxy
 * returns. Saved becomes true only after the proxy call completes.
 */
#region

using System;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;
using GALBERIX.ValidationErrors;

#endregion

namespace GALBERIX.DorroDex.Entities.Drug.Directory
{
    /// <summary>
    /// Фармакологическая группа по МНН ВЗН
    /// </summary>
    [TableMap("gtbenefit.PharmacologicalGroup_665")]
    [CacheableDirectory(3600)]
    [DataContract]
    public class PharmacologicalGroup665 : Directory<PharmacologicalGroup665>
    {
        #region Закрытые поля
        /// <summary>
        /// Nullable id. Null means the record has not been stored yet, and Save checks this with
        /// HasValue.
        /// </summary>
        [DataMember]
        [FieldMap("id", true, true)]
        private Int32? _id;

        [DataMember]
        [FieldMap("name")]
        private String _name;

        [DataMember]
        [FieldMap("number")]
        private Int32 _number;

        [DataMember]
        [FieldMap("deleted")]
        private Boolean _deleted;
        #endregion

        /// <summary>
        /// Save goes through DataProxy, which this constructor hands to the base class.
        /// </summary>
        public PharmacologicalGroup665(IBenefitProxy proxy)
            : base(proxy)
        { }

        public PharmacologicalGroup665() { }

        public override Object Identifier
        {
            // Boxing the nullable id gives null for a record that has never been saved.
            get { return this._id; }
        }

        public Int32? Id
        {
            get { return this._id; }
            // Unlike the other setters, this one does not clear Saved.
            set { this._id = value; }
        }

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

        public Int32 Number
        {
            get { return this._number; }
            // Like Name and Deleted, only a changed value marks the entity unsaved.
            set
            {
                if (this._number != value)
                {
                    this._number = value;
                    this.Saved = false;
                }
            }
        }

        public void Save()
        {
            // Only the name is validated here. Number and Deleted are saved as they stand.
            if (String.IsNullOrEmpty(this._name)) 
                throw new BusinessLogicException("Не задано наименование");

            // A new record takes the id the proxy returns. For an existing record the proxy is
            // called the same way, and its result is ignored.
            if (!this._id.HasValue) this._id = this.DataProxy.SavePharmacologicalGroup665(this, User.Instance.UserId);
            else this.DataProxy.SavePharmacologicalGroup665(this, User.Instance.UserId);

            // Reached only if the proxy call did not throw, so a failed save leaves Saved false.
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
                if (this._deleted != value)
                {
                    // Deleting is just this flag plus Saved = false. It takes effect only after
                    // Save.
                    this._deleted = value;
                    this.Saved = false;
                }
            }
        }
    }
}
