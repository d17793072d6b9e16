// Part of the stand-in central service (stubs/BenefitServer): reports. The reports on pensioners,
// disabled persons, ПП 890, categories and nosologies are computed from the stored patients, benefits
// and prescriptions; the others answer an empty report until their screens compute them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GALBERIX.DorroDex.Entities.Benefit;
using GALBERIX.DorroDex.Entities.ConstRefs;
using GALBERIX.DorroDex.Entities.Directories;
using GALBERIX.DorroDex.Entities.Documents;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.ONLSReport;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Person;
using GALBERIX.DorroDex.Entities.Person.Patients;
using GALBERIX.DorroDex.Entities.Prescriptions;
using GALBERIX.DorroDex.Entities.ReportEntities;
using GALBERIX.DorroDex.Entities.ReportEntities.CustomReports;
using GALBERIX.DorroDex.Entities.ReportEntities.DisabledReport;
using GALBERIX.DorroDex.Entities.ReportEntities.PensionerReport;
using GALBERIX.DorroDex.Entities.ReportEntities.PP890;
using GALBERIX.ValidationErrors;

namespace BenefitServer
{
    public partial class BenefitService
    {
        /// <summary>
        /// По льготной категории: пациенты, выписанные и отпущенные рецепты (см. ReportPrescriptions)
        /// </summary>
        public List<PrReportByBenefit> GetPrReportByBenefit(Budget budget, Guid? hcuId, DateTime? writeOutStartDate, DateTime? writeOutEndDate, DateTime? releaseStartDate, DateTime? releaseEndDate, Guid userId)
        {
            List<Prescription> written, released;
            ReportPrescriptions(budget, hcuId, writeOutStartDate, writeOutEndDate, releaseStartDate, releaseEndDate, out written, out released);
            return written.Union(released).GroupBy(p => _store.Find<Benefit>(p.BenefitId).BenefitCategoryId).Select(g =>
            {
                BenefitCategory category = _store.Find<BenefitCategory>(g.Key) ?? new BenefitCategory();
                return EntityFields.Create<PrReportByBenefit>("_benefitCategoryId", g.Key, "_benefitCode", category.Code, "_benefitType", category.CategoryType,
                    "_patientCount", (int?)g.Select(PatientOf).Distinct().Count(), "_writeOutPrCount", (int?)g.Count(written.Contains), "_releasedPrCount", (int?)g.Count(released.Contains));
            }).ToList();
        }

        /// <summary>
        /// По диагнозу льготы: пациенты, выписанные и отпущенные рецепты (см. ReportPrescriptions)
        /// </summary>
        public List<PrReportByNosology> GetPrReportByNosology(Budget budget, Guid? hcuId, DateTime? writeOutStartDate, DateTime? writeOutEndDate, DateTime? releaseStartDate, DateTime? releaseEndDate, Guid userId)
        {
            List<Prescription> written, released;
            ReportPrescriptions(budget, hcuId, writeOutStartDate, writeOutEndDate, releaseStartDate, releaseEndDate, out written, out released);
            return written.Union(released).GroupBy(p => _store.Find<Benefit>(p.BenefitId).DiseaseId).Select(g =>
            {
                Disease disease = _store.Find<Disease>(g.Key) ?? new Disease();
                return EntityFields.Create<PrReportByNosology>("_deseaseId", g.Key, "_deseaseCode", disease.Code, "_deseaseName", disease.Name,
                    "_patientCount", (int?)g.Select(PatientOf).Distinct().Count(), "_writeOutPrCount", (int?)g.Count(written.Contains), "_releasedPrCount", (int?)g.Count(released.Contains));
            }).ToList();
        }

