/*
 * Maps an address row made of country, postal index, region, district, city, settlement, street,
 * house, building and flat, plus an address type and an optional owning organization. Each
 * settable property writes its field and clears the inherited Saved flag, so any assignment marks
 * the address as changed. Id and Country have no setters in this class.
 */
using GALBERIX.DorroDex.Entities.Directories;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;
using System;
using System.Runtime.Serialization;

namespace GALBERIX.DorroDex.Entities.Organizations
{
    [TableMap("[dbo].[Адреса]")]
    [DataContract]
    public class Address : Directory<Address>
    {
        #region Fileds

        /// <summary>
        /// Nullable, so a new address reports a null Identifier until one is loaded.
        /// </summary>
        [FieldMap("id")]
        [DataMember]
        private Guid? _id;

        [FieldMap("Страна")]
        [DataMember]
        private Guid _country = new Guid("d2660019-4da4-4fe0-9e27-653b0d856e60");

        [FieldMap("Индекс")]
        [DataMember]
        private string _index;

        [FieldMap("Область")]
        [DataMember]
        private string _region;

        [FieldMap("Район")]
        [DataMember]
        private string _district;

        [FieldMap("Город")]
        [DataMember]
        private string _city;

        [FieldMap("Населенный пункт")]
        [DataMember]
        private string _populationAggregate;

        [FieldMap("Улица")]
        [DataMember]
        private string _street;

        [FieldMap("Дом")]
        [DataMember]
        private string _house;

        [FieldMap("Корпус")]
        [DataMember]
        private string _building;

        [FieldMap("Квартира")]
        [DataMember]
        private string _flat;

        /// <summary>
        /// A non-nullable Guid that defaults to Guid.Empty, whereas the organization link below may
        /// be null.
        /// </summary>
        [FieldMap("Тип адреса ID")]
        [DataMember]
        private Guid _addressType;

        [FieldMap("Организация")]
        [DataMember]
        private Guid? _organizationId;

        #endregion

        public override object Identifier
        {
            get { return _id; }
        }

        /// <summary>
        /// Passes a null proxy to the base class; the other constructor supplies one.
        /// </summary>
        public Address()
            : base(null)
        {
        }

        public Address(IBenefitProxy proxy) : base(proxy){}

        public Guid? Id
        {
            get { return _id; }
        }

        [Field("Индекс")]
        public string Index
        {
            set
            {
                _index = value;
                // Every setter below follows this pattern and clears the flag unconditionally,
                // even when the new value equals the old one.
                Saved = false;
            }

            get { return _index; }
        }

        [Field("Область")]
        public string Region
        {
            set
            {
                _region = value;
                Saved = false;
            }

            get { return _region; }
        }

        [Field("Район")]
        public string District
        {
            set
            {
                _district = value;
                Saved = false;
            }

            get { return _district; }
        }

        [Field("Город")]
        public string City
        {
            set
            {
                _city = value;
                Saved = false;
            }

            get { return _city; }
        }

        [Field("Населенный пункт")]
        public string PopulationAggregate
        {
            set
            {
                _populationAggregate = value;
                Saved = false;
            }

            get { return _populationAggregate; }
        }

        [Field("Улица")]
        public string Street
        {
            set
            {
                _street = value;
                Saved = false;
            }

            get { return _street; }
        }

        [Field("Дом")]
        public string House
        {
            set
            {
                _house = value;
                Saved = false;
            }

            get { return _house; }
        }

        [Field("Корпус")]
        public string Building
        {
            set
            {
                _building = value;
                Saved = false;
            }

            get { return _building; }
        }

        [Field("Квартира")]
        public string Flat
        {
            set
            {
                _flat = value;
                Saved = false;
            }

            get { return _flat; }
        }

        [Field("Тип адреса ID")]
        public Guid AddressType
        {
            set
            {
                _addressType = value;
                Saved = false;
            }

            get { return _addressType; }
        }

        [Field("Организация")]
        public Guid? OrganizationId
        {
            set
            {
                _organizationId = value;
                Saved = false;
            }

            get { return _organizationId; }
        }

        /// <summary>
        /// Read-only: the value comes from the field initializer or from loaded data.
        /// </summary>
        [Field("Страна")]
        public Guid Country
        {
            get { return _country; }
        }
    }
}
