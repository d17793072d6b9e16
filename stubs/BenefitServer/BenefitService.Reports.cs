// Part of the stand-in central service (stubs/BenefitServer): reports. The reports on pensioners,
// disabled persons, ПП 890, categories and nosologies are computed from the stored patients, benefits
// and prescriptions; the others answer an empty report until their screens compute them.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GALBERIX.DorroDex.Entities.Benefit;
using GALBERIX.DorroDex.Entities.Directories;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.ONLSReport;
using GALBERIX.DorroDex.Entities.Person.Patients;
using GALBERIX.DorroDex.Entities.Prescriptions;
using GALBERIX.DorroDex.Entities.ReportEntities;
using GALBERIX.DorroDex.Entities.ReportEntities.CustomReports;
using GALBERIX.DorroDex.Entities.ReportEntities.DisabledReport;
using GALBERIX.DorroDex.Entities.ReportEntities.PensionerReport;
using GALBERIX.DorroDex.Entities.ReportEntities.PP890;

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
        /// отпущенные в своих периодах; границы включительно, незаданная граница не ограничивает
        /// </summary>
        private void ReportPrescriptions(Budget budget, Guid? hcuId, DateTime? writeOutStartDate, DateTime? writeOutEndDate, DateTime? releaseStartDate, DateTime? releaseEndDate,
            out List<Prescription> written, out List<Prescription> released)
        {
            Func<DateTime?, DateTime?, DateTime?, bool> within = (date, start, end) => date.HasValue && (!start.HasValue || date.Value.Date >= start.Value.Date) && (!end.HasValue || date.Value.Date <= end.Value.Date);
            List<Prescription> prescriptions = _store.All<Prescription>().Where(p => p.BenefitId.HasValue && _store.Find<Benefit>(p.BenefitId) != null
                && (budget == Budget.All || p.FinanceSource == (byte)budget) && (!hcuId.HasValue || Equals(EntityFields.Get(p, "_writeOutInstitutionId"), hcuId.Value))).ToList();
            written = prescriptions.Where(p => within(p.WriteOutDate, writeOutStartDate, writeOutEndDate)).ToList();
            released = prescriptions.Where(p => within(p.ReleaseDate, releaseStartDate, releaseEndDate)).ToList();
        }
        public List<GroupingResult> GetRemainsCustomReport(List<CustomReportGrouping> grouping, Dictionary<CustomReportFilters, object> filters, Guid userId) { return RemainsReport(grouping, filters); }
        public List<GroupingResult> GetPrescriptionCustomReport(List<CustomReportGrouping> grouping, Dictionary<CustomReportFilters, object> filters, Guid userId) { return new List<GroupingResult>(); }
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
        public DataSet GetHcuPharmacyReference(Guid userId) { return new DataSet(); }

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
        /// Рецепты по льготам benefits, выписанные (released = false) или отпущенные в периоде
        /// </summary>
        private List<Prescription> PeriodPrescriptions(List<Benefit> benefits, DateTime startDate, DateTime endDate, bool released)
        {
            return _store.All<Prescription>().Where(p => benefits.Any(b => b.Id == p.BenefitId)).Where(p =>
            {
                DateTime? date = released ? p.ReleaseDate : p.WriteOutDate;
                return date.HasValue && date.Value >= startDate && date.Value < endDate;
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
        /// Выписанные и отпущенные в периоде рецепты по препаратам и бюджетам
        /// </summary>
        private List<T> PrescriptionsByDrug<T>(List<Benefit> benefits, DateTime startDate, DateTime endDate) where T : new()
        {
            List<Prescription> written = PeriodPrescriptions(benefits, startDate, endDate, false);
            List<Prescription> released = PeriodPrescriptions(benefits, startDate, endDate, true);
            List<T> result = new List<T>();
            foreach (int? drugId in written.Select(p => p.WriteOutDrugId).Union(released.Select(p => p.ReleaseDrugId ?? p.WriteOutDrugId)).Distinct())
            {
                DrugView drug = drugId.HasValue ? _store.Find<DrugView>(drugId.Value) : null;
                List<Prescription> drugReleased = released.Where(p => (p.ReleaseDrugId ?? p.WriteOutDrugId) == drugId).ToList();
                List<Prescription> fed = drugReleased.Where(p => p.FinanceSource == (byte)Budget.Federal).ToList();
                List<Prescription> reg = drugReleased.Except(fed).ToList();
                result.Add(EntityFields.Create<T>("_pharmCode", drug == null ? Convert.ToString(drugId) : drug.Code,
                    "_pharmName", drug == null ? null : drug.Name, "_mnn", drug == null ? null : drug.Name,
                    "_writeoutFedPrescCount", written.Count(p => p.WriteOutDrugId == drugId && p.FinanceSource == (byte)Budget.Federal),
                    "_writeoutRegPrescCount", written.Count(p => p.WriteOutDrugId == drugId && p.FinanceSource != (byte)Budget.Federal),
                    "_servedFedPatients", fed.Select(PatientOf).Distinct().Count(), "_releasedFedPresCount", fed.Count,
                    "_releasedFedPresSum", fed.Sum(p => p.ReleasePrice * p.ReleaseСount),
                    "_servedRegPatients", reg.Select(PatientOf).Distinct().Count(), "_releasedRegPresCount", reg.Count,
                    "_releasedRegPresSum", reg.Sum(p => p.ReleasePrice * p.ReleaseСount)));
            }
            return result;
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
