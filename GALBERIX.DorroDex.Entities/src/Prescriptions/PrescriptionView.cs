using System;
using System.Configuration;
using System.IO;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.Mapping;
using GALBERIX.DorroDex.Entities.Organizations;

 namespace GALBERIX.DorroDex.Entities.Prescriptions
{
    /// <summary>
    /// Обзор рецепта
    /// </summary>
    [DataContract, TableMap("[synoro].[VW_Prescription]")]
    public class PrescriptionView : Directory<PrescriptionView>, IEntityView
    {
        #region Реализация IEntityView

        /// <summary>
        /// Идентификатор рецепта
        /// </summary>
        public override Object Identifier { get { return _id; } }

        #endregion Реализация IEntityView

        /// <summary>
        /// Идентификатор рецепта
        /// </summary>
        [DataMember, FieldMap("id")]
        protected Guid? _id;
        /// <summary>
        /// Идентификатор рецепта
        /// </summary>
        public Guid? Id { get { return _id; } }

        /// <summary>
        /// Старый рецепт
        /// </summary>
        [FieldMap("IsOld"), DataMember]
        private bool _isOld;
        /// <summary>
        /// Старый рецепт
        /// </summary>
        public bool IsOld { get { return _isOld; } }

        /// <summary>
        /// Серия рецепта
        /// </summary>
        [DataMember, FieldMap("PrescriptionSeries")]
        private string _prescriptionSeries;
        /// <summary>
        /// Серия рецепта
        /// </summary>
        [Field("Серия рецепта")]
        public string PrescriptionSeries { get { return _prescriptionSeries; } }

        /// <summary>
        /// Номер рецепта
        /// </summary>
        [DataMember, FieldMap("PrescriptionNumber")]
        private string _prescriptionNumber;
        /// <summary>
        /// Номер рецепта
        /// </summary>
        [Field("Номер рецепта")]
        public string PrescriptionNumber { get { return _prescriptionNumber; } }

        /// <summary>
        /// Дата выписки
        /// </summary>
        [DataMember, FieldMap("WriteOutDate")]
        private DateTime _writeOutDate;
        /// <summary>
        /// Дата выписки
        /// </summary>
        [Field("Дата выписки")]
        public DateTime WriteOutDate { get { return _writeOutDate; } }

        /// <summary>
        /// Дата отпуска
        /// </summary>
        [DataMember, FieldMap("ReleaseDate")]
        private DateTime? _releaseDate;
        /// <summary>
        /// Дата отпуска
        /// </summary>
        [Field("Дата отпуска")]
        public DateTime? ReleaseDate { get { return _releaseDate; } }
                
        /// <summary>
        /// ФИО получателя
        /// </summary>
        [DataMember, FieldMap("PatientFIO")]
        private string _personFio;
        /// <summary>
        /// ФИО получателя
        /// </summary>
        [Field("ФИО")]
        public string PersonFio { get { return _personFio; } }
        
        /// <summary>
        /// Номер карта получателя
        /// </summary>
        [DataMember, FieldMap("PatientCardNumber")]
        private string _patientCardNumber;
        /// <summary>
        /// Номер карта получателя
        /// </summary>
        [Field("№ карты пациента")]
        public string PatientCardNumber { get { return _patientCardNumber; } }

        /// <summary>
        /// Идентификатор пациента
        /// </summary>
        [DataMember, FieldMap("Patient_ID")]
        private Guid _patientId;
        /// <summary>
        /// Идентификатор пациента
        /// </summary>
        public Guid PatientId { get { return _patientId; } }

        /// <summary>
        /// Дата рождения пациента на момент получения
        /// </summary>
        [DataMember, FieldMap("DateOfBirth")]
        private DateTime _personDateOfBirth;
        /// <summary>
        /// Дата рождения пациента на момент получения
        /// </summary>
        [Field("Дата рождения")]
        public DateTime PersonDateOfBirth { get { return _personDateOfBirth; } }

