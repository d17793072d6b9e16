// Part of the stand-in central service (stubs/BenefitServer): prescriptions. A written-out
// prescription gets a number and a document number (one written out by a drug name keeps the name
// only, not the client's id of it in the drug tree); releasing it takes the drugs from the
// pharmacy's remains as stock rows of that document (the rows of BenefitService.Stock.cs), so the
// pharmacy's remains and the document's drug lines show it; cancelling or restoring an earlier
// state gives them back.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Benefit;
using GALBERIX.DorroDex.Entities.ConstRefs;
using GALBERIX.DorroDex.Entities.Directories;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Person;
using GALBERIX.DorroDex.Entities.Person.Patients;
using GALBERIX.DorroDex.Entities.Prescriptions;
using GALBERIX.DorroDex.Entities.Prescriptions.NotImported;
using GALBERIX.DorroDex.Entities.Warehouse;
using GALBERIX.ValidationErrors;
using Benefit = GALBERIX.DorroDex.Entities.Benefit.Benefit;
using Efarma = GALBERIX.DorroDex.Entities.Import.Prescriptions;

namespace BenefitServer
{
    public partial class BenefitService
    {
        /// <summary>
        /// Последний автоматический номер рецепта
        /// </summary>
        private ulong _lastPrescriptionNumber = Prescription.FIRST_AUTOMATIC_NUMBER;

        /// <summary>
        /// Справочные данные рецептов центральной системы: сроки действия (по умолчанию,
        /// ConstDirectory.DefaultExpirationDate, - месяц; и три месяца)
        /// </summary>
        private void AddPrescriptionReferences()
        {
            _store.Save(EntityFields.Create<ExpirationDate>("_id", ConstDirectory.Inst.DefaultExpirationDate, "_description", "1 месяц", "_months", 1));
            _store.Save(EntityFields.Create<ExpirationDate>("_description", "3 месяца", "_months", 3));
        }

        /// <summary>
        /// Сохраняет присланный рецепт; выписанный по наименованию ЛС хранит только наименование
        /// (рядом с ним клиент присылает номер наименования в своем дереве ЛС, а не ЛС)
        /// </summary>
        private object SavePrescription(Prescription prescription)
        {
            if (prescription.WriteOutDrugNameId.HasValue)
                prescription.WriteOutDrugId = null;
            return _store.Save(prescription);
        }

        private static string PrescriptionKey(Prescription prescription)
        {
            return "Prescription:" + prescription.DocumentId;
        }

        /// <summary>
        /// Строки отпуска рецепта: рецепт - не документ движения, и в журналах документов и их
        /// строках его строк нет; отчеты по остаткам считают их расходом аптеки (StockMoves)
        /// </summary>
        private static bool IsPrescriptionKey(string key)
        {
            return key.StartsWith("Prescription:");
        }

        public object[] WriteOutPrescription(Prescription prescription, Guid userId)
        {
            lock (_stockRows)
            {
                if (prescription.ManualNumberInput && _store.All<Prescription>().Any(p => p.Id != prescription.Id
                    && p.PrescriptionSeries == prescription.PrescriptionSeries && p.PrescriptionNumber == prescription.PrescriptionNumber))
                    throw new BusinessLogicException("Рецепт с серией " + prescription.PrescriptionSeries + " и номером " + prescription.PrescriptionNumber + " уже выписан");
                if (!prescription.ManualNumberInput)
                    EntityFields.Set(prescription, "_prescriptionNumber", (++_lastPrescriptionNumber).ToString("D13"));
                EntityFields.Set(prescription, "_documentId", ++_lastDocumentId);
                EntityFields.Set(prescription, "_state", PrescriptionState.Written);
                return new[] { SavePrescription(prescription), prescription.PrescriptionNumber };
            }
        }