        /// <summary>
        /// Рецепты по льготам бюджета budget (All — любого) ЛПУ hcuId (null — любого), выписанные и
        /// отпущенные (в состоянии «отпущен») в своих периодах; границы включительно, незаданная граница не ограничивает
        /// </summary>
        private void ReportPrescriptions(Budget budget, Guid? hcuId, DateTime? writeOutStartDate, DateTime? writeOutEndDate, DateTime? releaseStartDate, DateTime? releaseEndDate,
            out List<Prescription> written, out List<Prescription> released)
        {
            Func<DateTime?, DateTime?, DateTime?, bool> within = (date, start, end) => date.HasValue && (!start.HasValue || date.Value.Date >= start.Value.Date) && (!end.HasValue || date.Value.Date <= end.Value.Date);
            List<Prescription> prescriptions = _store.All<Prescription>().Where(p => p.BenefitId.HasValue && _store.Find<Benefit>(p.BenefitId) != null
                && (budget == Budget.All || p.FinanceSource == (byte)budget) && (!hcuId.HasValue || Equals(EntityFields.Get(p, "_writeOutInstitutionId"), hcuId.Value))).ToList();
            written = prescriptions.Where(p => within(p.WriteOutDate, writeOutStartDate, writeOutEndDate)).ToList();
            released = prescriptions.Where(p => p.State == PrescriptionState.Released && within(p.ReleaseDate, releaseStartDate, releaseEndDate)).ToList();
        }
        /// <summary>
        /// Остатки и движение по строкам складских документов и отпусков рецептов (BenefitService.Stock): остаток на
        /// начало - строки документов до начала периода, приход и расход - положительные и
        /// отрицательные строки документов периода (границы включительно), остаток на конец - их итог;
        /// строки отбираются фильтрами и складываются в дерево по группировкам по порядку
        /// </summary>
        public List<GroupingResult> GetRemainsCustomReport(List<CustomReportGrouping> grouping, Dictionary<CustomReportFilters, object> filters, Guid userId)
        {
            filters = filters ?? new Dictionary<CustomReportFilters, object>();
            DateTime start = filters.ContainsKey(CustomReportFilters.StartDate) ? ((DateTime)filters[CustomReportFilters.StartDate]).Date : DateTime.MinValue;
            // Период без конца - один день его начала (остатки на дату)
            DateTime end = filters.ContainsKey(CustomReportFilters.EndDate) ? ((DateTime)filters[CustomReportFilters.EndDate]).Date
                : filters.ContainsKey(CustomReportFilters.StartDate) ? start : DateTime.MaxValue.Date;
            List<StockMove> rows = StockMoves()
                .Where(m => m.Date.Date <= end && (!filters.ContainsKey(CustomReportFilters.DocumentTypeList)
                    || ((IEnumerable)filters[CustomReportFilters.DocumentTypeList]).Cast<object>().Any(t => Convert.ToInt32(t) == (int)m.Type))
                    && Fits(m.Row, filters)).ToList();
            return Group(rows, grouping ?? new List<CustomReportGrouping>(), 0, start);
        }

        /// <summary>
        /// Строка остатка подходит фильтрам организаций, отделов, препаратов, поставщиков, производителей
        /// и бюджета
        /// </summary>
        private bool Fits(WarehouseDrugs row, Dictionary<CustomReportFilters, object> filters)
        {
            Func<CustomReportFilters, object, bool> inList = (filter, value) => !filters.ContainsKey(filter) || !(filters[filter] is IEnumerable)
                || ((IEnumerable)filters[filter]).Cast<object>().Any(v => Equals(v, value));
            object budget;
            DrugView drug = row.DrugId.HasValue ? FindDrugView(row.DrugId.Value) : null;
            return inList(CustomReportFilters.OrganizationList, row.OrganizationId) && inList(CustomReportFilters.WarehouseDivisionList, row.WarehouseDivisionID)
                && inList(CustomReportFilters.DrugGroupList, drug == null ? row.DrugId : drug.GroupId)
                && inList(CustomReportFilters.ContractorList, row.ContractorId) && inList(CustomReportFilters.ProducerList, row.ProducerId)
                && (!filters.TryGetValue(CustomReportFilters.Budget, out budget) || budget == null || Convert.ToByte(budget) == (byte)Budget.All || Equals(row.Budget, Convert.ToByte(budget)));
        }

        /// <summary>
        /// Группы уровня level: ключ и текст группировки, итоги строк группы и следующий уровень
        /// </summary>
        private List<GroupingResult> Group(List<StockMove> rows, List<CustomReportGrouping> grouping, int level, DateTime start)
        {
            if (level >= grouping.Count)
                return null;
            var result = new List<GroupingResult>();
            // Строки группируются по ключу; текст группы - первый заданный у ее строк
            foreach (var group in rows.GroupBy(r => GroupKey(grouping[level], r).Key))
            {
                var list = group.ToList();
                string text = list.Select(r => GroupKey(grouping[level], r).Value).FirstOrDefault(t => t != null);
                var item = new GroupingResult(group.Key, text, Group(list, grouping, level + 1, start));
                Func<StockMove, bool> before = r => r.Date.Date < start;
                item.StartCount = list.Where(before).Sum(r => r.Row.DecimalCount);
                item.StartSumPrice = list.Where(before).Sum(r => r.Row.DecimalCount * r.Row.Price);
                item.InputCount = list.Where(r => !before(r) && r.Row.DecimalCount > 0).Sum(r => r.Row.DecimalCount);
                item.InputSumPrice = list.Where(r => !before(r) && r.Row.DecimalCount > 0).Sum(r => r.Row.DecimalCount * r.Row.Price);
                item.OutputCount = -list.Where(r => !before(r) && r.Row.DecimalCount < 0).Sum(r => r.Row.DecimalCount);
                item.OutputSumPrice = -list.Where(r => !before(r) && r.Row.DecimalCount < 0).Sum(r => r.Row.DecimalCount * r.Row.Price);
                item.FinishCount = item.StartCount + item.InputCount - item.OutputCount;
                item.FinishSumPrice = item.StartSumPrice + item.InputSumPrice - item.OutputSumPrice;
                result.Add(item);
            }
            return result;
        }