        /// <summary>
        /// Снилс пациента
        /// </summary>
        [DataMember, FieldMap("Snils")]
        private string _personSnils;
        /// <summary>
        /// Снилс пациента
        /// </summary>
        [Field("СНИЛС")]
        public string PersonSnils { get { return _personSnils; } }
        
        /// <summary>
        /// Источник финансирования
        /// </summary>
        [DataMember, FieldMap("Budget")]
        private Budget _financeSource;
        /// <summary>
        /// К оплате в %
        /// </summary>
        private int _payPercent;

        /// <summary>
        /// Источник финансирования
        /// </summary>
        public String FinanceSource { get { return _financeSource.ToString(); } }
        /// <summary>
        /// К оплате в %
        /// </summary>
        public int PayPercent { get { return _payPercent; } }

        /// <summary>
        /// Идентификатор врача, выписавшего рецепт
        /// </summary>
        [DataMember, FieldMap("WriteOutDoctor_ID")]
        private Guid _writeOutDoctorId;
        /// <summary>
        /// Идентификатор врача, выписавшего рецепт
        /// </summary>
        public Guid WriteOutDoctorId { get { return _writeOutDoctorId; } }
        
        /// <summary>
        /// Номер полиса
        /// </summary>
        [DataMember, FieldMap("InsurancePolicyNumber")]
        private string _insurancePolicy;
        /// <summary>
        /// Номер полиса
        /// </summary>
        [Field("№ страхового полиса")]
        public string InsurancePolicy { get { return _insurancePolicy; } }

       /// <summary>
        /// Врач, выписавший рецепт
        /// </summary>
        [DataMember, FieldMap("WriteOutFio")]
        private string _writeOutDoctor;
        /// <summary>
        /// Врач, выписавший рецепт
        /// </summary>
        [Field("Выписал врач")]
        public string WriteOutDoctor { get { return _writeOutDoctor; } }

        /// <summary>
        /// Сотрудник, записавший выписку в БД
        /// </summary>
        [DataMember, FieldMap("WriteOutEmployeeFio")]
        private string _writeOutEmployee;
        /// <summary>
        /// Сотрудник, записавший выписку в БД
        /// </summary>
        [Field("Ввел сотрудник")]
        public string WriteOutEmployee { get { return _writeOutEmployee; } }

        /// <summary>
        /// Имя лечебного учреждения, выписавшего рецепт
        /// </summary>
        [JoinWith("HcuId", "FullName")]
        public String _hcuName;
        /// <summary>
        /// Имя лечебного учреждения, выписавшего рецепт
        /// </summary>
        [Field("ЛПУ")]
        public String HcuName { get { return _hcuName; } }

        /// <summary>
        /// Дата постановки на отсрочку
        /// </summary>
        [DataMember, FieldMap("DeferDate")]
        private DateTime? _deferDate;
        /// <summary>
        /// Дата постановки на отсрочку
        /// </summary>
        [Field("Дата постановки на отсрочку")]
        public DateTime? DeferDate { get { return _deferDate; } }

        /// <summary>
        /// Дата внесения данных об отпуске
        /// </summary>
        [DataMember, FieldMap("ReleaseInputDate")]
        private DateTime? _releaseInputDate;
        /// <summary>
        /// This property carries no Field caption, unlike most of its neighbours.
        /// </summary>
        public DateTime? ReleaseInputDate { get { return _releaseInputDate; } }

        /// <summary>
        /// Дата снятия с отсроченного обслуживания
        /// </summary>
        [Field("Дата снятия с отсроченного обслуживания")]
        public DateTime? DeferredReleaseDate { get { return _deferDate.HasValue ? _releaseDate : null; } }

        /// <summary>
        /// Имя аптеки
        /// </summary>
        [JoinWith("PharmacyId", "FullName")]
        public String _pharmacyName;
        /// <summary>
        /// Имя аптеки
        /// </summary>
        [Field("Аптека")]
        public String PharmacyName { get { return _pharmacyName; } }

