/*
 * Byte-backed data-contract enum of logical operation kinds, And, Or and Not, numbered 0 to 2.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace GALBERIX.DorroDex.Entities.Directories.Framework
{
    [DataContract]
    public enum LogicalOperationType : byte
    {
        [EnumMember]
        And = 0,
        [EnumMember]
        Or = 1,
        [EnumMember]
        Not = 2
    }
}
