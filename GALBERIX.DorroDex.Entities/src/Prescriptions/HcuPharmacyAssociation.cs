/*
 * Holds one cached link between a health-care unit id, which may be null, and a pharmacy id. Both
 * values are read-only and arrive only through the mapped, serialized fields.
 */
using System;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;
using System.Runtime.Serialization;

namespace GALBERIX.DorroDex.Entities.Prescriptions
{
    [DataContract, TableMap("[gtbenefit].[Привязка_ЛПУ_Аптека]"), Cacheable]
    public class HcuPharmacyAssociation : Directory<HcuPharmacyAssociation>
    {
        // Идентификатор ЛПУ
        [DataMember, FieldMap("HCU_ID")]
        private Nullable<Guid> _hcuId = null;
        // Идентификатор аптеки
        [DataMember, FieldMap("Pharmacy_ID")]
        private Guid _pharmacyId;

        /// <summary>
        /// Passes a null proxy to the Directory base.
        /// </summary>
        public HcuPharmacyAssociation() : base(null)
        {
        }

        /// <summary>
        /// Идентификатор ЛПУ
        /// </summary>
        public Nullable<Guid> HcuId
        {
            get
            {
                return _hcuId;
            }
        }
        /// <summary>
        /// Идентификатор аптеки
        /// </summary>
        public Guid PharmacyId
        {
            get
            {
                return _pharmacyId;
            }
        }

        public override object Identifier
        {
            get
            {
                // Always null: the row has no key of its own, and only the pair of ids describes
                // it.
                return null;
            }
        }
    }
}
