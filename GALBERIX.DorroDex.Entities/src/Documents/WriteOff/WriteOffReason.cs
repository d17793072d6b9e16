using System.Xml.Serialization;
using System.Runtime.Serialization; 

namespace GALBERIX.DorroDex.Entities.Documents.WriteOff
{
    /// <summary>
    /// Write-off reason stored as a byte; Analysis is zero, so an unset field reads as Analysis.
    /// </summary>
    [DataContract]
    public enum WriteOffReason : byte
    {
        [EnumMember]
        Analysis = 0,
        /// <summary>
        /// Бой.
        /// </summary>
        [EnumMember]
        Breakage = 1,
        /// <summary>
        /// Порча.
        /// </summary>
        [EnumMember]
        Defect = 2,
        /// <summary>
        /// Недостача при инвентаризации.
        /// </summary>
        [EnumMember]
        InvoiceDeficit = 3,
        /// <summary>
        /// Другое. 
        /// </summary>
        [EnumMember]
        Other = 4
    }
}
