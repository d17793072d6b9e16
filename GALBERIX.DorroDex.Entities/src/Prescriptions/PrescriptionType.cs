/*
 * Int-backed data-contract enum, since no base type is given; values run 0 to 2.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace GALBERIX.DorroDex.Entities.Prescriptions
{
    [DataContract]
    public enum PrescriptionType
    {
        [EnumMember]
        Regional = 0,
        [EnumMember]
        Federal = 1,
        [EnumMember]
        SevenNosology = 2
    }
}
