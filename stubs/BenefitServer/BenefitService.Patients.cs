// Part of the stand-in central service (stubs/BenefitServer): patients and benefits (and their imports).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Benefit;
using GALBERIX.DorroDex.Entities.ConstRefs;
using GALBERIX.DorroDex.Entities.Directories;
using GALBERIX.DorroDex.Entities.Import.Foms;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Person;
using GALBERIX.DorroDex.Entities.Person.Patients;
using Benefit = GALBERIX.DorroDex.Entities.Benefit.Benefit;
using FederalDoctorCertificate = GALBERIX.DorroDex.Entities.Import.FederalDoctorCertificate;
using Pfr = GALBERIX.DorroDex.Entities.Import.Pfr;

namespace BenefitServer
{
    public partial class BenefitService
    {
        /// <summary>
        /// Постоянные справочники службы, которые клиент только читает: виды документов на льготу
        /// (запись "Не задан" клиент знает по идентификатору) и причины снятия с учета
        /// </summary>
        private void AddBenefitReferences()
        {
            _store.Save(EntityFields.Create<BenefitDocumentType>("_id", ConstDirectory.Inst.BenefitDocumentTypeNotSet, "_name", "Не задан", "_availableForRegBudget", true));
            _store.Save(EntityFields.Create<BenefitDocumentType>("_name", "Удостоверение", "_availableForRegBudget", true));
            _store.Save(EntityFields.Create<BenefitDocumentType>("_name", "Справка МСЭ", "_availableForRegBudget", false));
            foreach (string name in new[] { "Смерть", "Выезд из региона", "Окончание срока льготы", "Отказ от льгот" })
                _store.Save(EntityFields.Create<BenefitCancelReason>("_name", name));
        }

        public Guid AddBenefit(Benefit benefit, Guid userId) { return SaveGuid(benefit); }

        /// <summary>
        /// Снятие с учета: льгота остается с датой, причиной и врачом снятия и больше не действует
        /// </summary>
        public void RemoveBenefit(Benefit benefit, Guid userId)
        {
            EntityFields.Set(benefit, "_active", false);
            _store.Save(benefit);
        }

        /// <summary>
        /// Сохраняет пациента; новому даются идентификаторы пациента и полиса
        /// </summary>
        public Patient SavePatient(Patient patient, Guid userId)
        {
            if (patient.InsurancePolicyId == Guid.Empty)
                patient.InsurancePolicyId = Guid.NewGuid();
            Organization company = _store.Find<Organization>(patient.InsuranceCompanyId);
            EntityFields.Set(patient, "_insuranceCompany", company == null ? null : company.FullName);
            _store.Save(patient);
            return patient;
        }

        /// <summary>
        /// Переносит льготы удаляемого пациента оставляемому и удаляет его. Возвращает число
        /// льготных категорий, действующих у оставленного пациента более одного раза.
        /// </summary>
        public int MergePatients(Guid patientId, Guid delPatientId, Guid userId)
        {
            if (_store.Find<Patient>(patientId) == null || _store.Find<Patient>(delPatientId) == null || patientId == delPatientId)
                throw new ArgumentException("Пациенты для слияния не найдены");
            foreach (Benefit benefit in _store.All<Benefit>().Where(b => b.PatientId == delPatientId))
                EntityFields.Set(benefit, "_patientId", patientId);
            _store.Remove(typeof(Patient), delPatientId);
            return _store.All<Benefit>().Where(b => b.PatientId == patientId && b.Active)
                .GroupBy(b => b.BenefitCategoryId).Count(g => g.Count() > 1);
        }

        /// <summary>
        /// Возможные двойники пациентов: та же дата рождения и то же имя, фамилия отличается не
        /// более чем на distance букв. В ответе только пациенты, у которых двойники есть.
        /// </summary>
        public List<ShortPatientView> FindDublicates(List<Guid> patients, int distance)
        {
            var result = new List<ShortPatientView>();
            List<Patient> all = _store.All<Patient>();
            foreach (Patient patient in all.Where(p => patients.Contains(p.Id.Value)))
            {
                List<PatientInfo> twins = all.Where(p => p.Id != patient.Id && p.PersonBirthDate == patient.PersonBirthDate
                        && string.Equals(p.FirstName, patient.FirstName, StringComparison.CurrentCultureIgnoreCase)
                        && Distance((p.LastName ?? "").ToUpper(), (patient.LastName ?? "").ToUpper()) <= distance)
                    .Select(Info).ToList();
                if (twins.Count == 0)
                    continue;
                var view = (ShortPatientView)FormatterServices.GetUninitializedObject(typeof(ShortPatientView));
                view.Info = Info(patient);
                view.Adress = patient.ActualAddress;
                view.Dublicates = twins;
                result.Add(view);
            }
            return result;
        }

