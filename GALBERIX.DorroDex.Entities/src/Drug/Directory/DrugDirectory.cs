/*
 * Holds one drug record from the gtbenefit.ЛС table as an editable directory entry, cached through
 * CacheableDirectory(600). Each mapped setter except Id and Deleted clears Saved, marking the
 * entry as changed. Save checks the Enterprise Library validator attributes on the properties and
 * stops with a BusinessLogicException on any failure; otherwise it hands the entry to
 * DataProxy.SaveDrug with the current user id. The first save stores the id the proxy returns,
 * later saves reuse it, and Saved becomes true only after the proxy call returns.
 */
using System;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace GALBERIX.DorroDex.Entities.Drug.Directory
{
    [DataContract]
    [TableMap("gtbenefit.ЛС")]
    [CacheableDirectory(600)]
    public class DrugDirectory : Directory<DrugDirectory>
    {
        /// <summary>
        /// Null until the first Save stores the id returned by SaveDrug; Save uses HasValue to tell
        /// a new drug from an existing one.
        /// </summary>
        [FieldMap("id", true, true)]
        [DataMember]
        private int? _id;
        
        [FieldMap("Наименование_ЛС_ID")]
        [DataMember]
        private int _nameId;

        [FieldMap("Группа_ЛС_ID")]
        [DataMember]
        private int _groupId;

        [FieldMap("Наименование")]
        [DataMember]
        private string _name;

        /// <summary>
        /// Starts as "0" so a new entry passes the 1 to 10 length check on Code before any code is
        /// set.
        /// </summary>
        [FieldMap("Код")]
        [DataMember]
        private string _code = "0";

        /// <summary>
        /// Starts at 1, the smallest value the range check on Packing accepts.
        /// </summary>
        [FieldMap("Фасовка")]
        [DataMember]
        private int _packing = 1;

        [FieldMap("Наименование_упаковки_ID")]
        [DataMember]
        private int? _packingNameId;
        
        [FieldMap("Количество_частей")]
        [DataMember]
        private int? _partCount;

        [FieldMap("Фармакологическая_группа_ID")]
        [DataMember]
        private int? _pharmacologicalGroupId;

        [FieldMap("Лекарственная_форма_ID")]
        [DataMember]
        private int? _dosageFormId;

        [FieldMap("Производитель_ID")]
        [DataMember]
        private Guid? _producerId;

        [FieldMap("Страна_ID")]
        [DataMember]
        private Guid? _countryId;

        /// <summary>
        /// Filled by the JoinWith mapping from CountryId to the country Name, not from a column of
        /// this table. It carries no DataMember, so data contract serialization leaves it out, and
        /// CountryName only reads it.
        /// </summary>
        [JoinWith("CountryId", "Name")]
        public string _countryName;

        [FieldMap("Дозировка")]
        [DataMember]
        private string _dosage;

        /// <summary>
        /// A new entry starts with type 1.
        /// </summary>
        [FieldMap("Список")]
        [DataMember]
        private byte _type = 1;

        [FieldMap("isEssential")]
        [DataMember]
        private bool _isEssential;

        [FieldMap("PurchaseGroupId")]
        [DataMember]
        private int _purchaseGroupId;

        [FieldMap("PharmGroup665Id")]
        [DataMember]
        private int? _pharmGroup665Id;

        [FieldMap("Удален")]
        [DataMember]
        private bool _deleted;

        public override object Identifier
        {
            get { return _id; }
        }

        public int? Id 
        {
            get { return _id; } 
            // Unlike most setters, this one leaves Saved alone.
            set { _id = value; } 
        } 
        
        public int NameId 
        { 
            get { return _nameId; } 
            set { _nameId = value; Saved = false; } 
        }
        
        public int GroupId 
        { 
            get { return _groupId; } 
            set { _groupId = value; Saved = false; } 
        }
        
        public DrugDirectory(IBenefitProxy proxy) : base(proxy)
        {
        }

        public DrugDirectory()
        {
        }

        /// <summary>
        /// Lengths are checked from 1 to 255, so an empty name fails validation in Save.
        /// </summary>
        [StringLengthValidator(1, 255, MessageTemplate = "Наименование не должно быть длиннее 255 символов")]
        public string Name 
        { 
            get { return _name; } 
            set { _name = value; Saved = false; } 
        }
        
        [StringLengthValidator(1, 10, MessageTemplate = "Код не должен быть длиннее 10 символов")]
        public string Code
        {
            get { return _code; }
            set { _code = value; Saved = false; }
        }

        /// <summary>
        /// Joins name and dosage as "name (dosage)": "Aspirin" with "500 mg" gives "Aspirin (500
        /// mg)". A null dosage gives "Aspirin ()", because string concatenation treats null as
        /// empty.
        /// </summary>
        public string NameWithDosage 
        {
            get { return _name + " " + "(" + _dosage + ")"; }
        }

        [StringLengthValidator(1, 50, MessageTemplate = "Дозировка не должна быть длиннее 50 символов")]
        public string Dosage
        {
            get { return _dosage; } 
            set { _dosage = value; Saved = false; } 
        }

        /// <summary>
        /// The lower bound 0 is exclusive and the upper bound is ignored, so any value from 1 up
        /// passes; 0 or a negative packing makes Save throw.
        /// </summary>
        [RangeValidator(0, RangeBoundaryType.Exclusive, 0, RangeBoundaryType.Ignore,
            MessageTemplate = "Фасовка должна быть больше 0")]
        public int Packing 
        { 
            get { return _packing; } 
            set { _packing = value; Saved = false; } 
        }

        /// <summary>
        /// A null PackingNameId fails validation, so Save throws until one is set.
        /// </summary>
        [NotNullValidator(MessageTemplate = "Не задано наименование упаковки")]
        public int? PackingNameId 
        { 
            get { return _packingNameId; } 
            set { _packingNameId = value; Saved = false; } 
        }

        [Field("Кол-во частей")]
        public int? PartCount 
        { 
            get { return _partCount; } 
            set { _partCount = value; Saved = false; } 
        }

        public int? PharmacologicalGroupId 
        { 
            get { return _pharmacologicalGroupId; } 
            set { _pharmacologicalGroupId = value; Saved = false; } 
        }
        
        public int? DosageFormID 
        { 
            get { return _dosageFormId; } 
            set { _dosageFormId = value; Saved = false; } 
        }
        
        public Guid? ProducerId
        { 
            get { return _producerId; } 
            set { _producerId = value; Saved = false; } 
        }

        [Association(typeof(Country), "Id")]
        public Guid? CountryId 
        { 
            get { return _countryId; } 
            set { _countryId = value; Saved = false; } 
        }

        public string CountryName
        {
            get { return _countryName; }
        }

        public byte Type
        {
            get { return _type; } 
            set { _type = value; Saved = false; } 
        }
        public bool IsEssential
        { 
            get { return _isEssential; } 
            set { _isEssential = value; Saved = false; } 
        }
        
        public int PurchaseGroupId
        { 
            get { return _purchaseGroupId; } 
            set { _purchaseGroupId = value; Saved = false; } 
        }

        public int? PharmGroup665Id 
        { 
            get { return _pharmGroup665Id; } 
            set { _pharmGroup665Id = value; Saved = false; } 
        }

        public bool Deleted
        {
            get { return _deleted; }
            // Leaves Saved unchanged, like the Id setter.
            set { _deleted = value; }
        }

        public void Save()
        {
            // Validation runs before the proxy is used, so an entry that fails it never reaches
            // SaveDrug.
            var validationResults = Microsoft.Practices.EnterpriseLibrary.Validation.Validation.Validate(this);
            if (!validationResults.IsValid)
                throw new GALBERIX.ValidationErrors.BusinessLogicException(validationResults);

            // Without an id the proxy's result becomes the id; with one, the return value is
            // ignored.
            if (!_id.HasValue)
                _id = DataProxy.SaveDrug(this, User.Instance.UserId);
            else
                DataProxy.SaveDrug(this, User.Instance.UserId);


            // Reached only if SaveDrug returns; if it throws, Saved keeps its earlier value.
            Saved = true;
        }
    }
}