        /// <summary>
        /// Сотрудник, отпускающий медикаменты по рецепту
        /// </summary>
        [DataMember, FieldMap("ReleaseFio")]
        private string _releaseFio;
        /// <summary>
        /// Сотрудник, отпускающий медикаменты по рецепту
        /// </summary>
        [Field("Отпустил сотрудник")]
        public string ReleaseFio { get { return _releaseFio; } }

        /// <summary>
        /// Адрес получателя
        /// </summary>
        [DataMember, FieldMap("Address")]
        private string _address;
        /// <summary>
        /// Адрес получателя
        /// </summary>
        [Field("Адрес")]
        public string Address { get { return _address; } }

        /// <summary>
        /// Льготная категория
        /// </summary>
        [DataMember, FieldMap("BenefitCategoryCode")]
        private string _benefitCategoryCode;
        /// <summary>
        /// Льготная категория
        /// </summary>
        [Field("Льготная категория")]
        public string BenefitCategoryCode { get { return _benefitCategoryCode; } }

        /// <summary>
        /// Код заболевания по МКБ-10
        /// </summary>
        [DataMember, FieldMap("DiseaseCode")]
        private string _diseaseCode;
        /// <summary>
        /// Код заболевания по МКБ-10
        /// </summary>
        [Field("Код диагноза")]
        public string DiseaseCode { get { return _diseaseCode; } }

        /// <summary>
        /// Название заболевания
        /// </summary>
        [DataMember, FieldMap("DiseaseName")]
        private string _diseaseName;
        /// <summary>
        /// Название заболевания
        /// </summary>
        [Field("Диагноз")]
        public string DiseaseName { get { return _diseaseName; } }

        /// <summary>
        /// Код специальности врача
        /// </summary>
        [DataMember, FieldMap("DoctorCode")]
        private string _doctorCode;
        /// <summary>
        /// Код специальности врача
        /// </summary>
        public string DoctorCode { get { return _doctorCode; } }

        /// <summary>
        /// Табельный номер врача
        /// </summary>
        [DataMember, FieldMap("EmployeeNumber")]
        private string _employeeNumber;
        /// <summary>
        /// Табельный номер врача, дополненный нулями слева до 5 знаков
        /// </summary>
        public string EmployeeNumber
        {
            get
            {
                // Non-empty numbers are left-padded with zeros to at least five characters, so
                // "42" becomes "00042". Longer values are returned unchanged. A null or empty
                // number gives an empty string.
                if (!string.IsNullOrEmpty(_employeeNumber))
                    return _employeeNumber.PadLeft(5, '0');
                return "";
            }
        }

        /// <summary>
        /// ОГРН заведения, выписавшего рецепт
        /// </summary>
        [JoinWith("HcuId", "Ogrn")]
        public String _organizationOGRN;
        /// <summary>
        /// Код заведения, выписавшего рецепт
        /// </summary>
        [JoinWith("HcuId", "Code")]
        public String _hcuCode;
        /// <summary>
        /// Адрес лечебного учреждения, выписавшего рецепт
        /// </summary>
        [DataMember, FieldMap("HcuAddress")]
        private string _hcuAddress;
        /// <summary>
        /// Телефон лечебного учреждения, выписавшего рецепт
        /// </summary>
        [JoinWith("HcuId", "Phone")]
        public String _hcuPhone;
        /// <summary>
        /// Способ получения рецепта
        /// </summary>
        [DataMember, FieldMap("ApplicationMethod")]
        private string _applicationMethod;

        /// <summary>
        /// Идентификатор лечебного учреждения, выписавшего рецепт
        /// </summary>
        [DataMember, FieldMap("Hcu_ID")]
        private Guid _hcuId;
        /// <summary>
        /// Идентификатор лечебного учреждения, выписавшего рецепт
        /// </summary>
        [Association(typeof(Organization), "Id")]
        public Guid HcuId { get { return _hcuId; } }