        /// <summary>
        /// Ключ (того типа, что ждет RemainsCustomReport.SetField) и текст группы строки
        /// </summary>
        private KeyValuePair<object, string> GroupKey(CustomReportGrouping grouping, StockMove move)
        {
            WarehouseDrugs row = move.Row;
            switch (grouping)
            {
                case CustomReportGrouping.Drug:
                    return new KeyValuePair<object, string>(row.DrugId, row.DrugName);
                case CustomReportGrouping.DrugCode:
                    DrugView drug = row.DrugId.HasValue ? FindDrugView(row.DrugId.Value) : null;
                    int code = drug == null ? row.DrugId ?? 0 : drug.GroupId;
                    return new KeyValuePair<object, string>(code, code.ToString());
                case CustomReportGrouping.Organization:
                    return new KeyValuePair<object, string>(row.OrganizationId ?? Guid.Empty, row.OrganizationName);
                case CustomReportGrouping.WarehouseDivision:
                    return new KeyValuePair<object, string>(row.WarehouseDivisionID ?? 0, row.WarehouseDivisionName);
                case CustomReportGrouping.Contractor:
                    return new KeyValuePair<object, string>(row.ContractorId ?? Guid.Empty, row.Contractor);
                case CustomReportGrouping.Producer:
                    return new KeyValuePair<object, string>(row.ProducerId ?? Guid.Empty, row.Producer);
                case CustomReportGrouping.DrugSeries:
                    return new KeyValuePair<object, string>(row.Series, row.Series);
                case CustomReportGrouping.Price:
                    return new KeyValuePair<object, string>(row.Price, row.Price.ToString());
                case CustomReportGrouping.ExpDate:
                    return new KeyValuePair<object, string>(row.ExpirationDate ?? DateTime.MinValue, Convert.ToString(row.ExpirationDate));
                case CustomReportGrouping.DocumentDate:
                    return new KeyValuePair<object, string>((DateTime?)move.Date.Date, move.Date.ToShortDateString());
                case CustomReportGrouping.DocumentText:
                    // Группа - текст документа: карточка товара читает его из Id группы
                    string documentText = move.Number + " от " + move.Date.ToShortDateString();
                    return new KeyValuePair<object, string>(documentText, documentText);
                case CustomReportGrouping.DocumentType:
                    return new KeyValuePair<object, string>((int)move.Type, TypeName(move.Type));
                case CustomReportGrouping.InputDocNum:
                    return new KeyValuePair<object, string>(move.Number, move.Number);
                case CustomReportGrouping.HCU:
                    return new KeyValuePair<object, string>(row.HcuId ?? Guid.Empty, row.HcuName);
                case CustomReportGrouping.Certificate:
                    return new KeyValuePair<object, string>(row.CertificateId, row.CertificateNumber);
                case CustomReportGrouping.SourceOrganization:
                case CustomReportGrouping.DestinationOrganization:
                    // Отправитель - место, откуда строки документа ушли (для прихода - поставщик),
                    // получатель - место, куда пришли
                    List<WarehouseDrugs> documentRows;
                    lock (_stockRows)
                        documentRows = _stockRows[move.Key];
                    WarehouseDrugs place = documentRows.FirstOrDefault(r => grouping == CustomReportGrouping.SourceOrganization ? r.DecimalCount < 0 : r.DecimalCount > 0);
                    Guid? organizationId = place != null ? place.OrganizationId : grouping == CustomReportGrouping.SourceOrganization ? row.ContractorId : null;
                    return new KeyValuePair<object, string>(organizationId ?? Guid.Empty, null);
                default:
                    throw new BusinessLogicException("Указанная группировка не предусмотрена: " + grouping);
            }
        }
        /// <summary>
        /// Рецепты по льготам, отобранные фильтрами, в дереве по группировкам по порядку; итоги группы:
        /// число рецептов (StartCount), отпущенное количество (OutputCount) и его сумма (OutputSumPrice)
        /// </summary>
        public List<GroupingResult> GetPrescriptionCustomReport(List<CustomReportGrouping> grouping, Dictionary<CustomReportFilters, object> filters, Guid userId)
        {
            filters = filters ?? new Dictionary<CustomReportFilters, object>();
            List<Prescription> prescriptions = _store.All<Prescription>().Where(p => _store.Find<Benefit>(p.BenefitId) != null
                && _store.Find<Patient>(PatientOf(p)) != null && Fits(p, filters)).ToList();
            return GroupPrescriptions(prescriptions, grouping ?? new List<CustomReportGrouping>(), 0);
        }

