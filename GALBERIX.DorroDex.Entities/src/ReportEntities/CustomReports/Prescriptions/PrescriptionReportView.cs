/*
 * Maps one row of the gtbenefit.RP_Prescriptions report source onto public fields, one per column,
 * without wrapping properties. Each field's column comes from its FieldMap string, and Identifier
 * exposes the Id field as the row key. Fields declared nullable can hold null. The non-nullable
 * Guid, DateTime, int and bool fields hold their type's default when left unset.
 */
using System;
using GALBERIX.DorroDex.Entities.Directories;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Prescriptions;

namespace GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.Prescriptions
{
    [TableMap("gtbenefit.RP_Prescriptions")]
    public class PrescriptionReportView : Directory<PrescriptionReportView>
    {                
        /// <summary>
        /// Because Id is a public field, any caller can reassign it, and Identifier then returns
        /// the new value.
        /// </summary>
        [FieldMap("id")]
        public Guid Id;

        [FieldMap("Hcu_ID")]
        public Guid Hcu_ID;

        [FieldMap("Pharmacy_ID")]
        public Guid? Pharmacy_ID;

        [FieldMap("WriteOutDoctor_ID")]
        public Guid WriteOutDoctor_ID;

        [FieldMap("Patient_ID")]
        public Guid Patient_ID;
        
        [FieldMap("PatientFio")]
        public string PatientFio;

        [FieldMap("Snils")]
        public string Snils;

        [FieldMap("InsurancePolicy_ID")]
        public Guid? InsurancePolicy_ID;

        [FieldMap("InsurancePolicyNumber")]
        public string InsurancePolicyNumber;

        [FieldMap("BenefitCategory_ID")]
        public Guid BenefitCategory_ID;

        [FieldMap("Disease_ID")]
        public Guid Disease_ID;

        /// <summary>
        /// The field and column names differ here, and also for TRN_ID, MNN_ID, SevenNosology and
        /// IsEssential. The column used is the one named in the attribute.
        /// </summary>
        [FieldMap("DateOfBirth")]
        public DateTime? BirthDate;

        [FieldMap("PrescriptionNumber")]
        public string PrescriptionNumber;

        [FieldMap("PrescriptionSeries")]
        public string PrescriptionSeries;

        [FieldMap("ReleaseDate")]
        public DateTime? ReleaseDate;
        
        [FieldMap("WriteOutDate")]
        public DateTime WriteOutDate;
                
        [FieldMap("State_Id")]
        public int State_Id;

        [FieldMap("State")]
        public string State;

        [FieldMap("Budget")]
        public Budget Budget;

        [FieldMap("Семь_нозологий")]
        public bool SevenNosology;

        /// <summary>
        /// Both release totals are nullable decimals. Nothing here computes one from the other or
        /// replaces null with zero.
        /// </summary>
        [FieldMap("ReleaseDrugCount")]
        public decimal? ReleaseDrugCount;

        [FieldMap("ReleasePriceSum")]
        public decimal? ReleasePriceSum;
                
        [FieldMap("DrugName")]
        public string DrugName;

        [FieldMap("Contractor_ID")]
        public Guid Contractor_ID;

        [FieldMap("DrugProducer_ID")]
        public Guid DrugProducer_ID;

        [FieldMap("ТРН_ID")]
        public int? TRN_ID;

        [FieldMap("МНН_ID")]
        public int? MNN_ID;

        [FieldMap("DrugGroup_ID")]
        public int? DrugGroup_ID;

        [FieldMap("NoGoods")]
        public bool NoGoods;

        [FieldMap("isEssential")]
        public bool IsEssential;

        [FieldMap("FederalBenefitsCount")]
        public int FederalBenefitsCount;

        [FieldMap("RegionalBenefitsCount")]
        public int RegionalBenefitsCount;

        [FieldMap("ExpirationDate_ID")]
        public Guid ExpirationDate_ID;
                
        [FieldMap("Course_ID")]
        public int? Course_ID;

        [FieldMap("Course")]
        public string Course;

        [FieldMap("AddressHelp")]
        public bool AddressHelp;
                         
        /// <summary>
        /// Passes the given proxy to the base class, while the parameterless constructor passes
        /// null instead.
        /// </summary>
        public PrescriptionReportView(IBenefitProxy proxy) : base(proxy)
        { }

        public PrescriptionReportView() : base(null)
        {
            
        }

        public override object Identifier
        {
            get
            {
                return Id;
            }
        }
    }
}