        public void ClearRecusantAttribute(Guid userId) { }
        public List<ImportResult> AddFomsPolicies(List<Record> records, Guid userId) { _store.SaveAll(records); return new List<ImportResult>(); }
        public List<ImportResult> AddFomsPoliciesCompressed(byte[] recordsCompressed, Guid userId) { return new List<ImportResult>(); }
        public void InitFomsImport(Guid userId) { }
        public void FinishFomsImport(Guid userId) { }
        public List<Pfr.ImportResult> AddPfrData(List<Pfr.Person> persons, Guid userId) { _store.SaveAll(persons); return new List<Pfr.ImportResult>(); }
        public void InitPfrImport(Guid userId) { }
        public void FinishPfrImport(Guid userId) { }
        public List<FederalDoctorCertificate.ImportResult> AddFederalDoctorCertificates(List<FederalDoctorCertificate.Record> records, Guid userId) { _store.SaveAll(records); return new List<FederalDoctorCertificate.ImportResult>(); }

        /// <summary>
        /// Врачи строятся из сотрудников организаций (BuildDoctorPermission), загружать нечего
        /// </summary>
        public void DoctorsImport(Guid userId) { }
        public void ImportSevenNosology(string fio, DateTime birthDay, string pNumber, bool isFirst, Guid userId) { }

        /// <summary>
        /// Врачи с правами: каждый сотрудник со всеми правами врача (EmployeePermissionCodes)
        /// </summary>
        private IEnumerable<DoctorPermission> BuildDoctorPermission()
        {
            List<Guid> codes = typeof(EmployeePermissionCodes).GetFields(BindingFlags.Public | BindingFlags.Static)
                .Select(f => (Guid)f.GetValue(null)).ToList();
            foreach (Employee employee in _store.All<Employee>())
            {
                Organization organization = _store.Find<Organization>(employee.OrganizationId);
                foreach (Guid code in codes)
                    yield return EntityFields.Create<DoctorPermission>("_id", employee.Id, "_fio", employee.PersonFio,
                        "_jobCode", EntityFields.Get(employee, "_jobCode"), "_jobName", EntityFields.Get(employee, "_jobName"),
                        "_employeeNo", EntityFields.Get(employee, "_employeeNo"), "_organizationId", employee.OrganizationId,
                        "_organizationName", organization == null ? employee.OrganizationName : organization.FullName,
                        "_organizationOGRN", organization == null ? null : organization.Ogrn,
                        "_organizationCode", organization == null ? null : organization.Code, "_employeePermissionCodeId", code);
            }
        }

        /// <summary>
        /// Пациенты с числом действующих льгот (всего, федеральных, региональных)
        /// </summary>
        private IEnumerable<PatientView> BuildPatientView()
        {
            return _store.All<Patient>().Select(p => FillPatientView(new PatientView(), p));
        }

        /// <summary>
        /// Пациенты по ЛПУ: строка на каждое ЛПУ, врач которого поставил пациенту льготу
        /// </summary>
        private IEnumerable<PatientViewWithHcu> BuildPatientViewWithHcu()
        {
            List<BenefitView> benefits = BuildBenefitView().ToList();
            foreach (Patient patient in _store.All<Patient>())
                foreach (Guid hcuId in benefits.Where(b => b.PatientId == patient.Id).Select(b => b.SetupHcu).Distinct())
                {
                    var view = FillPatientView(new PatientViewWithHcu(), patient);
                    EntityFields.Set(view, "_setupHcuId", hcuId);
                    yield return view;
                }
        }