        /// <summary>
        /// Рецепт подходит фильтрам ЛПУ, аптек, бюджета, врачей, категорий, диагнозов, препаратов,
        /// пациента, состояния, «7 нозологий» и периодов выписки и отпуска (отпущенный - в состоянии
        /// «отпущен»; границы включительно)
        /// </summary>
        private bool Fits(Prescription p, Dictionary<CustomReportFilters, object> filters)
        {
            Benefit benefit = _store.Find<Benefit>(p.BenefitId);
            Patient patient = _store.Find<Patient>(benefit.PatientId);
            DrugView drug = DrugOf(p);
            Func<CustomReportFilters, object, bool> inList = (filter, value) => !filters.ContainsKey(filter) || !(filters[filter] is IEnumerable)
                || ((IEnumerable)filters[filter]).Cast<object>().Any(v => Equals(v, value));
            Func<CustomReportFilters, DateTime?, bool> from = (filter, date) => !filters.ContainsKey(filter) || (date.HasValue && date.Value.Date >= ((DateTime)filters[filter]).Date);
            Func<CustomReportFilters, DateTime?, bool> to = (filter, date) => !filters.ContainsKey(filter) || (date.HasValue && date.Value.Date <= ((DateTime)filters[filter]).Date);
            object chosen;
            DateTime? released = p.State == PrescriptionState.Released ? p.ReleaseDate : null;
            return inList(CustomReportFilters.HcuList, EntityFields.Get(p, "_writeOutInstitutionId")) && inList(CustomReportFilters.PharmacyList, p.PharmacyId ?? Guid.Empty)
                && inList(CustomReportFilters.DoctorList, p.WriteOutDoctor) && inList(CustomReportFilters.BenefitCategoryList, benefit.BenefitCategoryId)
                && inList(CustomReportFilters.DiseaseList, benefit.DiseaseId) && inList(CustomReportFilters.DrugGroupList, drug == null ? (int?)null : drug.GroupId)
                && (!filters.TryGetValue(CustomReportFilters.Budget, out chosen) || chosen == null || Convert.ToByte(chosen) == (byte)Budget.All || Convert.ToByte(chosen) == p.FinanceSource)
                && (!filters.TryGetValue(CustomReportFilters.Patient, out chosen) || Equals(chosen, patient.Id))
                && (!filters.TryGetValue(CustomReportFilters.State, out chosen) || chosen == null || Convert.ToByte(chosen) == (byte)p.State)
                && (!filters.ContainsKey(CustomReportFilters.SevenNosology) || patient.SevenNosology)
                && from(CustomReportFilters.WriteOutStartDate, p.WriteOutDate) && to(CustomReportFilters.WriteOutEndDate, p.WriteOutDate)
                && from(CustomReportFilters.ReleaseStartDate, released) && to(CustomReportFilters.ReleaseEndDate, released);
        }

        private DrugView DrugOf(Prescription p)
        {
            int? drugId = p.ReleaseDrugId ?? WrittenDrugId(p);
            return drugId.HasValue ? FindDrugView(drugId.Value) : null;
        }

        /// <summary>
        /// Группы рецептов уровня level: ключ и текст группировки, итоги и следующий уровень
        /// </summary>
        private List<GroupingResult> GroupPrescriptions(List<Prescription> prescriptions, List<CustomReportGrouping> grouping, int level)
        {
            if (level >= grouping.Count)
                return null;
            var result = new List<GroupingResult>();
            foreach (var group in prescriptions.GroupBy(p => PrescriptionKey(grouping[level], p)))
            {
                List<Prescription> list = group.ToList();
                var item = new GroupingResult(group.Key.Key, group.Key.Value, GroupPrescriptions(list, grouping, level + 1));
                item.StartCount = list.Count;
                item.OutputCount = list.Where(p => p.State == PrescriptionState.Released).Sum(p => p.ReleaseСount);
                item.OutputSumPrice = list.Where(p => p.State == PrescriptionState.Released).Sum(p => p.ReleaseСount * p.ReleasePrice);
                result.Add(item);
            }
            return result;
        }

