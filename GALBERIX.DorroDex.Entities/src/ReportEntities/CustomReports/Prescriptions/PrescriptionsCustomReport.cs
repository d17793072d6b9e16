/*
 * Turns the proxy's nested grouping results into report rows. With no visual grouping the rows
 * form a flat table; otherwise there is one header row per visual-grouping value, each with flat
 * child rows. GetPrescriptions moves the visual grouping to the front of the caller's list,
 * fetches grouped data, converts it, then fills display text by joining every level with
 * directories. SetField writes one grouping's value into its property and SetTotals copies counts
 * and sums. ConvertLevel walks the result tree depth first and clones the partly filled row for
 * each extra branch, so each output row holds one value per grouping level. The grouping list
 * passed in is changed during the call.
 */
using GALBERIX.DorroDex.Entities.Directories;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.ValidationErrors;
using System;
using System.Collections.Generic;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Person;
using GALBERIX.DorroDex.Entities.Benefit;

namespace GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.Prescriptions
{
    public class PrescriptionsCustomReport : Directory<PrescriptionsCustomReport>
    {
        #region AdditionalFields

        /// <summary>
        /// Each JoinWith pair names an ID property of this class and a column of the directory type
        /// given by that property's Association. JoinWithDirectories fills these public fields
        /// after conversion, and the read-only properties below expose them.
        /// </summary>
        [JoinWith("Hcu_ID", "FullName")]
        public string _hcuName;

        [JoinWith("Pharmacy_ID", "FullName")]
        public string _pharmasyName;

        [JoinWith("Contractor_ID", "FullName")]
        public string _contractor;

        [JoinWith("DrugProducer_ID", "FullName")]
        public string _drugProducer;

        [JoinWith("WriteOutDoctor_ID", "PersonFio")]
        public string _writeOutFio;

        [JoinWith("WriteOutDoctor_ID", "EmployeeNo")]
        public string _employeeNo;

        [JoinWith("BenefitCategory_ID", "Name")]
        public string _benefitCategory;

        [JoinWith("BenefitCategory_ID", "Code")]
        public string _benefitCategoryCode;

        [JoinWith("Disease_ID", "Name")]
        public string _diseaseName;

        [JoinWith("Disease_ID", "Code")]
        public string _diseaseCode;

        [JoinWith("TrnId", "Name")]
        public string _trn;

        [JoinWith("MnnId", "Name")]
        public string _mnn;

        [JoinWith("ExpirationDate_ID", "Description")]
        public string _expirationDate;

        #endregion

        #region Grouping Fields

        /// <summary>
        /// Set only on header rows when a visual grouping is used.
        /// </summary>
        public string GroupText { get; set; }

        /// <summary>
        /// Only header rows built by Convert get children; rows from a flat conversion leave this
        /// null.
        /// </summary>
        public List<PrescriptionsCustomReport> Child { get; set; }

        public decimal PrescritionsCount { get; set; }

        public Decimal? DrugCount { get; set; }

        public Decimal? DrugSumPrice { get; set; }

        public string PatientFio { get; set; }

        public string Snils { get; set; }

        public string InsurancePolicyNumber { get; set; }

        public DateTime? BirthDate { get; set; }

        public DateTime? ReleaseDate { get; set; }

        public DateTime WriteOutDate { get; set; }

        public string State { get; set; }

        public byte Budget { get; set; }

        public bool Nosology { get; set; }

        public string DrugName { get; set; }

        public string Prescription { get; set; }

        [Association(typeof(OrganizationView), "Id")]
        public Guid Hcu_ID { get; set; }

        public string HCUName { get { return _hcuName; } }

        [Association(typeof(OrganizationView), "Id")]
        public Guid Pharmacy_ID { get; set; }

        public string PharmasyName { get { return _pharmasyName; } }

        [Association(typeof(OrganizationView), "Id")]
        public Guid Contractor_ID { get; set; }

        public string Contractor { get { return _contractor; } }

        [Association(typeof(OrganizationView), "Id")]
        public Guid DrugProducer_ID { get; set; }

        public string DrugProducer { get { return _drugProducer; } }

        [Association(typeof(DoctorView), "Id")]
        public Guid WriteOutDoctor_ID { get; set; }

        public string WriteOutFio { get { return _writeOutFio; } }

        public string EmployeeNo { get { return _employeeNo; } } 

        [Association(typeof(BenefitCategory), "Id")]
        public Guid BenefitCategory_ID { get; set; }

        public string BenefitCategory { get { return _benefitCategory; } }

        public string BenefitCategoryCode { get { return _benefitCategoryCode; } } 

        [Association(typeof(Disease), "Id")]
        public Guid Disease_ID { get; set; }

        public string DiseaseName { get { return _diseaseName; } }

        public string DiseaseCode { get { return _diseaseCode; } }  

        [Association(typeof(DrugName), "Id")]
        public int TrnId { get; set; }

