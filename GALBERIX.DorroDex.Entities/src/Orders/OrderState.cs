using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace GALBERIX.DorroDex.Entities.Orders
{
    /// <summary>
    /// Состояния заказа
    /// </summary>
    [DataContract]
    public enum OrderState : byte
    {
        /// <summary>
        /// режим по умолчанию
        /// </summary>
        [EnumMember]
        Changed = 0,
        /// <summary>
        /// позиция подтверждена
        /// </summary>
        [EnumMember]
        Accepted = 1,
        /// <summary>
        /// позиция не подтверждена(снята)
        /// </summary>
        [EnumMember]
        Cancelled = 2
    }
}
