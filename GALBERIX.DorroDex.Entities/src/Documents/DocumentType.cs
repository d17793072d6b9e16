using System.Xml.Serialization;
using System.Runtime.Serialization; 

namespace GALBERIX.DorroDex.Entities.Documents
{
    /// <summary>
    /// Типы документов
    /// </summary>
    [DataContract]
    public enum DocumentType : short
    {
        /// <summary>
        /// Рецепт
        /// </summary>
        [EnumMember]
        Prescription = 1,
        /// <summary>
        /// Накладная центрального склада на поставку в центральный склад
        /// </summary>
        [EnumMember]
        InvoiceCW = 2,
        /// <summary>
        /// Накладная центрального склада на поставку в подразделение
        /// </summary>
        [EnumMember]
        InvoiceWC = 3,
        /// <summary>
        /// Накладная подразделения на внутреннее перемещение 
        /// между основными УФП подразделения
        /// </summary>
        [EnumMember]
        InvoiceWW = 4,
        /// <summary>
        /// Накладная подразделения на перемещение в аптеку
        /// </summary>
        [EnumMember]
        InvoiceWP = 5,
        /// <summary>
        /// Накладная аптеки на перемещение в подразделение
        /// </summary>
        [EnumMember]
        InvoicePW = 6,
        /// <summary>
        /// Накладная аптеки на внутреннее перемещение
        /// </summary>
        [EnumMember]
        InvoicePP = 7,
        /// <summary>
        /// Write-off document; its reason comes from WriteOffReason.
        /// </summary>
        [EnumMember]
        WriteOff = 8,
        [EnumMember]
        Inventory = 9,
        /// <summary>
        /// Values are serialized contract numbers, so new document types must take unused numbers,
        /// never reuse existing ones.
        /// </summary>
        [EnumMember]
        InvoiceSurplus = 10,
        [EnumMember]
        InputOldDrug = 11,
        /// <summary>
        /// Накладная в центральный склад от медицинской организации
        /// </summary>
        [EnumMember]
        InvoiceWHCU = 12,
        /// <summary>
        /// Списание медикаментов в аптеке
        /// </summary>
        [EnumMember]
        WriteOffInPharmacy = 13,
        /// <summary>
        /// Накладная медицинской организации в аптеку
        /// </summary>
        [EnumMember]
        InvoicePHcu = 14
    }
}