        /// <summary>
        /// Идентификатор аптеки, отпустившей медикаменты по рецепту
        /// </summary>
        [DataMember, FieldMap("Pharmacy_ID")]
        private Guid? _pharmacyId;
        /// <summary>
        /// Идентификатор аптеки, отпустившей медикаменты по рецепту
        /// </summary>
        [Association(typeof(Organization), "Id")]
        public Guid? PharmacyId { get { return _pharmacyId; } }
        
        /// <summary>
        /// Актуальность информации об отпуске
        /// </summary>
        [DataMember, FieldMap("State")]
        private PrescriptionState _state;
        /// <summary>
        /// Актуальность информации об отпуске
        /// </summary>
        public PrescriptionState State { get { return _state; } }

        /// <summary>
        /// Статус
        /// </summary>
        [Field("Статус")]
        public string StateText
        {
            get
            {
                // This maps the state byte to display text through the constant directory. A state
                // with no entry there yields an empty string, not an exception.
                foreach (ConstRefs.ByteRef bR in ConstRefs.ConstDirectory.Inst.PrescriptionStateText)
                {
                    if (bR.Id == (byte)_state)
                        return bR.Value;
                }
                return "";
            }
        }

        /// <summary>
        /// Срок действия рецепта в днях
        /// </summary>
        [DataMember, FieldMap("ExpirationDate")]
        private string _expirationDate; 
        /// <summary>
        /// Срок действия рецепта в днях
        /// </summary>
        [Field("Срок действия")]
        public string ExpirationDate { get { return _expirationDate; } }
        
        /// <summary>
        /// Идентификатор ЛС, включенного в справочник, выписанного по рецепту
        /// </summary>
        [DataMember, FieldMap("WriteOutDrug_ID")]
        private Int32? _writeOutDrugId;
        /// <summary>
        /// Наименование Id ЛС из РЛС, выписанного по рецепту
        /// </summary>
        [DataMember, FieldMap("WriteOutDrugName_ID")]
        private Int32? _writeOutDrugNameId;
        
        /// <summary>
        /// Наименование ЛС из РЛС, выписанного по рецепту
        /// </summary>
        [JoinWith("WriteOutDrugId", "Name")]
        public String _writeOutDrug_RusName;
        /// <summary>
        /// Наименование ЛС из РЛС, выписанного по рецепту
        /// </summary>
        [JoinWith("WriteOutDrugNameId", "Name")]
        public String _writeOutDrugName_RusName;
        /// <summary>
        /// Наименование ЛС из РЛС, выписанного по рецепту
        /// </summary>
        [JoinWith("WriteOutDrugNameId", "LatinName")]
        public String _writeOutDrugName_LatinName;
        /// <summary>
        /// Дозировка выписанных ЛС
        /// </summary>
        [DataMember, FieldMap("WriteOutDrugDosage")]
        private string _writeOutDrugDosage;
        /// <summary>
        /// Фасовка выписанных ЛС
        /// </summary>
        [DataMember, FieldMap("WriteOutDrugPacking")]
        private Int32 _writeOutDrugPacking;
        /// <summary>
        /// Объем выписанных ЛС
        /// </summary>
        [DataMember, FieldMap("WriteOutDrugCount")]
        private Decimal _writeOutDrugCount;
        
        /// <summary>
        /// Код отпущенных ЛС
        /// </summary>
        [JoinWith("ReleaseDrugId", "Code")]
        public String _releaseDrugCode;
        /// <summary>
        /// Наименование отпущенных ЛС
        /// </summary>
        [JoinWith("ReleaseDrugId", "Name")]
        public String _releaseDrugName;
        /// <summary>
        /// Признак ЖВНЛС для отпущенных ЛС
        /// </summary>
        [JoinWith("ReleaseDrugId", "IsEssential")]
        public Boolean _isEssential;
        /// <summary>
        /// Идентификатор ЛС, включенного в справочник, отпущенного по рецепту
        /// </summary>
        [DataMember, FieldMap("ReleaseDrug_ID")]
        private Int32 _releaseDrugId;
        /// <summary>
        /// Объем отпущенных ЛС
        /// </summary>
        [DataMember, FieldMap("ReleaseDrugCount")]
        private Decimal _releaseDrugCount;
        /// <summary>
        /// Сумма отпущенных ЛС
        /// </summary>
        [DataMember, FieldMap("ReleasePriceSum")]
        private Decimal _releasePriceSum;
        