        /// <summary>
        /// Отпуск: каждая партия, выбранная аптекой, уходит из остатков аптеки (строкой документа
        /// рецепта со знаком минус); партии, которой не хватает, отпуск отказывает целиком
        /// </summary>
        public void ReleasePrescription(Prescription prescription, List<DrugsToRelease> drugs, Guid userId)
        {
            Prescription stored = StoredPrescription(prescription);
            if (stored.State != PrescriptionState.Written && stored.State != PrescriptionState.Deferred
                && stored.State != PrescriptionState.Released && stored.State != PrescriptionState.Expired)
                throw new BusinessLogicException("Нельзя отпустить рецепт, т.к. рецепт отменен.");
            lock (_stockRows)
            {
                string key = PrescriptionKey(stored);
                List<WarehouseDrugs> own;
                _stockRows.TryGetValue(key, out own);
                _stockRows.Remove(key);
                List<WarehouseDrugs> remains = BuildWarehouseDrugs().Where(w => w.OrganizationId == prescription.PharmacyId).ToList();
                var rows = new List<WarehouseDrugs>();
                var taken = new List<WarehouseDrugs>();
                decimal priceSum = 0;
                foreach (DrugsToRelease drug in prescription.NoGoods ? new List<DrugsToRelease>() : drugs ?? new List<DrugsToRelease>())
                {
                    decimal count = drug.ReleaseDecimalCount != 0 ? drug.ReleaseDecimalCount : drug.ReleaseCount;
                    foreach (WarehouseDrugs batch in remains.Where(w => IsBatch(w, drug, prescription.FinanceSource)))
                    {
                        decimal part = Math.Min(count, batch.DecimalCount);
                        if (part <= 0)
                            continue;
                        rows.Add(StockRow(batch, -part));
                        taken.Add(StockRow(batch, part));
                        priceSum += part * batch.Price;
                        count -= part;
                    }
                    if (count > 0)
                    {
                        if (own != null)
                            _stockRows[key] = own;
                        throw new BusinessLogicException("В аптеке не хватает " + drug.Name + " серии " + drug.Series + ": недостает " + count);
                    }
                }
                _stockRows[key] = rows;
                _movedDrugs[key] = taken;
                EntityFields.Set(prescription, "_state", PrescriptionState.Released);
                EntityFields.Set(prescription, "_releaseInputDate", DateTime.Now);
                // Цена - одной единицы: отчеты считают сумму отпуска как ReleasePrice * ReleaseСount
                decimal released = taken.Sum(w => w.DecimalCount);
                EntityFields.Set(prescription, "_releaseСount", released);
                EntityFields.Set(prescription, "_releasePrice", released == 0 ? 0 : priceSum / released);
                if (taken.Count > 0)
                    EntityFields.Set(prescription, "_releaseDrugId", taken[0].DrugId);
                SavePrescription(prescription);
            }
        }

        public void EditPrescription(Prescription prescription, Guid userId)
        {
            Prescription stored = StoredPrescription(prescription);
            EntityFields.Set(prescription, "_state", stored.State);
            SavePrescription(prescription);
        }

        public void DeferPrescription(Prescription prescription, Guid userId)
        {
            Prescription stored = StoredPrescription(prescription);
            if (stored.State != PrescriptionState.Written && stored.State != PrescriptionState.Deferred)
                throw new BusinessLogicException("Нельзя отсрочить рецепт, состояние которого не \"выписан\"");
            EntityFields.Set(prescription, "_state", PrescriptionState.Deferred);
            SavePrescription(prescription);
        }

        public void CancelPrescription(Prescription prescription, Guid userId)
        {
            StoredPrescription(prescription);
            ReturnReleasedDrugs(prescription);
            EntityFields.Set(prescription, "_state", PrescriptionState.Canceled);
            SavePrescription(prescription);
        }

