using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace GALBERIX.DorroDex.Entities.Prescriptions
{
    /// <summary>
    /// Состояния рецепта
    /// </summary>
    [DataContract]
    public enum PrescriptionState : byte
    {
        /// <summary>
        /// Задан
        /// </summary>
        [EnumMember]
        Created = 0,
        /// <summary>
        /// Выписан
        /// </summary>
        [EnumMember]
        Written = 1,
        /// <summary>
        /// Отпущен
        /// </summary>
        [EnumMember]
        Released = 2,
        /// <summary>
        /// Отложен
        /// </summary>
        [EnumMember]
        Deferred = 3,
        /// <summary>
        /// Отменен
        /// </summary>
        [EnumMember]
        Canceled = 4,
        /// <summary>
        /// Просрочен
        /// </summary>
        [EnumMember]
        Expired = 5,
        /// <summary>
        /// Возвращен
        /// </summary>
        [EnumMember]
        Returned = 6
    }
}