        public string TRN { get { return _trn; } }

        [Association(typeof(DrugName), "Id")]
        public int MnnId { get; set; }

        public string MNN { get { return _mnn; } }

        [Association(typeof(ExpirationDate), "Id")]
        public Guid ExpirationDate_ID { get; set; }

        public string ExpirationDate { get { return _expirationDate; } }

        public string Course { get; set; }

        public bool AddressHelp { get; set; }

        #endregion

        public void SetTotals(GroupingResult item)
        {
            // A row is overwritten at each level it passes through, so a flat row ends up with the
            // totals of its deepest group.
            PrescritionsCount = item.StartCount;
            DrugCount = item.OutputCount;
            DrugSumPrice = item.OutputSumPrice; 
        }

        /// <summary>
        /// Установить значение поля в зависимости от перечня группировок
        /// </summary>
        public void SetField(CustomReportGrouping grouping, GroupingResult result)
        {
            // Id is cast to the type the grouping needs (Guid, DateTime, int or bool), and the
            // cast throws if the proxy returned another type. Doctor and EmployeeNo,
            // BenefitCategory and BenefitCategoryCode, and DiseaseCode and DiseaseName each set
            // the same ID; the joined columns supply the name or the code.
            switch (grouping)
            {
                case CustomReportGrouping.HCU:
                    Hcu_ID = (Guid)result.Id;
                    break;
                case CustomReportGrouping.Pharmasy:
                    Pharmacy_ID = (Guid)result.Id;
                    break;
                case CustomReportGrouping.Doctor:
                    WriteOutDoctor_ID = (Guid)result.Id;
                    break;
                case CustomReportGrouping.EmployeeNo:
                    WriteOutDoctor_ID = (Guid)result.Id;
                    break;
                case CustomReportGrouping.Patient:
                    PatientFio = result.Text;
                    break;
                case CustomReportGrouping.Snils:
                    Snils = result.Text;
                    break;
                case CustomReportGrouping.BirthDate:
                    BirthDate = (DateTime)result.Id;
                    break;
                case CustomReportGrouping.InsurancePolicy:
                    InsurancePolicyNumber = result.Text;
                    break;
                case CustomReportGrouping.BenefitCategory:
                    BenefitCategory_ID = (Guid)result.Id;
                    break;
                case CustomReportGrouping.BenefitCategoryCode:
                    BenefitCategory_ID = (Guid)result.Id;
                    break;
                case CustomReportGrouping.DiseaseCode:
                    Disease_ID = (Guid)result.Id;
                    break;
                case CustomReportGrouping.DiseaseName:
                    Disease_ID = (Guid)result.Id;
                    break;
                case CustomReportGrouping.WriteOutDate:
                    WriteOutDate = (DateTime)result.Id;
                    break;
                case CustomReportGrouping.ReleaseDate:
                    // Empty text leaves ReleaseDate null; any other text is parsed with the
                    // current culture's date format.
                    if (result.Text != "")
                        ReleaseDate = DateTime.Parse(result.Text);
                    break;
                case CustomReportGrouping.State:
                    State = result.Text;
                    break;
                case CustomReportGrouping.Drug:
                    DrugName = result.Text;
                    break;
                case CustomReportGrouping.DrugMnn:
                    MnnId = (int)result.Id;
                    break;
                case CustomReportGrouping.DrugTrn:
                    TrnId = (int)result.Id;
                    break;
                case CustomReportGrouping.Contractor:
                    Contractor_ID = (Guid)result.Id;
                    break;
                case CustomReportGrouping.Producer:
                    DrugProducer_ID = (Guid)result.Id;
                    break;
                case CustomReportGrouping.Prescription:
                    Prescription = result.Text;
                    break;
                case CustomReportGrouping.ExpirationDate:
                    ExpirationDate_ID = (Guid)result.Id;
                    break;
                case CustomReportGrouping.Course:
                    Course = result.Text;
                    break;
                case CustomReportGrouping.AddressHelp:
                    AddressHelp = (bool)result.Id;
                    break;
                default:
                    // None and any grouping not listed above end here.
                    throw new BusinessLogicException("Указанная группировка не предусмотрена: " + grouping);
            }
        }

        private static void SetGroupText(CustomReportGrouping grouping, List<PrescriptionsCustomReport> prescriptions)
        {
            foreach (PrescriptionsCustomReport item in prescriptions)
            {
                // Only Drug has header text. Any other visual grouping throws here, after the data
                // has already been fetched and joined.
                switch (grouping)
                {
                    case CustomReportGrouping.Drug:
                        item.GroupText = item.DrugName;
                        break;
                    default:
                        throw new BusinessLogicException("Указанная группировка не предусмотрена: " + grouping);
                }
            }
        }