        public void RestoreStatePrescription(Prescription prescription, Guid userId, PrescriptionState state)
        {
            Prescription stored = StoredPrescription(prescription);
            if (stored.State != PrescriptionState.Released && stored.State != PrescriptionState.Canceled && stored.State != PrescriptionState.Deferred)
                throw new BusinessLogicException("Можно изменить состояние только отпущенного, отсроченного или отмененного рецепта");
            if (state != PrescriptionState.Released)
                ReturnReleasedDrugs(stored);
            EntityFields.Set(stored, "_state", state);
            _store.Save(stored);
        }

        /// <summary>
        /// Остатки аптеки по группам ЛС: drugId - наименование (isDrugName; и торговые наименования
        /// этого МНН) или препарат
        /// </summary>
        public List<PharmacyDrugsView> GetPharmacyDrugsSummary(Guid pharmacyId, int? drugId, bool isDrugName, Guid userId)
        {
            List<DrugDirectory> drugs = _store.All<DrugDirectory>();
            List<int> names = _store.All<DrugName>().Where(n => n.Id == drugId || (n.MnnId.HasValue && n.MnnId == drugId))
                .Select(n => n.Id.Value).ToList();
            return BuildWarehouseDrugs().Where(w => w.OrganizationId == pharmacyId)
                .Select(w => new { Row = w, Drug = drugs.FirstOrDefault(d => d.Id == w.DrugId) })
                .Where(r => r.Drug != null && (!drugId.HasValue || (isDrugName ? names.Contains(r.Drug.NameId) : r.Drug.Id == drugId)))
                .GroupBy(r => r.Drug.GroupId)
                .Select(g => EntityFields.Create<PharmacyDrugsView>("_groupId", g.Key,
                    "_regionalCount", g.Where(r => r.Row.Budget != 2).Sum(r => r.Row.DecimalCount),
                    "_federalCount", g.Where(r => r.Row.Budget == 2).Sum(r => r.Row.DecimalCount)))
                .ToList();
        }

        /// <summary>
        /// Партии группы ЛС (drugId - группа) в остатках аптеки по бюджету рецепта; у отпущенного
        /// рецепта - вместе с тем, что он взял (ReleaseCount)
        /// </summary>
        public List<DrugsToRelease> GetDrugsToRelease(Guid pharmacyId, Guid hcuId, Guid prescriptionId, int drugId, byte budget, Guid userId)
        {
            Prescription prescription = _store.Find<Prescription>(prescriptionId);
            List<WarehouseDrugs> own = new List<WarehouseDrugs>();
            lock (_stockRows)
                if (prescription != null && _movedDrugs.ContainsKey(PrescriptionKey(prescription)))
                    own = _movedDrugs[PrescriptionKey(prescription)];
            List<int> group = _store.All<DrugDirectory>().Where(d => d.GroupId == drugId).Select(d => d.Id.Value).ToList();
            List<WarehouseDrugs> rows = BuildWarehouseDrugs().Where(w => w.OrganizationId == pharmacyId).Concat(own)
                .Where(w => group.Contains(w.DrugId ?? 0) && (w.Budget ?? 1) == budget && (w.HcuId == null || w.HcuId == hcuId)).ToList();
            var result = new List<DrugsToRelease>();
            foreach (var batch in rows.GroupBy(w => new { w.DrugId, w.Series, w.Price, w.ExpirationDate, w.InvoiceCreatedDate }))
            {
                WarehouseDrugs first = batch.First();
                decimal ownCount = own.Where(w => IsSameBatch(w, first)).Sum(w => w.DecimalCount);
                decimal count = batch.Sum(w => w.DecimalCount);
                var drug = EntityFields.Create<DrugsToRelease>("_drugId", first.DrugId ?? 0, "_hcuId", first.HcuId,
                    "_name", first.DrugName, "_code", first.DrugCode, "_dosage", first.DrugDosage, "_price", first.Price,
                    "_series", first.Series, "_expirationDate", first.ExpirationDate, "_invoiceDate", first.InvoiceCreatedDate,
                    "_count", (int)count, "_integerCount", (int)count, "_activeCount", (int)count);
                drug.ReleaseCount = (int)ownCount;
                drug.ReleaseDecimalCount = ownCount;
                result.Add(drug);
            }
            return result;
        }