        /// <summary>
        /// Льготы с данными пациента, категории, диагноза, документа и поставившего врача
        /// </summary>
        private IEnumerable<BenefitView> BuildBenefitView()
        {
            foreach (Benefit b in _store.All<Benefit>())
            {
                Patient p = _store.Find<Patient>(b.PatientId) ?? new Patient();
                BenefitCategory c = _store.Find<BenefitCategory>(b.BenefitCategoryId) ?? new BenefitCategory();
                Disease d = _store.Find<Disease>(b.DiseaseId) ?? new Disease();
                BenefitDocumentType t = _store.Find<BenefitDocumentType>(b.DocumentTypeId) ?? new BenefitDocumentType();
                Employee doctor = _store.Find<Employee>(b.SetupDoctorId) ?? new Employee();
                yield return EntityFields.Create<BenefitView>("_id", b.Id.Value, "_active", b.Active && !b.CancelDate.HasValue,
                    "_patientId", b.PatientId, "_patientFio", p.PersonFio, "_patientBirth", p.PersonBirthDate ?? DateTime.MinValue,
                    "_patientSnils", p.PersonSnils, "_patientPolicyNumber", p.PolicyNumber, "_actualAddress", p.ActualAddress,
                    "_registrationAddress", p.RegistrationAddress, "_benefitCategoryId", b.BenefitCategoryId, "_benefitCategoryCode", c.Code,
                    "_benefitCategoryType", c.CategoryType, "_benefitTextView", c.Name, "_benefitPayPercent", c.PayPercent,
                    "_setupDate", b.SetupDate, "_cancelDate", b.CancelDate, "_diseaseId", b.DiseaseId, "_diseaseCode", d.Code,
                    "_diseaseName", d.Name, "_setupDoctorId", b.SetupDoctorId ?? Guid.Empty, "_setupDoctor", doctor.PersonFio,
                    "_setupHcuId", doctor.OrganizationId, "_cancelDoctorId", b.CancelDoctorId ?? Guid.Empty,
                    "_cancelReasonId", b.CancelReasonId ?? Guid.Empty, "_documentTypeId", b.DocumentTypeId, "_documentType", t.Name,
                    "_documentSeries", b.DocumentSeries, "_documentNumber", b.DocumentNumber);
            }
        }

        private T FillPatientView<T>(T view, Patient p) where T : PatientView
        {
            List<BenefitCategory> active = _store.All<Benefit>().Where(b => b.PatientId == p.Id && b.Active && !b.CancelDate.HasValue)
                .Select(b => _store.Find<BenefitCategory>(b.BenefitCategoryId) ?? new BenefitCategory()).ToList();
            object[] fields = { "_id", p.Id.Value, "_benefitsCount", active.Count, "_cardNumber", p.CardNumber,
                "_federalBenefitsCount", active.Count(c => string.Equals(c.CategoryType, "Федеральная", StringComparison.CurrentCultureIgnoreCase)),
                "_regionalBenefitsCount", active.Count(c => string.Equals(c.CategoryType, "Региональная", StringComparison.CurrentCultureIgnoreCase)),
                "_lastName", p.LastName, "_firstName", p.FirstName, "_secondName", p.SecondName,
                "_birthDate", p.PersonBirthDate ?? DateTime.MinValue, "_birthYear", p.PersonBirthDate.HasValue ? p.PersonBirthDate.Value.Year.ToString() : null,
                "_snils", p.PersonSnils, "_sex", p.Sex, "_insurancePolicyNumber", p.PolicyNumber, "_insurancePolicyId", p.InsurancePolicyId,
                "_actualAddress", p.ActualAddress, "_registrationAddress", p.RegistrationAddress, "_sevenNosology", p.SevenNosology,
                "_fromAnotherTown", p.FromAnotherTown, "_recusant", p.Recusant };
            for (int i = 0; i < fields.Length; i += 2)
                EntityFields.Set(view, (string)fields[i], fields[i + 1]);
            return view;
        }

        private static PatientInfo Info(Patient p)
        {
            var info = (PatientInfo)FormatterServices.GetUninitializedObject(typeof(PatientInfo));
            info.LastName = p.LastName;
            info.FirstName = p.FirstName;
            info.SecondName = p.SecondName;
            info.Birthday = p.PersonBirthDate;
            info.Snils = p.PersonSnils;
            info.ID = p.Id.Value;
            return info;
        }

        /// <summary>
        /// Число вставок, удалений и замен букв, переводящих одну строку в другую
        /// </summary>
        private static int Distance(string a, string b)
        {
            int[] row = Enumerable.Range(0, b.Length + 1).ToArray();
            for (int i = 1; i <= a.Length; i++)
            {
                int diagonal = row[0];
                row[0] = i;
                for (int j = 1; j <= b.Length; j++)
                {
                    int above = row[j];
                    row[j] = Math.Min(Math.Min(row[j] + 1, row[j - 1] + 1), diagonal + (a[i - 1] == b[j - 1] ? 0 : 1));
                    diagonal = above;
                }
            }
            return row[b.Length];
        }
    }
}