        /// <summary>
        /// ЛС отпущено без списания
        /// </summary>
        [DataMember, FieldMap("Отпущен_без_товара")]
        private bool _noGoods;

        /// <summary>
        /// Курс лечения
        /// </summary>
        [DataMember, FieldMap("CourseOfMedicalTreatment")]
        private string _courseOfMedicalTreatment;

        ///<summary>
        /// Оказана адресная помощь
        /// </summary>
        [DataMember, FieldMap("Адресная помощь")]
        private bool _addressHelp;

        /// <summary>
        /// Строка ОГРН организации выписавшей рецепт
        /// </summary>
        public String OrganizationOGRN { get { return _organizationOGRN; } }
        /// <summary>
        /// Код ЛПУ выписавшего рецепт
        /// </summary>
        public String HcuCode { get { return _hcuCode; } }
        /// <summary>
        /// Адрес ЛПУ выписавшего рецепт
        /// </summary>
        public String HcuAddress { get { return _hcuAddress; } }
        /// <summary>
        /// Телефон ЛПУ выписавшего рецепт
        /// </summary>
        public String HcuPhone { get { return _hcuPhone; } }
        /// <summary>
        /// Способ получения рецепта
        /// </summary>
        public String ApplicationMethod { get { return _applicationMethod; } }
        /// <summary>
        /// Строка способа получения рецепта, формата главного бухгалтера
        /// </summary>
        public String StrApplicationMethod { get { return _applicationMethod.Replace("\n", " "); } }

        /// <summary>
        /// Идентификатор ЛС, включенного в справочник, выписанного по рецепту
        /// </summary>
        [Association(typeof(DrugDirectory), "Id")]
        public Int32? WriteOutDrugId { get { return _writeOutDrugId; } }
        /// <summary>
        /// Идентификатор наименования ЛС из РЛС, выписанного по рецепту
        /// </summary>
        [Association(typeof(DrugName), "Id")]
        public Int32? WriteOutDrugNameId { get { return _writeOutDrugNameId; } }
        /// <summary>
        /// Наименование ЛС из справочника, выписанного по рецепту
        /// </summary>
        public String WriteOutDrug_RusName { get { return _writeOutDrug_RusName; } }
        /// <summary>
        /// Наименование ЛС из РЛС, выписанного по рецепту
        /// </summary>
        public String WriteOutDrugName_RusName { get { return _writeOutDrugName_RusName; } }
        /// <summary>
        /// Латинское наименование ЛС из РЛС, выписанного по рецепту
        /// </summary>
        public String WriteOutDrugName_LatinName { get { return _writeOutDrugName_LatinName; } }

        /// <summary>
        /// Наименование выписанного ЛС
        /// </summary>
        [Field("Выписанное ЛС")]
        public String WriteOutDrugName
        {
            // The directory drug name takes priority. The reference name is the fallback when the
            // directory name is null or empty.
            get { return string.IsNullOrEmpty(_writeOutDrug_RusName) ? _writeOutDrugName_RusName : _writeOutDrug_RusName; }
        }

        /// <summary>
        /// Латинское наименование выписанного ЛС
        /// </summary>
        public String WriteOutDrugLatinName
        {
            get
            {
                // With no directory drug, the Latin name joined straight from the DrugName
                // reference is used.
                if (!_writeOutDrugId.HasValue)
                    return _writeOutDrugName_LatinName;
                // When the prescription names a directory drug, the Latin name comes from two
                // extra queries through DataProxy: the directory drug first, then its DrugName.
                // Each query takes the first row. If either query returns nothing, indexing [0]
                // throws.
                DrugDirectory drug = Directory<DrugDirectory>.Get(DataProxy, new Condition("_id", Comparison.Equal, _writeOutDrugId), 1)[0];
                return Directory<DrugName>.Get(DataProxy, new Condition("_id", Comparison.Equal, drug.NameId), 1)[0].LatinName;
            }
        }

