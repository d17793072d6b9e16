/*
 * Byte-backed data-contract enum of grouping keys for custom reports, numbered 0 to 42 without
 * gaps; None, at zero, is also the type's default value. Several names reappear in
 * CustomReportFilters with other numbers, for example PurchaseYear is 22 here but 9 there, so a
 * value cannot be cast from one enum to the other and keep its meaning.
 */
using System.Runtime.Serialization;

namespace GALBERIX.DorroDex.Entities.ReportEntities.CustomReports
{
    [DataContract]
    public enum CustomReportGrouping : byte
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        Drug = 1,
        [EnumMember]
        Contractor = 2,
        [EnumMember]
        DrugSeries = 3,
        [EnumMember]
        Producer = 4,
        [EnumMember]
        Certificate = 5,
        [EnumMember]
        Auction = 6,
        [EnumMember]
        ExpDate = 7,
        [EnumMember]
        Price = 8,
        [EnumMember]
        DrugMnn = 9,
        [EnumMember]
        DrugText = 10,
        [EnumMember]
        DocumentDate = 11,
        [EnumMember]
        DocumentText = 12,
        [EnumMember]
        DrugGroup = 13,
        [EnumMember]
        WarehouseDivision = 14,
        [EnumMember]
        Organization = 15,
        [EnumMember]
        DrugTrn = 16,
        [EnumMember]
        DestinationOrganization = 17,
        [EnumMember]
        SourceOrganization = 18,
        [EnumMember]
        InputDocNum = 19,
        [EnumMember]
        DocumentType = 20,
        [EnumMember]
        DrugCode = 21,
        [EnumMember]
        PurchaseYear = 22,
        [EnumMember]
        PurchasePeriod = 23,
        [EnumMember]
        Doctor = 24,
        [EnumMember]
        Patient = 25,
        [EnumMember]
        Snils = 26,
        [EnumMember]
        BirthDate = 27,
        /// <summary>
        /// HCU is written in upper case here, while the filters enum uses HcuList.
        /// </summary>
        [EnumMember]
        HCU = 28,
        /// <summary>
        /// Pharmasy is the exact name serialization writes, so renaming it changes the serialized
        /// value.
        /// </summary>
        [EnumMember]
        Pharmasy = 29,
        [EnumMember]
        InsurancePolicy = 30,
        [EnumMember]
        BenefitCategory = 31,
        [EnumMember]
        BenefitCategoryCode = 32,
        [EnumMember]
        DiseaseName = 33,
        [EnumMember]
        DiseaseCode = 34,
        [EnumMember]
        WriteOutDate = 35,
        [EnumMember]
        ReleaseDate = 36,
        [EnumMember]
        State = 37,
        [EnumMember]
        EmployeeNo = 38,
        [EnumMember]
        Prescription = 39,
        [EnumMember]
        ExpirationDate = 40,
        [EnumMember]
        Course = 41,
        /// <summary>
        /// AddressHelp ends the list at 42; a new member taking 43 keeps the numbering gapless.
        /// </summary>
        [EnumMember]
        AddressHelp = 42
    }
}
