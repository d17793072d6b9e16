using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace GALBERIX.DorroDex.Entities.Drug
{
    /// <summary>
    /// Типы состояний медикаментов в инвойсах
    /// </summary>
    [DataContract]
    public enum InvoicePositionState : byte
    {
        /// <summary>
        /// Создано
        /// </summary>
        [EnumMember]
        Created = 0,
        /// <summary>
        /// В аналитической лаборатории
        /// </summary>
        [EnumMember]
        Analysing = 1,
        /// <summary>
        /// Сертифицировано
        /// </summary>
        [EnumMember]
        Certified = 2,
        /// <summary>
        /// Действующее
        /// </summary>
        [EnumMember]
        Active = 3,
        /// <summary>
        /// Выбыла
        /// </summary>
        [EnumMember]
        Disposed = 4
    }
}
