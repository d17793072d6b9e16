/*
 * Read-only row from a report view of prescriptions: series and number, patient data, disease,
 * state, benefit category, the written-out and released drugs, the price sum and dates. Most
 * fields map straight to view columns. The two public JoinWith fields name the WriteOutDrugId and
 * WriteOutDrugNameId properties, whose Association attributes point at DrugDirectory and DrugName,
 * together with a Name column. StateText turns the state into text through a shared constant
 * directory. GetExtendEntity loads the full Prescription by this row's id.
 */
using System;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.Mapping;
using GALBERIX.ValidationErrors;

namespace GALBERIX.DorroDex.Entities.Prescriptions
{
    /// <summary>
    /// таблица льготников из формы 39-У
    /// </summary>
    [TableMap( "[gtbenefit].[VW_Report039PU]" )]
    [DataContract]
    public class Prescription039View : Directory<PrescriptionView>, IEntityView
    {
        /// <summary>
        /// Nullable; GetExtendEntity throws while it is null.
        /// </summary>
        [DataMember, FieldMap("id")]
        private Guid? _id;
        [DataMember, FieldMap("PrescriptionSeries")]
        private string _prescriptionSeries;
        [DataMember, FieldMap("PrescriptionNumber")]
        private string _prescriptionNumber;
        [DataMember, FieldMap("PatientFIO")]
        private string _personFio;        
        [DataMember, FieldMap("DateOfBirth")]
        private DateTime _personDateOfBirth;
        [DataMember, FieldMap("Snils")]
        private string _personSnils;
        [DataMember, FieldMap("InsurancePolicyNumber")]
        private string _insurancePolicy;
        [DataMember, FieldMap("DiseaseName")]
        private string _diseaseName;
        [DataMember, FieldMap("DiseaseCode")]
        private string _diseaseCode;
        [DataMember, FieldMap("State")]
        private PrescriptionState _state;
        [DataMember, FieldMap("BenefitCategoryCode")]
        private string _benefitCategoryCode;
        [DataMember, FieldMap("WriteOutDrugDosage")]
        private string _writeOutDrugDosage;
        [DataMember, FieldMap("WriteOutDrug_ID")]
        private int? _writeOutDrugId;
        [DataMember, FieldMap("WriteOutDrugName_ID")]
        private int? _writeOutDrugNameId;
        //Получение через ассоциацию через интерфейс
        [JoinWith("WriteOutDrugId", "Name")]
        public string _writeOutDrug_RusName;
        /// <summary>
        /// Refers to the WriteOutDrugNameId property by name. Like the field above it, it has no
        /// DataMember or FieldMap, so it is not filled from a view column.
        /// </summary>
        [JoinWith("WriteOutDrugNameId", "Name")]
        public string _writeOutDrugName_RusName;
        [DataMember, FieldMap("ReleaseDrugName")]
        private string _releaseDrugName;
        [DataMember, FieldMap("ReleaseDrugDosage")]
        private string _releaseDrugDosage;
        [DataMember, FieldMap("ReleasePriceSum")]
        private decimal _releasePriceSum;
        [DataMember, FieldMap("SetupDate")]
        private DateTime _setupDate;
        [DataMember, FieldMap("CancelDate")]
        private DateTime _cancelDate;
        [DataMember, FieldMap("CancelReason")]
        private string _cancelReason;
        
        /// <summary>
        /// Уникальный идентификатор
        /// </summary>
        public override object Identifier
        {
            get
            {
                return _id;
            }
        }        
        /// <summary>
        /// Уникальный идентификатор
        /// </summary>
        public Guid? Id
        {
            get
            {
                return _id;
            }
        }
        public string PrescriptionSeries
		{
			get{ return _prescriptionSeries; }
		}
        public string PrescriptionNumber
		{
			get{ return _prescriptionNumber; }
		}
        public string PersonFio
		{
			get{ return _personFio; }
		}        
        public DateTime PersonDateOfBirth
		{
			get{ return _personDateOfBirth; }
		}
        public string PersonSnils
		{
			get{ return _personSnils; }
		}
        public string InsurancePolicy
		{
			get{ return _insurancePolicy; }
		}
        public string DiseaseName
		{
			get{ return _diseaseName; }
		}
        public string DiseaseCode
		{
			get{ return _diseaseCode; }
		}
        public PrescriptionState State
		{
			get{ return _state; }
		}
		[Field("Статус")]
        public string StateText
        {
            get
            {
                // Linear search comparing each entry's Id with the state cast to byte; the first
                // match wins.
                foreach (var byteRef in Entities.ConstRefs.ConstDirectory.Inst.PrescriptionStateText)
                {
                    if (byteRef.Id == (byte)_state)
                        return byteRef.Value;
                }
                // A state with no matching entry gives an empty string rather than null.
                return "";
            }
        }
        public string BenefitCategoryCode
		{
			get{ return _benefitCategoryCode; }
		}
        public string WriteOutDrugDosage
		{
			get{ return _writeOutDrugDosage; }
		}
        /// <summary>
        /// The JoinWith field _writeOutDrug_RusName refers to this property by its name, so
        /// renaming it breaks that link.
        /// </summary>
        [Association(typeof (DrugDirectory), "Id")]
		public int? WriteOutDrugId
		{
			get{ return _writeOutDrugId; }
		}
		[Association( typeof( DrugName ), "Id" )]
		public int? WriteOutDrugNameId
		{
			get{ return _writeOutDrugNameId; }
		}
		public string WriteOutDrug_RusName
		{
		    get { return _writeOutDrug_RusName; }
		}
		public string WriteOutDrugName_RusName
		{
		    get { return _writeOutDrugName_RusName; }
		}
		public string WriteOutDrugName
		{
		    get
		    {
		        // Prefers the name joined through WriteOutDrugId and falls back to the DrugName
		        // one when that name is null or empty; for example, null and "X" give "X".
		        return String.IsNullOrEmpty(_writeOutDrug_RusName) ? _writeOutDrugName_RusName : _writeOutDrug_RusName;
		    }
		}
        public string ReleaseDrugName
		{
			get{ return _releaseDrugName; }
		}
        public string ReleaseDrugDosage
		{
			get{ return _releaseDrugDosage; }
		}
        public decimal ReleasePriceSum
		{
			get{ return _releasePriceSum; }
		}
        public DateTime SetupDate
		{
			get{ return _setupDate; }
		}
        public DateTime CancelDate
        {
            get { return _cancelDate; }
        }
        public string CancelReason
		{
			get{ return _cancelReason; }
		}
		
		
		
		public Prescription039View( IBenefitProxy proxy )
            : base( proxy )
		{
		}
		
		public Prescription039View()
            : base( null )
        {
        }


        public Entity GetExtendEntity()
        {
            // Passing a null inner exception selects the (string, Exception) overload, so the text
            // becomes the exception message and not a parameter name.
            if (_id == null)
                throw new ArgumentNullException( "Невозможно загрузить сущность Prescription, так как сущность PrescriptionView не содержит данных.", (Exception)null );
            return Prescription.Load( DataProxy, _id.Value );
        }


        /// <summary>
        /// Returns Prescription in every case, the same type that GetExtendEntity loads.
        /// </summary>
        public Type GetExtendEntityType()
        {
            return typeof (Prescription);
        }
	}
}
