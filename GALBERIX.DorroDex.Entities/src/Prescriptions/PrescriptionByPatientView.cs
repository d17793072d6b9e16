/*
 * Represents one prescription written out to a patient as a read-only row. The row holds series,
 * number, date, budget, policy number, doctor, HCU, benefit category, diagnosis, state, and the
 * prescribed drug and quantity. Ids marked with Association point to Organization, DrugDirectory
 * and DrugName, and the public underscore fields tagged JoinWith hold names paired with those ids.
 * Those fields and _patientId have no DataMember, so DataContract serialization leaves them out.
 * StateText finds the state's text in a shared constant list, WriteOutDrugName chooses between two
 * drug names, and Identifier always returns null.
 */
using System;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.ConstRefs;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.Mapping;
using GALBERIX.DorroDex.Entities.Organizations;

namespace GALBERIX.DorroDex.Entities.Prescriptions
{
    /// <summary>
    /// Класс для представления выписанного рецепта по пациенту
    ///  </summary>
    [TableMap("[gtbenefit].[VW_PrescriptionByPatient]")]
    [DataContract]
    public class PrescriptionByPatientView : Directory<PrescriptionByPatientView>
    {
        [DataMember, FieldMap("PrescriptionSeries")]
        private String _prescriptionSeries;
        [DataMember, FieldMap("PrescriptionNumber")]
        private String _prescriptionNumber;
        [DataMember, FieldMap("WriteOutDate")]
        private DateTime _writeOutDate;
        /// <summary>
        /// The field is mapped but has no DataMember and no public getter, so it stays out of
        /// serialized copies.
        /// </summary>
        [FieldMap("Patient_ID")]
        private Guid _patientId;
        [DataMember, FieldMap("Budget")]
        private Budget _financeSource;
        [DataMember, FieldMap("InsurancePolicyNumber")]
        private string _insurancePolicy;
        [DataMember, FieldMap("WriteOutFio")]
        private string _writeOutDoctor;
        [DataMember, FieldMap("Hcu_ID")]
        private Guid _hcuId;
        /// <summary>
        /// JoinWith pairs this field with HcuId and the organization's FullName; the HcuName getter
        /// returns it as is.
        /// </summary>
        [JoinWith("HcuId", "FullName")]
        public string _hcuName;
        [DataMember, FieldMap("BenefitCategoryCode")]
        private string _benefitCategoryCode;
        [DataMember, FieldMap("DiseaseCode")]
        private string _diseaseCode;
        [DataMember, FieldMap("DiseaseName")]
        private string _diseaseName;
        [DataMember, FieldMap("State")]
        private PrescriptionState _state;
        /// <summary>
        /// Both drug ids are nullable, so either one may be absent on a row.
        /// </summary>
        [DataMember, FieldMap("WriteOutDrug_ID")]
        private int? _writeOutDrugId;
        [DataMember, FieldMap("WriteOutDrugName_ID")]
        private int? _writeOutDrugNameId;
        /// <summary>
        /// These three joined names are the Name of the drug directory entry, and the Name and
        /// LatinName of the drug name entry. WriteOutDrugName chooses between the first two.
        /// </summary>
        [JoinWith("WriteOutDrugId", "Name")]
        public String _writeOutDrug_RusName;
        [JoinWith("WriteOutDrugNameId", "Name")]
        public String _writeOutDrugName_RusName;
        [JoinWith("WriteOutDrugNameId", "LatinName")]
        public String _writeOutDrugName_LatinName;
        [DataMember, FieldMap("WriteOutDrugCount")]
        private decimal _writeOutDrugCount;

        public override object Identifier
        {
            get { return null; }
        }

        [Field("Серия рецепта")]
        public string PrescriptionSeries
        {
            get { return _prescriptionSeries; }
        }

        [Field("Номер рецепта")]
        public string PrescriptionNumber
        {
            get { return _prescriptionNumber; }
        }

        [Field("Дата выписки")]
        public DateTime WriteOutDate
        {
            get { return _writeOutDate; }
        }

        public string FinanceSource
        {
            // Gives the budget as text through ToString; no other property here exposes the raw
            // value.
            get { return _financeSource.ToString(); }
        }

        [Field("№ страхового полиса")]
        public string InsurancePolicy
        {
            get { return _insurancePolicy; }
        }

        [Field("Выписал врач")]
        public string WriteOutDoctor
        {
            get { return _writeOutDoctor; }
        }

        [Association(typeof(Organization), "Id")]
        public Guid HcuId
        {
            get { return _hcuId; }
        }

        [Field("ЛПУ")]
        public string HcuName
        {
            get { return _hcuName; }
        }

        [Field("Льготная категория")]
        public string BenefitCategoryCode
        {
            get { return _benefitCategoryCode; }
        }

        [Field("Код диагноза")]
        public string DiseaseCode
        {
            get { return _diseaseCode; }
        }

        [Field("Диагноз")]
        public string DiseaseName
        {
            get { return _diseaseName; }
        }

        public PrescriptionState State
        {
            get { return _state; }
        }

        [Field("Статус")]
        public string StateText
        {
            get
            {
                // Scans the shared state text list on every call and returns the Value of the
                // first entry whose byte Id equals the state cast to byte. For a state that casts
                // to 3, the first entry with Id 3 wins.
                foreach (ByteRef stateText in ConstDirectory.Inst.PrescriptionStateText)
                {
                    if (stateText.Id == (byte)_state)
                        return stateText.Value;
                }

                // When no entry matches, the result is an empty string, never null.
                return "";
            }
        }

        [Association(typeof(DrugDirectory), "Id")]
        public int? WriteOutDrugId
        {
            get { return _writeOutDrugId; }
        }

        [Association(typeof(DrugName), "Id")]
        public int? WriteOutDrugNameId
        {
            get { return _writeOutDrugNameId; }
        }

        public string WriteOutDrug_RusName
        {
            get { return _writeOutDrug_RusName; }
        }

        public string WriteOutDrugName_RusName
        {
            get { return _writeOutDrugName_RusName; }
        }

        public string WriteOutDrugName_LatinName
        {
            get { return _writeOutDrugName_LatinName; }
        }

        [Field("Выписанное ЛС")]
        public string WriteOutDrugName
        {
            get
            {
                // Prefers the directory entry name and falls back to the drug name entry when it
                // is null or empty. For example, null and "X" give "X", while "Y" and "X" give
                // "Y". The fallback value may itself be null.
                if (String.IsNullOrEmpty(_writeOutDrug_RusName))
                    return _writeOutDrugName_RusName;
                
                return _writeOutDrug_RusName;
            }
        }

        [Field("Выписанное кол-во")]
        public decimal WriteOutDrugCount
        {
            get { return _writeOutDrugCount; }
        }

        public PrescriptionByPatientView(IBenefitProxy proxy)
            : base(proxy)
        {
        }

        public PrescriptionByPatientView()
            :base(null)
        {
            
        }
    }
}