        /// <summary>
        /// Дозировка выписанных ЛС
        /// </summary>
        [Field("Дозир. выпис. ЛС")]
        public String WriteOutDrugDosage { get { return _writeOutDrugDosage; } }
        /// <summary>
        /// Фасовка выписанных ЛС
        /// </summary>
        [Field("Фасовка выпис. ЛС")]
        public Int32 WriteOutDrugPacking { get { return _writeOutDrugPacking; } }
        /// <summary>
        /// Объем выписанных ЛС
        /// </summary>
        [Field("Выписанное кол-во")]
        public Decimal WriteOutDrugCount { get { return _writeOutDrugCount; } }

        /// <summary>
        /// Код отпущенных ЛС
        /// </summary>
        public String ReleaseDrugCode { get { return _releaseDrugCode; } }
        /// <summary>
        /// Наименование отпущенных ЛС
        /// </summary>
        [Field("Отпущенное ЛС")]
        public String ReleaseDrugName { get { return _releaseDrugName; } }
        /// <summary>
        /// Признак ЖВНЛС для отпущенных ЛС
        /// </summary>
        [Field("ЖВНЛС")]
        public Boolean IsEssential { get { return _isEssential; } }
        /// <summary>
        /// Идентификатор ЛС, включенного в справочник, отпущенного по рецепту
        /// </summary>
        [Association(typeof(DrugDirectory), "Id")]
        public Int32 ReleaseDrugId { get { return _releaseDrugId; } }
        /// <summary>
        /// Объем отпущенных ЛС
        /// </summary>
        [Field("Отпущенное кол-во")]
        public Decimal ReleaseDrugCount { get { return _releaseDrugCount; } }

        /// <summary>
        /// Цена за единицу отпущенных ЛС
        /// </summary>
        [Field("Цена за ед.")]
        public Decimal? Price
        {
            get
            {
                // Price is null when nothing was dispensed, so the sum is never divided by zero.
                // For example, a sum of 150.00 over a count of 3 gives 50.00 per unit.
                if (_releaseDrugCount != 0)
                    return _releasePriceSum / _releaseDrugCount;
                return null;
            }
        }

        /// <summary>
        /// Сумма отпущенных ЛС
        /// </summary>
        [Field("Сумма")]
        public Decimal ReleasePriceSum { get { return _releasePriceSum; } }

        /// <summary>
        /// Цена за единицу отпущенных ЛС
        /// </summary>
        public Decimal ReleasePrice { get { return _releaseDrugCount != 0 ? _releasePriceSum / _releaseDrugCount : 0; } }

        /// <summary>
        /// ЛС отпущено без списания
        /// </summary>
        [Field("Без списания")]
        public bool NoGoods { get { return _noGoods; } }

        /// <summary>
        /// Курс лечения
        /// </summary>
        [Field("Срок курса лечения")]
        public String CourseOfMedicalTreatment { get { return _courseOfMedicalTreatment; } }

        /// <summary>
        /// Оказана адресная помощь
        /// </summary>
        [Field("Адресная помощь")]
        public bool AddressHelp { get { return _addressHelp; } }

        public PrescriptionView(IBenefitProxy proxy)
            : base(proxy)
        {
        }

        /// <summary>
        /// This builds a view with no proxy. Members that query through DataProxy, such as
        /// WriteOutDrugLatinName and GetExtendEntity, need a proxy supplied in another way.
        /// </summary>
        public PrescriptionView()
            : base(null)
        {
        }