        public void SaveNotImportedPrescription(NotImportedPrescription prescription, Guid userId) { _store.Save(prescription); }
        public List<Efarma.ImportResult> AddEfarmaPrescriptions(List<Efarma.Prescription> records, Guid userId) { _store.SaveAll(records); return new List<Efarma.ImportResult>(); }

        /// <summary>
        /// Рецепты с пациентом, льготой, врачом, ЛПУ и отпуском
        /// </summary>
        private IEnumerable<PrescriptionView> BuildPrescriptionView()
        {
            return _store.All<Prescription>().Select(p => FillPrescriptionView(new PrescriptionView(), p));
        }

        /// <summary>
        /// Рецепты, не прошедшие загрузку
        /// </summary>
        private IEnumerable<NotImportedPrescriptionView> BuildNotImportedPrescriptionView()
        {
            return _store.All<NotImportedPrescription>().Select(p => FillPrescriptionView(new NotImportedPrescriptionView(), p));
        }

        /// <summary>
        /// Рецепты пациента (журнал назначений в карточке рецепта)
        /// </summary>
        private IEnumerable<PrescriptionByPatientView> BuildPrescriptionByPatientView()
        {
            return _store.All<Prescription>().Select(p => FillPrescriptionView(new PrescriptionByPatientView(), p));
        }

        /// <summary>
        /// Поля представления рецепта; даты - без времени (так их сравнивают условия поиска)
        /// </summary>
        private T FillPrescriptionView<T>(T view, Prescription p)
        {
            Benefit benefit = _store.Find<Benefit>(p.BenefitId) ?? new Benefit();
            Patient patient = _store.Find<Patient>(benefit.PatientId) ?? new Patient();
            BenefitCategory category = _store.Find<BenefitCategory>(benefit.BenefitCategoryId) ?? new BenefitCategory();
            Disease disease = _store.Find<Disease>(benefit.DiseaseId) ?? new Disease();
            Employee doctor = _store.Find<Employee>(p.WriteOutDoctor) ?? new Employee();
            Employee pharmacist = _store.Find<Employee>(p.ReleaseEmployee) ?? new Employee();
            Organization hcu = _store.Find<Organization>(p.WriteOutInstitutionId) ?? new Organization();
            DrugDirectory drug = _store.Find<DrugDirectory>(p.WriteOutDrugId);
            decimal released = 0;
            lock (_stockRows)
                if (_movedDrugs.ContainsKey(PrescriptionKey(p)))
                    released = _movedDrugs[PrescriptionKey(p)].Sum(w => w.DecimalCount);
            object[] fields = { "_id", p.Id, "_prescriptionSeries", p.PrescriptionSeries, "_prescriptionNumber", p.PrescriptionNumber,
                "_writeOutDate", p.WriteOutDate.Date, "_releaseDate", p.ReleaseDate.HasValue ? p.ReleaseDate.Value.Date : (DateTime?)null, "_personFio", patient.PersonFio,
                "_patientCardNumber", patient.CardNumber, "_patientId", patient.Id ?? Guid.Empty,
                "_personDateOfBirth", patient.PersonBirthDate ?? DateTime.MinValue, "_personSnils", patient.PersonSnils,
                "_financeSource", (Budget)p.FinanceSource, "_payPercent", Convert.ToInt32(category.PayPercent), "_writeOutDoctorId", p.WriteOutDoctor,
                "_insurancePolicy", patient.PolicyNumber, "_writeOutDoctor", doctor.PersonFio, "_writeOutEmployee", doctor.PersonFio,
                "_releaseInputDate", p.ReleaseInputDate.HasValue ? p.ReleaseInputDate.Value.Date : (DateTime?)null, "_releaseFio", pharmacist.PersonFio, "_address", patient.ActualAddress,
                "_benefitCategoryCode", category.Code, "_diseaseCode", disease.Code, "_diseaseName", disease.Name,
                "_hcuAddress", hcu.FullName, "_applicationMethod", p.ApplicationMethod, "_hcuId", p.WriteOutInstitutionId,
                "_pharmacyId", p.PharmacyId, "_state", p.State, "_writeOutDrugId", p.WriteOutDrugId,
                "_writeOutDrugNameId", p.WriteOutDrugNameId ?? (drug == null ? (int?)null : drug.NameId),
                "_writeOutDrugDosage", p.Dosage, "_writeOutDrugPacking", p.Packing ?? 0, "_writeOutDrugCount", p.WriteOutDrugCount,
                "_releaseDrugId", p.ReleaseDrugId ?? 0, "_releaseDrugCount", released, "_releasePriceSum", p.ReleasePrice * released,
                "_noGoods", p.NoGoods, "_expirationDate", (_store.Find<ExpirationDate>(p.ExpirationDateId) ?? new ExpirationDate()).Description, "_courseOfMedicalTreatment", p.CourseOfMedicalTreatment.ToString(), "_addressHelp", p.AddressHelp };
            for (int i = 0; i < fields.Length; i += 2)
                if (EntityFields.Find(view.GetType(), (string)fields[i]) != null)
                    EntityFields.Set(view, (string)fields[i], fields[i + 1]);
            return view;
        }

