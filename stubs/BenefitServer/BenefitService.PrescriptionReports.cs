// Part of the stand-in central service (stubs/BenefitServer): prescription reports, computed from the
// stored prescriptions.
using System;
using System.Collections.Generic;
using System.Linq;
using GALBERIX.DorroDex.Entities.Benefit;
using GALBERIX.DorroDex.Entities.Person.Patients;
using GALBERIX.DorroDex.Entities.Prescriptions;

namespace BenefitServer
{
    public partial class BenefitService
    {
        /// <summary>
        /// Контроль выписки: по пациенту, выписавшему ЛПУ, бюджету и дню выписки - число рецептов
        /// </summary>
        private IEnumerable<PrescriptionsMonitorng> BuildPrescriptionsMonitorng()
        {
            var prescriptions = _store.All<Prescription>().Where(p => p.BenefitId.HasValue && _store.Find<Benefit>(p.BenefitId) != null);
            foreach (var g in prescriptions.GroupBy(p => new { Patient = PatientOf(p), Hcu = (Guid)EntityFields.Get(p, "_writeOutInstitutionId"), Budget = p.FinanceSource, Date = p.WriteOutDate.Date }))
            {
                Patient patient = _store.Find<Patient>(g.Key.Patient) ?? new Patient();
                yield return EntityFields.Create<PrescriptionsMonitorng>("_id", (Guid?)g.Key.Patient, "_fio", patient.PersonFio,
                    "_dirthDate", patient.PersonBirthDate ?? DateTime.MinValue, "_snils", patient.PersonSnils, "_insurancePolicyNumber", patient.PolicyNumber,
                    "_writeOutDate", g.Key.Date, "_prescriptionsCount", g.Count(), "_orgId", (Guid?)g.Key.Hcu,
                    "_orgName", OrganizationName(g.Key.Hcu), "_budget", g.Key.Budget);
            }
        }
    }
}
