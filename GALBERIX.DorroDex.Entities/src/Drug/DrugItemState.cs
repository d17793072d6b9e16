/*
 * Byte-backed data-contract enum of drug item states with explicitly numbered members.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace GALBERIX.DorroDex.Entities.Drug
{
    /// <summary>
    /// Типы состояний медикаментов
    /// </summary>
    [DataContract]
    public enum DrugItemState : byte
    {
        [EnumMember]
        Created = 0,
        /// <summary>
        /// Numbering skips 1, 5 and 6, so a new member must not reuse an existing number.
        /// </summary>
        [EnumMember]
        Released = 2,
        [EnumMember]
        Returned = 3,
        [EnumMember]
        WrittenOff = 4,
        [EnumMember]
        Moving = 7,
        [EnumMember]
        MustWritteOff = 8
    }
}