        /// <summary>
        /// Получить расширенную версию сущности
        /// </summary>
        public virtual Entity GetExtendEntity()
        {
            // A view without an id, such as one built by the parameterless constructor and never
            // loaded, cannot locate its Prescription. That case throws ArgumentNullException with
            // no inner exception.
            if (!_id.HasValue)
                throw new ArgumentNullException("Невозможно загрузить сущность Prescription, так как сущность PrescriptionView не содержит данных.", (Exception)null);
            // The full record is loaded through the same proxy this view was created with.
            return Prescription.Load(base.DataProxy, _id.Value);
        }

        /// <summary>
        /// Тип расширенной версии сущности
        /// </summary>
        public virtual Type GetExtendEntityType()
        {
            return typeof(Prescription);
        }

        /// <summary>
        /// Штамп рецепта
        /// </summary>
        public String Stamp
        {
            get
            {
                string tmpStr;
                try
                {
                    // The executable's own configuration file is reopened on every read of Stamp.
                    // Each access pays that cost, so callers that build many stamps should read
                    // the property once.
                    Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                    /* Получение размещенного на сервере макета штампа */
                    bool autoStamp = true;
                    // The AutoStamp flag is read only when a StampFilePaht setting exists. Without
                    // that setting, autoStamp stays true and the stamp is built from the clinic
                    // fields. With it, AutoStamp must parse as a Boolean, or Boolean.Parse throws
                    // and the getter rethrows the error wrapped.
                    if (config.AppSettings.Settings["StampFilePaht"] != null)
                        autoStamp = Boolean.Parse(config.AppSettings.Settings["AutoStamp"].Value);
                    if (!autoStamp)
                    {
                        // The stamp template path is resolved against the application base
                        // directory, so the StampFilePaht value is a relative file name. The whole
                        // file content becomes the stamp text.
                        String path = AppDomain.CurrentDomain.BaseDirectory + "\\" + config.AppSettings.Settings["StampFilePaht"].Value;
                        // The reader is closed only on the success path. If ReadToEnd throws, the
                        // stream is left to finalisation.
                        StreamReader reader = new StreamReader(path);
                        tmpStr = reader.ReadToEnd();
                        reader.Close();
                    }
                    else
                        tmpStr = this.HcuName + " " + this.HcuAddress + " " + this.HcuPhone;
                }
                catch (Exception ex)
                {
                    // Any failure, including a missing file or a malformed setting, reaches the
                    // caller as one Exception with the original error kept as the inner exception.
                    throw new Exception("Произошла ошибка при получении штампа", ex);
                }
                // Trim removes the leading and trailing blanks that appear when the first or last
                // clinic part is empty. It also removes surrounding whitespace, such as a final
                // newline, from a template file.
                return tmpStr.Trim();
            }
        }
        
    }
}

namespace GALBERIX.DorroDex.Entities.Prescriptions.NotImported
{
    /// <summary>
    /// This maps the same columns as PrescriptionView to the not-imported view. The extended entity
    /// becomes NotImportedPrescription.
    /// </summary>
    [DataContract, TableMap("[synoro].[VW_NotImportedPrescription]")]
    public class NotImportedPrescriptionView : PrescriptionView
    {
        public NotImportedPrescriptionView(IBenefitProxy proxy)
            : base(proxy)
        {
        }

        public NotImportedPrescriptionView()
            : base(null)
        {
        }

        /// <summary>
        /// Получить расширенную версию сущности
        /// </summary>
        public override Entity GetExtendEntity()
        {
            // This applies the same guard as the base class. The message still names
            // PrescriptionView.
            if (!_id.HasValue)
                throw new ArgumentNullException("Невозможно загрузить сущность Prescription, так как сущность PrescriptionView не содержит данных.", (Exception)null);
            // The id is resolved against NotImportedPrescription, not Prescription, so the two id
            // sets stay separate.
            return NotImportedPrescription.Load(base.DataProxy, _id.Value);
        }

        /// <summary>
        /// Тип расширенной версии сущности
        /// </summary>
        public override Type GetExtendEntityType()
        {
            return typeof(NotImportedPrescription);
        }
    }
}