        /// <summary>
        /// Провизоры: каждый сотрудник (как врачи, BuildDoctorPermission) с правом отпуска рецептов
        /// (код права - ActionCode)
        /// </summary>
        private IEnumerable<EmployeePermission> BuildEmployeePermission()
        {
            foreach (DoctorPermission doctor in BuildDoctorPermission().GroupBy(d => d.Id).Select(g => g.First()))
            {
                var employee = new EmployeePermission();
                foreach (FieldInfo field in typeof(DoctorPermission).GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
                    if (field.Name != "_employeePermissionCodeId")
                        EntityFields.Set(employee, field.Name, field.GetValue(doctor));
                EntityFields.Set(employee, "_employeePermissionCodeId", (int)ActionCode.ReleasePrescription);
                yield return employee;
            }
        }

        /// <summary>
        /// Хранимый рецепт того же идентификатора (присланному дается его номер документа);
        /// несохраненный - отказ
        /// </summary>
        private Prescription StoredPrescription(Prescription prescription)
        {
            Prescription stored = _store.Find<Prescription>(prescription.Id);
            if (stored == null)
                throw new BusinessLogicException("Рецепт еще не выписан");
            EntityFields.Set(prescription, "_documentId", stored.DocumentId);
            return stored;
        }

        /// <summary>
        /// Возвращает в аптеку то, что рецепт взял при отпуске
        /// </summary>
        private void ReturnReleasedDrugs(Prescription prescription)
        {
            lock (_stockRows)
            {
                _stockRows.Remove(PrescriptionKey(prescription));
                _movedDrugs.Remove(PrescriptionKey(prescription));
            }
        }

        private static bool IsBatch(WarehouseDrugs row, DrugsToRelease drug, byte budget)
        {
            return row.DrugId == drug.DrugId && row.Series == drug.Series && row.Price == drug.Price && (row.Budget ?? 1) == budget;
        }

        private static bool IsSameBatch(WarehouseDrugs a, WarehouseDrugs b)
        {
            return a.DrugId == b.DrugId && a.Series == b.Series && a.Price == b.Price && a.ExpirationDate == b.ExpirationDate
                && a.InvoiceCreatedDate == b.InvoiceCreatedDate;
        }

        private static WarehouseDrugs StockRow(WarehouseDrugs batch, decimal count)
        {
            WarehouseDrugs row = Copy(batch);
            EntityFields.Set(row, "_decimalCount", count);
            return row;
        }
    }
}