        /// <summary>
        /// Ключ (того типа, что ждет PrescriptionsCustomReport.SetField) и текст группы рецепта
        /// </summary>
        private KeyValuePair<object, string> PrescriptionKey(CustomReportGrouping grouping, Prescription p)
        {
            Benefit benefit = _store.Find<Benefit>(p.BenefitId);
            Patient patient = _store.Find<Patient>(benefit.PatientId);
            switch (grouping)
            {
                case CustomReportGrouping.HCU:
                    return new KeyValuePair<object, string>(EntityFields.Get(p, "_writeOutInstitutionId"), null);
                case CustomReportGrouping.Pharmasy:
                    return new KeyValuePair<object, string>(p.PharmacyId ?? Guid.Empty, null);
                case CustomReportGrouping.Doctor:
                case CustomReportGrouping.EmployeeNo:
                    return new KeyValuePair<object, string>(p.WriteOutDoctor, null);
                case CustomReportGrouping.Patient:
                    return new KeyValuePair<object, string>(patient.Id, patient.PersonFio);
                case CustomReportGrouping.Snils:
                    return new KeyValuePair<object, string>(patient.PersonSnils, patient.PersonSnils);
                case CustomReportGrouping.BirthDate:
                    return new KeyValuePair<object, string>(patient.PersonBirthDate ?? DateTime.MinValue, null);
                case CustomReportGrouping.InsurancePolicy:
                    return new KeyValuePair<object, string>(patient.PolicyNumber, patient.PolicyNumber);
                case CustomReportGrouping.BenefitCategory:
                case CustomReportGrouping.BenefitCategoryCode:
                    return new KeyValuePair<object, string>(benefit.BenefitCategoryId, null);
                case CustomReportGrouping.DiseaseCode:
                case CustomReportGrouping.DiseaseName:
                    return new KeyValuePair<object, string>(benefit.DiseaseId, null);
                case CustomReportGrouping.WriteOutDate:
                    return new KeyValuePair<object, string>(p.WriteOutDate.Date, null);
                case CustomReportGrouping.ReleaseDate:
                    return new KeyValuePair<object, string>(p.ReleaseDate, p.ReleaseDate.HasValue ? p.ReleaseDate.Value.ToShortDateString() : "");
                case CustomReportGrouping.State:
                    return new KeyValuePair<object, string>((byte)p.State, ConstDirectory.Inst.PrescriptionStateText.Where(s => Equals(s.Id, (byte)p.State)).Select(s => s.Value).FirstOrDefault());
                case CustomReportGrouping.Drug:
                    DrugView drug = DrugOf(p);
                    return new KeyValuePair<object, string>(drug == null ? null : (object)drug.GroupId, drug == null ? null : drug.Name);
                case CustomReportGrouping.Prescription:
                    return new KeyValuePair<object, string>(p.Id, p.PrescriptionSeries + " " + p.PrescriptionNumber);
                default:
                    throw new BusinessLogicException("Указанная группировка не предусмотрена: " + grouping);
            }
        }
        public List<PensionerReport> GetPensionerBenefits(DateTime startDate, DateTime endDate, Guid userId) { return PatientCounts<PensionerReport>(PeriodBenefits(startDate, endDate, IsPensioner), startDate, endDate); }
        public List<PensionerReportByMNN> GetPensionerPrescriptions(DateTime startDate, DateTime endDate, Guid userId) { return PrescriptionsByDrug<PensionerReportByMNN>(PeriodBenefits(startDate, endDate, IsPensioner), startDate, endDate); }
        public List<DisabledReport> GetDisabledBenefits(DateTime startDate, DateTime endDate, Guid userId) { return PatientCounts<DisabledReport>(PeriodBenefits(startDate, endDate, IsDisabled), startDate, endDate); }
        public List<DisabledReportByMNN> GetDisabledPrescriptions(DateTime startDate, DateTime endDate, Guid userId) { return PrescriptionsByDrug<DisabledReportByMNN>(PeriodBenefits(startDate, endDate, IsDisabled), startDate, endDate); }
        /// <summary>
        /// По льготе в периоде (конец включительно): категория, возраст и пол пациента, число выписанных (col_4)
        /// и отпущенных (col_7) по ней рецептов, пациент (col_8); обращений и заявок служба не хранит
        /// </summary>
        public List<DrugReportByCat> DrugReportByCat(DateTime startDate, DateTime endDate, Guid userId)
        {
            List<DrugReportByCat> result = new List<DrugReportByCat>();
            foreach (Benefit benefit in PeriodBenefits(startDate, endDate.AddDays(1), (p, c, d) => true))
            {
                Patient patient = _store.Find<Patient>(benefit.PatientId);
                List<Benefit> one = new List<Benefit> { benefit };
                result.Add(EntityFields.Create<DrugReportByCat>("_age", Age(patient), "_benefitCode", _store.Find<BenefitCategory>(benefit.BenefitCategoryId).Code,
                    "_sex", patient.Sex, "_col4", PeriodPrescriptions(one, startDate, endDate.AddDays(1), false).Count,
                    "_col7", PeriodPrescriptions(one, startDate, endDate.AddDays(1), true).Count, "_col8", (Guid?)benefit.PatientId));
            }
            return result;
        }
        public List<PP890Report> GetPP890Report(DateTime startDate, DateTime endDate, Guid userId) { return FederalPatients<PP890Report>(startDate, endDate, "_releaseCount", released => released.Count); }
        public List<PP890MoneyReport> GetPP890MoneyReport(DateTime startDate, DateTime endDate, Guid userId) { return FederalPatients<PP890MoneyReport>(startDate, endDate, "_releasePriceSum", released => released.Sum(r => r.ReleasePrice * r.ReleaseСount)); }
        /// <summary>
        /// Связи аптек с обслуживаемыми ЛПУ (Pharmacy_ID, HCU_ID), BuildHcuPharmacyAssociation
        /// </summary>
        public DataSet GetHcuPharmacyReference(Guid userId)
        {
            var result = new DataSet();
            DataTable links = result.Tables.Add("HcuPharmacy");
            links.Columns.Add("Pharmacy_ID", typeof(Guid));
            links.Columns.Add("HCU_ID", typeof(Guid));
            foreach (var link in BuildHcuPharmacyAssociation())
                links.Rows.Add(link.PharmacyId, link.HcuId);
            return result;
        }

