using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace GALBERIX.DorroDex.Entities.Prescriptions
{
    /// <summary>
    /// Тип бюджета
    /// </summary>
    [DataContract]
    public enum Budget : byte
    {
        /// <summary>
        /// Не задано
        /// </summary>
        [EnumMember]
        NotSet = 0,
        /// <summary>
        /// Областной бюджет
        /// </summary>
        [EnumMember]
        Regional = 1,
        /// <summary>
        /// Федеральный бюджет
        /// </summary>
        [EnumMember]
        Federal = 2,
        /// <summary>
        /// Оба бюджета
        /// </summary>
        [EnumMember]
        All = 3
    }
}