        /// <summary>
        /// Клонирование
        /// </summary>
        public PrescriptionsCustomReport Clone()
        {
            // A shallow copy, so the clone shares the Child list reference. Rows made by
            // ConvertLevel have no Child, so clones there share nothing nested.
            return (PrescriptionsCustomReport)MemberwiseClone();
        }

        public static List<PrescriptionsCustomReport> GetPrescriptions(IBenefitProxy proxy, List<CustomReportGrouping> grouping, 
                                                    CustomReportGrouping visualGrouping, Dictionary<CustomReportFilters, object> filters, Guid userId)
        {
            // Changes the caller's list: the visual grouping is moved to the front, or simply
            // removed when it is None.
            grouping.Remove(visualGrouping);
            
            if (visualGrouping != CustomReportGrouping.None)
                grouping.Insert(0, visualGrouping);

            // получаем результат     
            var groupingResult = proxy.GetPrescriptionCustomReport(grouping, filters, userId);

            // формируем главный список
            var prescriptions = visualGrouping != CustomReportGrouping.None ?
                                Convert(groupingResult, grouping) :
                                ConvertLevel(groupingResult, grouping, 0, null, null);

            JoinWithDirectories(proxy, prescriptions);

            // делаем выборку полей для заголовка группы
            if (visualGrouping != CustomReportGrouping.None)
                SetGroupText(visualGrouping, prescriptions);

            return prescriptions;
        }

        private static void JoinWithDirectories(IBenefitProxy proxy, List<PrescriptionsCustomReport> prescriptions)
        {
            // Recurses into each Child list so that header rows and their child rows both get
            // their directory text.
            Directory.JoinWith(proxy, prescriptions);
            foreach (PrescriptionsCustomReport prescription in prescriptions)
                if (prescription.Child != null)
                    JoinWithDirectories(proxy, prescription.Child);

        }

        private static List<PrescriptionsCustomReport> Convert(List<GroupingResult> groupingResult, List<CustomReportGrouping> grouping)
        {
            if (groupingResult == null)
                return null;

            // поучаем список детей
            var list = new List<PrescriptionsCustomReport>();

            // Removed once, before the loop, so every header's children are converted from the
            // remaining groupings starting at index 0.
            CustomReportGrouping currGrouping = grouping[0];
            grouping.RemoveAt(0);

            PrescriptionsCustomReport prescription;
            foreach (var result in groupingResult)
            {
                prescription = new PrescriptionsCustomReport();
                // заполняем поля
                prescription.SetField(currGrouping, result);

                prescription.SetTotals(result);

                // A result with no sub-list gets no children and keeps its own totals.
                if (result.List != null && result.List.Count > 0)
                {
                    prescription.Child = ConvertLevel(result.List, grouping, 0, null, null);
                }
                list.Add(prescription);
            }

            return list;
        }

        private static List<PrescriptionsCustomReport> ConvertLevel(List<GroupingResult> prescriptions, 
            List<CustomReportGrouping> grouping, int level, List<PrescriptionsCustomReport> result, PrescriptionsCustomReport current)
        {
            // The top call passes null for result and current; recursive calls share one result
            // list and pass the row being built.
            if (result == null)
                result = new List<PrescriptionsCustomReport>();

            bool isCurrentUsed = false;
            // Marks where this call's output starts in the shared list; the insert position below
            // counts rows added since then.
            int startCount = result.Count;
            PrescriptionsCustomReport item;
            foreach (var prescription in prescriptions)
            {
                item = null;

                // At level 0 each result starts a fresh row appended to the end.
                if (current == null) 
                {
                    item = new PrescriptionsCustomReport();
                    result.Add(item);
                }
                else if (result.Contains(current) && !isCurrentUsed)
                {
                    // The first child of the current row fills that row itself instead of creating
                    // a new one.
                    item = current;
                    isCurrentUsed = true;
                }
                else if (result.Contains(current))
                {
                    // Each later child gets a clone of the parent as it stands now. That includes
                    // fields the previous sibling set at this level and deeper. The clone goes
                    // after the rows already built from the parent, and SetField then overwrites
                    // this level's field.
                    if (isCurrentUsed)
                    {
                        item = current.Clone();
                        // Example: at level 1 the list is [r0] and startCount is 1. The first
                        // child reuses r0; the second clones it and inserts at 0 + 1 + (1 - 1) =
                        // 1, giving [r0, clone].
                        result.Insert(result.IndexOf(current) + 1 + (result.Count - startCount), item);
                    }
                }

                // Trace: with groupings [A, B], results A1 with children B1 and B2, and A2 with
                // child B3 become the rows A1/B1, A1/B2 and A2/B3.
                item.SetField(grouping[level], prescription);

                item.SetTotals(prescription);

                if (prescription.List != null && prescription.List.Count > 0)
                {
                    // The recursion adds rows to the shared list and returns it; reassigning
                    // result keeps the same list.
                    result = ConvertLevel(prescription.List, grouping, level + 1, result, item);
                }
            }

            return result;
        }

    }
}