        /// <summary>
        /// Пенсионер: к концу периода мужчине исполнилось 60 лет, женщине — 55
        /// </summary>
        private static bool IsPensioner(Patient patient, BenefitCategory category, DateTime endDate)
        {
            DateTime? birthDate = (DateTime?)EntityFields.Get(patient, "_birthDate");
            bool female = patient.Sex != null && patient.Sex.StartsWith("Ж", StringComparison.CurrentCultureIgnoreCase);
            return birthDate.HasValue && birthDate.Value.AddYears(female ? 55 : 60) <= endDate;
        }

        /// <summary>
        /// Инвалид: льгота по категории, в названии которой есть слово «инвалид»
        /// </summary>
        private static bool IsDisabled(Patient patient, BenefitCategory category, DateTime endDate)
        {
            return category.Name != null && category.Name.IndexOf("инвалид", StringComparison.CurrentCultureIgnoreCase) >= 0;
        }

        /// <summary>
        /// Льготы, действующие в периоде (установлены до его конца и не сняты до его начала), тех
        /// пациентов и категорий, что подходят отчету
        /// </summary>
        private List<Benefit> PeriodBenefits(DateTime startDate, DateTime endDate, Func<Patient, BenefitCategory, DateTime, bool> fits)
        {
            return _store.All<Benefit>().Where(b => b.SetupDate < endDate && (!b.CancelDate.HasValue || b.CancelDate.Value >= startDate)
                && _store.Find<Patient>(b.PatientId) != null && _store.Find<BenefitCategory>(b.BenefitCategoryId) != null
                && fits(_store.Find<Patient>(b.PatientId), _store.Find<BenefitCategory>(b.BenefitCategoryId), endDate)).ToList();
        }

