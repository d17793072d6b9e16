// Part of the stand-in central service (stubs/BenefitServer): patients and benefits (and their imports).
// Bodies here only store or return what they are given until the screens' issues fill them.
using System;
using System.Collections.Generic;
using GALBERIX.DorroDex.Entities.Import.Foms;
using GALBERIX.DorroDex.Entities.Person.Patients;
using Benefit = GALBERIX.DorroDex.Entities.Benefit.Benefit;
using FederalDoctorCertificate = GALBERIX.DorroDex.Entities.Import.FederalDoctorCertificate;
using Pfr = GALBERIX.DorroDex.Entities.Import.Pfr;

namespace BenefitServer
{
    public partial class BenefitService
    {
        public Guid AddBenefit(Benefit benefit, Guid userId) { return SaveGuid(benefit); }
        public void RemoveBenefit(Benefit benefit, Guid userId) { _store.Remove(typeof(Benefit), benefit.Identifier); }
        public Patient SavePatient(Patient patient, Guid userId) { _store.Save(patient); return patient; }
        public int MergePatients(Guid patientId, Guid delPatientId, Guid userId) { return 0; }
        public List<ShortPatientView> FindDublicates(List<Guid> patients, int distance) { return new List<ShortPatientView>(); }
        public void ClearRecusantAttribute(Guid userId) { }
        public List<ImportResult> AddFomsPolicies(List<Record> records, Guid userId) { _store.SaveAll(records); return new List<ImportResult>(); }
        public List<ImportResult> AddFomsPoliciesCompressed(byte[] recordsCompressed, Guid userId) { return new List<ImportResult>(); }
        public void InitFomsImport(Guid userId) { }
        public void FinishFomsImport(Guid userId) { }
        public List<Pfr.ImportResult> AddPfrData(List<Pfr.Person> persons, Guid userId) { _store.SaveAll(persons); return new List<Pfr.ImportResult>(); }
        public void InitPfrImport(Guid userId) { }
        public void FinishPfrImport(Guid userId) { }
        public List<FederalDoctorCertificate.ImportResult> AddFederalDoctorCertificates(List<FederalDoctorCertificate.Record> records, Guid userId) { _store.SaveAll(records); return new List<FederalDoctorCertificate.ImportResult>(); }
        public void DoctorsImport(Guid userId) { }
        public void ImportSevenNosology(string fio, DateTime birthDay, string pNumber, bool isFirst, Guid userId) { }
    }
}
