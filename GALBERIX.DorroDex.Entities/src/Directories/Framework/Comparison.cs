/*
 * Lists comparison kinds as a short-backed data-contract enum; each member carries EnumMember, so
 * data-contract serialization writes it by name rather than by number.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace GALBERIX.DorroDex.Entities.Directories.Framework
{
    [DataContract]
    public enum Comparison : short
    {
        [EnumMember]
        Equal = 0,
        [EnumMember]
        Greater = 1,
        [EnumMember]
        GreaterOrEqual = 2,
        [EnumMember]
        Less = 3,
        [EnumMember]
        LessOrEqual = 4,
        [EnumMember]
        NotEqual = 5,
        [EnumMember]
        In = 6
    }
}