        private bool IsFederal(Benefit benefit)
        {
            return string.Equals(_store.Find<BenefitCategory>(benefit.BenefitCategoryId).CategoryType, "Федеральная", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// Рецепты по льготам benefits, выписанные (released = false) или отпущенные в периоде;
        /// отпущен рецепт в состоянии «отпущен» (дату отпуска карточка аптеки ставит уже при открытии)
        /// </summary>
        private List<Prescription> PeriodPrescriptions(List<Benefit> benefits, DateTime startDate, DateTime endDate, bool released)
        {
            return _store.All<Prescription>().Where(p => benefits.Any(b => b.Id == p.BenefitId)).Where(p =>
            {
                DateTime? date = released ? p.ReleaseDate : p.WriteOutDate;
                return date.HasValue && date.Value >= startDate && date.Value < endDate && (!released || p.State == PrescriptionState.Released);
            }).ToList();
        }

        private Guid PatientOf(Prescription prescription)
        {
            return _store.Find<Benefit>(prescription.BenefitId).PatientId;
        }

        /// <summary>
        /// Число пациентов с льготой в периоде по бюджетам и число обслуженных (получивших лекарство)
        /// </summary>
        private List<T> PatientCounts<T>(List<Benefit> benefits, DateTime startDate, DateTime endDate) where T : new()
        {
            List<Guid> federal = benefits.Where(IsFederal).Select(b => b.PatientId).Distinct().ToList();
            List<Guid> regional = benefits.Where(b => !IsFederal(b)).Select(b => b.PatientId).Distinct().ToList();
            List<Prescription> released = PeriodPrescriptions(benefits, startDate, endDate, true);
            List<Guid> servedFederal = released.Where(p => p.FinanceSource == (byte)Budget.Federal).Select(PatientOf).Distinct().ToList();
            List<Guid> servedRegional = released.Where(p => p.FinanceSource != (byte)Budget.Federal).Select(PatientOf).Distinct().ToList();
            return new List<T> { EntityFields.Create<T>("_patientCount", benefits.Select(b => b.PatientId).Distinct().Count(),
                "_federalPatientCount", federal.Count, "_regionalPatientCount", regional.Count,
                "_fedPatientWithRegBudgetCount", federal.Count(regional.Contains),
                "_servedFederalPatientCount", servedFederal.Count, "_servedRegionalPatientCount", servedRegional.Count,
                "_servedFedPatientWithRegBudgetCount", servedRegional.Count(federal.Contains),
                "_servedPatientCount", servedFederal.Union(servedRegional).Count()) };
        }

        /// <summary>
        /// Выписанные и отпущенные в периоде рецепты по препаратам (WrittenDrugId) и бюджетам; МНН -
        /// наименование ЛС, если оно само МНН, иначе его МНН (DrugName.MnnId)
        /// </summary>
        private List<T> PrescriptionsByDrug<T>(List<Benefit> benefits, DateTime startDate, DateTime endDate) where T : new()
        {
            List<Prescription> written = PeriodPrescriptions(benefits, startDate, endDate, false);
            List<Prescription> released = PeriodPrescriptions(benefits, startDate, endDate, true);
            List<T> result = new List<T>();
            foreach (int? drugId in written.Select(WrittenDrugId).Union(released.Select(p => p.ReleaseDrugId ?? WrittenDrugId(p))).Distinct())
            {
                DrugView drug = drugId.HasValue ? FindDrugView(drugId.Value) : null;
                DrugName name = drug == null ? null : _store.Find<DrugName>(drug.DrugNameId);
                DrugName mnn = name == null || name.IsMnn || !name.MnnId.HasValue ? name : _store.Find<DrugName>(name.MnnId);
                List<Prescription> drugReleased = released.Where(p => (p.ReleaseDrugId ?? WrittenDrugId(p)) == drugId).ToList();
                List<Prescription> fed = drugReleased.Where(p => p.FinanceSource == (byte)Budget.Federal).ToList();
                List<Prescription> reg = drugReleased.Except(fed).ToList();
                result.Add(EntityFields.Create<T>("_pharmCode", drug == null ? Convert.ToString(drugId) : drug.Code,
                    "_pharmName", drug == null ? null : drug.Name, "_mnn", mnn == null ? null : mnn.Name,
                    "_writeoutFedPrescCount", written.Count(p => WrittenDrugId(p) == drugId && p.FinanceSource == (byte)Budget.Federal),
                    "_writeoutRegPrescCount", written.Count(p => WrittenDrugId(p) == drugId && p.FinanceSource != (byte)Budget.Federal),
                    "_servedFedPatients", fed.Select(PatientOf).Distinct().Count(), "_releasedFedPresCount", fed.Count,
                    "_releasedFedPresSum", fed.Sum(p => p.ReleasePrice * p.ReleaseСount),
                    "_servedRegPatients", reg.Select(PatientOf).Distinct().Count(), "_releasedRegPresCount", reg.Count,
                    "_releasedRegPresSum", reg.Sum(p => p.ReleasePrice * p.ReleaseСount)));
            }
            return result;
        }

        /// <summary>
        /// ЛС, на которое выписан рецепт; у выписанного по наименованию (служба хранит только его,
        /// WriteOutDrugNameId) - отпущенное по нему ЛС, а до отпуска - первое ЛС этого наименования
        /// (DrugDirectory.NameId) или, если это МНН, его торговых наименований (DrugName.MnnId)
        /// </summary>
        private int? WrittenDrugId(Prescription p)
        {
            if (p.WriteOutDrugId.HasValue || p.ReleaseDrugId.HasValue || !p.WriteOutDrugNameId.HasValue)
                return p.WriteOutDrugId ?? p.ReleaseDrugId;
            List<int> names = _store.All<DrugName>().Where(n => n.Id == p.WriteOutDrugNameId || n.MnnId == p.WriteOutDrugNameId).Select(n => n.Id.Value).ToList();
            return _store.All<DrugDirectory>().Where(d => names.Contains(d.NameId)).OrderBy(d => d.NameId != p.WriteOutDrugNameId).Select(d => d.Id).FirstOrDefault();
        }

        /// <summary>
        /// По пациенту с федеральной льготой в периоде (конец включительно): код категории, число
        /// федеральных льгот, возраст, пол и итог valueField по отпущенным за счет федерального бюджета рецептам
        /// </summary>
        private List<T> FederalPatients<T>(DateTime startDate, DateTime endDate, string valueField, Func<List<Prescription>, object> value) where T : new()
        {
            List<Benefit> benefits = PeriodBenefits(startDate, endDate.AddDays(1), (p, c, d) => true).Where(IsFederal).ToList();
            List<Prescription> released = PeriodPrescriptions(benefits, startDate, endDate.AddDays(1), true).Where(p => p.FinanceSource == (byte)Budget.Federal).ToList();
            return benefits.GroupBy(b => b.PatientId).Select(g =>
            {
                Patient patient = _store.Find<Patient>(g.Key);
                return EntityFields.Create<T>("_personId", g.Key, "_benefitCategoryCode", _store.Find<BenefitCategory>(g.First().BenefitCategoryId).Code,
                    "_federalBenefitsCount", g.Count(), "_personAge", Age(patient), "_sex", patient.Sex,
                    valueField, value(released.Where(r => PatientOf(r) == g.Key).ToList()));
            }).ToList();
        }

        private static int Age(Patient patient)
        {
            DateTime? birthDate = (DateTime?)EntityFields.Get(patient, "_birthDate");
            return birthDate.HasValue ? DateTime.Today.Year - birthDate.Value.Year - (DateTime.Today.DayOfYear < birthDate.Value.DayOfYear ? 1 : 0) : 0;
        }

        /// <summary>
        /// Рецепты по льготам для отчета ОНЛС: бюджет, даты, состояние, данные пациента, сумма отпуска
        /// и число федеральных льгот пациента
        /// </summary>
        private IEnumerable<ONLSReportView> BuildONLSReportView()
        {
            foreach (Prescription prescription in _store.All<Prescription>())
            {
                Benefit benefit = _store.Find<Benefit>(prescription.BenefitId);
                Patient patient = benefit == null ? null : _store.Find<Patient>(benefit.PatientId);
                BenefitCategory category = patient == null ? null : _store.Find<BenefitCategory>(benefit.BenefitCategoryId);
                if (category == null)
                    continue;
                yield return EntityFields.Create<ONLSReportView>("_id", prescription.Id.Value, "_budget", prescription.FinanceSource,
                    "_releaseDate", prescription.ReleaseDate ?? DateTime.MinValue, "_writeOutDate", prescription.WriteOutDate,
                    "_state", (byte)prescription.State, "_personId", patient.Id.Value, "_personAge", Age(patient), "_sex", patient.Sex,
                    "_isSevenNosology", patient.SevenNosology, "_benefitCategoryCode", category.Code,
                    "_benefitBudget", (byte)(IsFederal(benefit) ? Budget.Federal : Budget.Regional),
                    "_releasePriceSum", prescription.ReleasePrice * prescription.ReleaseСount,
                    "_federalBenefitsCount", _store.All<Benefit>().Count(b => b.PatientId == patient.Id && b.Active && !b.CancelDate.HasValue && IsFederal(b)));
            }
        }

        /// <summary>
        /// Список льготников: льгота с данными пациента, категории, документа, бюджетом по типу
        /// категории и ЛПУ поставившего ее врача
        /// </summary>
        private IEnumerable<BenefitShortView> BuildBenefitShortView()
        {
            foreach (Benefit b in _store.All<Benefit>())
            {
                Patient p = _store.Find<Patient>(b.PatientId);
                BenefitCategory c = _store.Find<BenefitCategory>(b.BenefitCategoryId);
                if (p == null || c == null)
                    continue;
                Employee doctor = _store.Find<Employee>(b.SetupDoctorId) ?? new Employee();
                yield return EntityFields.Create<BenefitShortView>("_patientFio", p.PersonFio, "_patientBirth", p.PersonBirthDate ?? DateTime.MinValue,
                    "_patientSnils", p.PersonSnils, "_patientPolicyNumber", p.PolicyNumber, "_patientId", b.PatientId,
                    "_benefitBudget", (byte)(IsFederal(b) ? Budget.Federal : Budget.Regional), "_cancelDate", b.CancelDate, "_setupDate", b.SetupDate,
                    "_benefitCategoryCode", c.Code, "_documentSeries", b.DocumentSeries, "_documentNumber", b.DocumentNumber,
                    "_setupHcuId", doctor.OrganizationId, "_registrationAddress", p.RegistrationAddress, "_active", b.Active);
            }
        }

        /// <summary>
        /// Льготы пациентов для отчетов: возраст, пол, категория и бюджет льготы, даты установки и снятия
        /// </summary>
        private IEnumerable<ONLSBenefitView> BuildONLSBenefitView()
        {
            foreach (Benefit benefit in _store.All<Benefit>())
            {
                Patient patient = _store.Find<Patient>(benefit.PatientId);
                BenefitCategory category = _store.Find<BenefitCategory>(benefit.BenefitCategoryId);
                if (patient == null || category == null)
                    continue;
                yield return EntityFields.Create<ONLSBenefitView>("_id", benefit.PatientId, "_personAge", Age(patient), "_sex", patient.Sex,
                    "_isSevenNosology", patient.SevenNosology, "_benefitCategoryCode", category.Code, "_budget", (byte)(IsFederal(benefit) ? Budget.Federal : Budget.Regional),
                    "_setupDate", benefit.SetupDate, "_cancelDate", benefit.CancelDate);
            }
        }
    }
}
