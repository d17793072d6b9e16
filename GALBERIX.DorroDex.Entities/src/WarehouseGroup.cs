/*
 * Byte-backed data-contract enum of warehouse groups numbered 1 to 3; no member has the value
 * zero.
 */
using System.Runtime.Serialization;

namespace GALBERIX.DorroDex.Entities
{
    [DataContract]
    public enum WarehouseGroup : byte
    {
        [EnumMember]
        RegionalGroup = 1,
        [EnumMember]
        FederalGroup = 2,
        [EnumMember]
        InvoiceWarehouseGroup = 3
    }
}
