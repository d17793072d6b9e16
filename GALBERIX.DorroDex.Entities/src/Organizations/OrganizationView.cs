/*
 * Represents a read-only row of an organization view. Its columns are mapped to private fields,
 * the row is marked cacheable through the Cacheable attribute, and it is serialized through its
 * data contract. The properties only expose the loaded fields. The organization type name is
 * filled by a join on the type id. GetExtendEntity turns the row into the full Organization entity
 * by loading it with the same id.
 */
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;
using System;
using System.Runtime.Serialization;

namespace GALBERIX.DorroDex.Entities.Organizations
{
    [TableMap("[gtbenefit].[VW_Organization]")]
    [Cacheable(600), DataContract]
    public class OrganizationView : Directory<OrganizationView>, IEntityView
    {
        /// <summary>
        /// Organization key. Identifier and Id both return it, and GetExtendEntity uses it to load
        /// the full entity.
        /// </summary>
        [DataMember, FieldMap("id")]
        private Guid _id;
        [FieldMap("Code"), DataMember]
        private string _code;
        /// <summary>
        /// Наименование организации
        /// </summary>
        [FieldMap("FullName"), DataMember]
        private string _fullName;
        [DataMember, FieldMap("ОГРН")]
        private string _ogrn;
        [FieldMap("Телефон"), DataMember]
        private string _phone;
        /// <summary>
        /// Юр. адрес
        /// </summary>
        [FieldMap("LegalAddress"), DataMember]
        private string _legalAddress;
        /// <summary>
        /// Почтовый адрес
        /// </summary>
        [DataMember, FieldMap("PostalAddress")]
        private string _postalAddress;
        /// <summary>
        /// Вид организации
        /// </summary>
        [JoinWith("OrganizationTypeId", "Name")]
        public string _organizationType;
        /// <summary>
        /// Type key. It drives the join that fills _organizationType and backs the association
        /// declared on OrganizationTypeId.
        /// </summary>
        [DataMember, FieldMap("OrganizationType")]
        private Guid _organizationTypeId;

        /// <summary>
        /// Deletion flag read from the view and exposed through Deleted.
        /// </summary>
        [DataMember, FieldMap("Удалена")]
        private bool _deleted;

        public OrganizationView(IBenefitProxy proxy)
            : base(proxy)
        {
        }

        public OrganizationView()
            : base(null)
        {
        }

        #region IEntityView

        /// <summary>
        /// Looks up Organization by this row's id and requires exactly one match. Zero or several
        /// matches throw a plain Exception.
        /// </summary>
        public Entity GetExtendEntity()
        {
            var orgList = Directory<Organization>.Get(DataProxy, new Condition("_id", Comparison.Equal, _id));
            if (orgList.Count == 1)
                return orgList[0];
            throw new Exception("Не найдено или найдено более одной организации по уникальному идентификатору");
        }

        /// <summary>
        /// Reports Organization, the entity type that GetExtendEntity returns.
        /// </summary>
        public Type GetExtendEntityType()
        {
            return typeof(Organization);
        }

        #endregion

        /// <summary>
        /// Key used by the Directory base. It is the same Guid as Id, boxed as an object.
        /// </summary>
        public override object Identifier
        {
            get { return _id; }
        }

        public Guid Id
        {
            get { return _id; }
        }

        /// <summary>
        /// Код
        /// </summary>
        [Field("Код")]
        public string Code
        {
            get { return _code; }
        }

        /// <summary>
        /// Наименование
        /// </summary>
        [Field("Наименование")]
        public string FullName
        {
            get { return _fullName; }
        }

        [Field("ОГРН")]
        public string OGRN
        {
            get { return _ogrn; }
        }

        public string Phone
        {
            get { return _phone; }
        }

        /// <summary>
        /// Юр. адрес
        /// </summary>
        [Field("Юр. адрес")]
        public string LegalAddress
        {
            get { return _legalAddress; }
        }

        /// <summary>
        /// Почтовый адрес
        /// </summary>
        [Field("Почтовый адрес")]
        public string PostalAddress
        {
            get { return _postalAddress; }
        }

        /// <summary>
        /// Наименование вида организации
        /// </summary>
        [Field("Вид организации")]
        public string OrganizationType
        {
            // Filled from the join on _organizationTypeId, not from a column of this view.
            get { return _organizationType; }
        }

        [Association(typeof(OrganizationTypeName), "Id")]
        public Guid OrganizationTypeId
        {
            get { return _organizationTypeId; }
        }

        /// <summary>
        /// Признак удаленности
        /// </summary>
        [Field("Удалена")]
        public bool Deleted
        {
            get { return _deleted; }
        }
    }
}
