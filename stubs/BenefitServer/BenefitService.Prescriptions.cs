// Part of the stand-in central service (stubs/BenefitServer): prescriptions.
// Bodies here only store or return what they are given until the screens' issues fill them.
using System;
using System.Collections.Generic;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.Prescriptions;
using GALBERIX.DorroDex.Entities.Prescriptions.NotImported;
using Efarma = GALBERIX.DorroDex.Entities.Import.Prescriptions;

namespace BenefitServer
{
    public partial class BenefitService
    {
        public object[] WriteOutPrescription(Prescription prescription, Guid userId) { return new[] { _store.Save(prescription), prescription.PrescriptionNumber }; }
        public void ReleasePrescription(Prescription prescription, List<DrugsToRelease> drugs, Guid userId) { _store.Save(prescription); }
        public void EditPrescription(Prescription prescription, Guid userId) { _store.Save(prescription); }
        public void DeferPrescription(Prescription prescription, Guid userId) { _store.Save(prescription); }
        public void CancelPrescription(Prescription prescription, Guid userId) { _store.Save(prescription); }
        public void RestoreStatePrescription(Prescription prescription, Guid userId, PrescriptionState state) { EntityFields.Set(prescription, "_state", state); _store.Save(prescription); }
        public List<PharmacyDrugsView> GetPharmacyDrugsSummary(Guid pharmacyId, int? drugId, bool isDrugName, Guid userId) { return new List<PharmacyDrugsView>(); }
        public List<DrugsToRelease> GetDrugsToRelease(Guid pharmacyId, Guid hcuId, Guid prescriptionId, int drugId, byte budget, Guid userId) { return new List<DrugsToRelease>(); }
        public void SaveNotImportedPrescription(NotImportedPrescription prescription, Guid userId) { _store.Save(prescription); }
        public List<Efarma.ImportResult> AddEfarmaPrescriptions(List<Efarma.Prescription> records, Guid userId) { _store.SaveAll(records); return new List<Efarma.ImportResult>(); }
    }
}
