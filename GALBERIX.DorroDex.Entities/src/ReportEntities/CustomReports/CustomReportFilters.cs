/*
 * Byte-backed data-contract enum naming custom report filters, numbered 0 to 32 with no gaps.
 * Dates come in start and end pairs (StartDate/EndDate, WriteOutStartDate/WriteOutEndDate,
 * ReleaseStartDate/ReleaseEndDate), while most other members name lists or single values. Being
 * byte-backed, the type can hold values only from 0 to 255.
 */
using System.Runtime.Serialization;

namespace GALBERIX.DorroDex.Entities.ReportEntities.CustomReports
{
    [DataContract]
    public enum CustomReportFilters : byte
    {
        [EnumMember]
        StartDate = 0,
        [EnumMember]
        EndDate = 1,
        [EnumMember]
        OrganizationList = 2,
        [EnumMember]
        WarehouseDivisionList = 3,
        [EnumMember]
        ContractorList = 4,
        /// <summary>
        /// This Budget is a filter name, separate from the Budget enum in the Prescriptions
        /// namespace.
        /// </summary>
        [EnumMember]
        Budget = 5,
        [EnumMember]
        MnnList = 6,
        [EnumMember]
        TrnList = 7,
        [EnumMember]
        DrugGroupList = 8,
        [EnumMember]
        PurchaseYear = 9,
        [EnumMember]
        PurchasePeriod = 10,
        [EnumMember]
        ProducerList = 11,
        [EnumMember]
        DocumentTypeList = 12,
        [EnumMember]
        PharmacologicalGroup = 13,
        [EnumMember]
        HcuList = 14, 
        [EnumMember]
        PharmacyList = 15,
        [EnumMember]
        DoctorList = 16,
        [EnumMember]
        Patient = 17,
        [EnumMember]
        BenefitCategoryList = 18,
        [EnumMember]
        State = 19,
        [EnumMember]
        WriteOutStartDate = 20,
        [EnumMember]
        WriteOutEndDate = 21,
        [EnumMember]
        ReleaseStartDate = 22,
        [EnumMember]
        ReleaseEndDate = 23,
        /// <summary>
        /// SevenNosology shares its name with a PrescriptionType member, but the enums are separate
        /// and the numbers differ, 24 here versus 2 there.
        /// </summary>
        [EnumMember]
        SevenNosology = 24,
        [EnumMember]
        DiseaseList = 25,
        [EnumMember]
        NoGoods = 26,
        [EnumMember]
        EssentialDrug = 27,
        [EnumMember]
        FederalBenefitsWithRegPrescriptions = 28,
        [EnumMember]
        RegionalBenefitsWithFedPrescriptions = 29,
        [EnumMember]
        ExpirationDate = 30,
        [EnumMember]
        Course = 31,
        [EnumMember]
        AddressHelp = 32
    }
}
