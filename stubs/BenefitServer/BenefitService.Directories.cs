// Part of the stand-in central service (stubs/BenefitServer): directories.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using GALBERIX.DorroDex.Entities.Benefit;
using GALBERIX.DorroDex.Entities.ConstRefs;
using GALBERIX.DorroDex.Entities.Directories;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Directories.Framework.Compress;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.Orders;
using GALBERIX.DorroDex.Entities.Organizations;

namespace BenefitServer
{
    public partial class BenefitService
    {
        /// <summary>
        /// Записи типа. Представление (тип, для которого в службе есть метод "Build" + имя типа,
        /// например BuildAccountView) строится из хранимых сущностей, которые оно показывает;
        /// остальные типы берутся из хранилища.
        /// </summary>
        private List<Directory> Records(Type type)
        {
            MethodInfo build = typeof(BenefitService).GetMethod("Build" + type.Name, BindingFlags.NonPublic | BindingFlags.Instance);
            return build != null
                ? ((IEnumerable<Directory>)build.Invoke(this, null)).ToList()
                : _store.All(type).Cast<Directory>().ToList();
        }

        public List<Directory> GetDirectory(Directory entity, ICondition condition, int maxCount, Guid userId)
        {
            return ConditionFilter.Filter(Records(entity.GetType()), condition, maxCount);
        }

        public byte[] GetDirectoryCompressed(string entityName, ICondition condition, int maxCount, Guid userId)
        {
            Assembly entities = typeof(Directory).Assembly;
            Type type = entities.GetType(entityName) ?? entities.GetTypes().First(t => t.Name == entityName);
            return CompressHelper.CompressList(ConditionFilter.Filter(Records(type), condition, maxCount), new[] { type });
        }

        /// <summary>
        /// Изменения кэшируемого справочника после ревизии клиента: один XML записей с номером
        /// новой ревизии (пустой список, если изменений нет)
        /// </summary>
        public List<string> GetDirectoryVersion(Directory directory, int clientRevision, Guid userId)
        {
            Type type = directory.GetType();
            int revision = _store.Revision;
            List<Directory> changed = _store.ChangedSince(type, clientRevision).Cast<Directory>().ToList();
            if (changed.Count == 0)
                return new List<string>();
            return new List<string> { EntityXmlConversion.AddVersion(revision, EntityXmlConversion.EntitiesToXml(changed, type).OuterXml).OuterXml };
        }

        /// <summary>
        /// Виды организаций: постоянные идентификаторы и названия, которые знает клиент
        /// </summary>
        private void AddOrganizationTypes()
        {
            foreach (GuidRef type in ConstDirectory.Inst.OrganizationType)
                _store.Save(EntityFields.Create<OrganizationTypeName>("_id", type.Id, "_name", type.Value));
        }

        /// <summary>
        /// Привязка ЛПУ к аптекам: ее не ведет ни один экран, поэтому каждая хранимая аптека
        /// обслуживает каждое хранимое ЛПУ
        /// </summary>
        private IEnumerable<GALBERIX.DorroDex.Entities.Prescriptions.HcuPharmacyAssociation> BuildHcuPharmacyAssociation()
        {
            List<Organization> organizations = _store.All<Organization>();
            foreach (Organization pharmacy in organizations.Where(o => o.OrganizationType == OrganizationType.Pharmacy))
                foreach (Organization hcu in organizations.Where(o => o.OrganizationType == OrganizationType.Hcu))
                    yield return EntityFields.Create<GALBERIX.DorroDex.Entities.Prescriptions.HcuPharmacyAssociation>("_pharmacyId", pharmacy.Id.Value, "_hcuId", hcu.Id);
        }

        /// <summary>
        /// Организации (справочник, поставщики закупок, ЛПУ заявок): поля организации и адреса одной
        /// строкой; название вида клиент берет из справочника видов организаций
        /// </summary>
        private IEnumerable<OrganizationView> BuildOrganizationView()
        {
            foreach (Organization organization in _store.All<Organization>())
            {
                yield return EntityFields.Create<OrganizationView>("_id", organization.Id.Value, "_code", EntityFields.Get(organization, "_code"),
                    "_fullName", EntityFields.Get(organization, "_fullName"), "_ogrn", EntityFields.Get(organization, "_ogrn"),
                    "_phone", EntityFields.Get(organization, "_phone"), "_legalAddress", AddressText((Address)EntityFields.Get(organization, "_legalAddress")),
                    "_postalAddress", AddressText((Address)EntityFields.Get(organization, "_postalAddress")), "_organizationTypeId", organization.OrganizationType, "_deleted", organization.Deleted);
            }
        }

        private static string AddressText(Address address)
        {
            if (address == null)
                return null;
            return string.Join(", ", new[] { address.Index, address.Region, address.District, address.City, address.PopulationAggregate,
                address.Street, address.House, address.Building, address.Flat }.Where(p => !string.IsNullOrEmpty(p)));
        }

        /// <summary>
        /// Декларации (журнал, позиции накладных): поля декларации с названиями декларанта и органа
        /// регистрации из хранимых организаций
        /// </summary>
        private IEnumerable<CertificateView> BuildCertificateView()
        {
            foreach (Certificate certificate in _store.All<Certificate>())
            {
                yield return EntityFields.Create<CertificateView>("_id", certificate.Id.Value, "_number", certificate.Number,
                    "_startDate", certificate.StartDate, "_finishDate", certificate.FinishDate,
                    "_declaratorName", OrganizationName(certificate.DeclaratorId), "_registerOrganizationName", OrganizationName(certificate.RegisterOrganizationId),
                    "_registrationCertificate", certificate.RegistrationCertificate);
            }
        }

        /// <summary>
        /// Полное название организации по ее идентификатору; null, если ее нет
        /// </summary>
        private string OrganizationName(object organizationId)
        {
            Organization organization = _store.Find<Organization>(organizationId);
            return organization == null ? null : organization.FullName;
        }

        /// <summary>
        /// ЛС (справочник, документы, отчеты): поля хранимых ЛС с наименованием упаковки;
        /// латинское наименование и производителя клиент берет из своих справочников
        /// </summary>
        private IEnumerable<DrugView> BuildDrugView()
        {
            foreach (DrugDirectory drug in _store.All<DrugDirectory>())
            {
                PackingName packing = _store.Find<PackingName>(drug.PackingNameId);
                yield return EntityFields.Create<DrugView>("_id", drug.Id.Value, "_groupId", drug.GroupId, "_code", drug.Code, "_name", drug.Name,
                    "_drugNameId", drug.NameId, "_dosageOnly", drug.Dosage, "_packing", (int?)drug.Packing, "_type", drug.Type,
                    "_producerId", drug.ProducerId, "_measureUnit", packing == null ? null : packing.Name, "_partCount", drug.PartCount,
                    "_isEssential", drug.IsEssential, "_deleted", drug.Deleted);
            }
        }

        /// <summary>
        /// Представление ЛС по идентификатору; null, если такого ЛС нет
        /// </summary>
        private DrugView FindDrugView(int id)
        {
            return BuildDrugView().FirstOrDefault(d => d.Id == id);
        }

        /// <summary>
        /// Группа МНН (наименование ЛС для закупок) хранится с названиями МНН, лекарственной формы
        /// и упаковки, которые показывает справочник
        /// </summary>
        public int SaveDrugGroup(DrugGroup drugGroup, Guid userId)
        {
            DrugName mnn = _store.Find<DrugName>(drugGroup.MnnId);
            DosageForm form = _store.Find<DosageForm>(drugGroup.DosageFormID);
            PackingName packing = _store.Find<PackingName>(drugGroup.MeasureUnitId);
            EntityFields.Set(drugGroup, "_mnn", mnn == null ? null : mnn.Name);
            EntityFields.Set(drugGroup, "_dosageFormName", form == null ? null : form.Name);
            EntityFields.Set(drugGroup, "_measureUnit", packing == null ? null : packing.Name);
            return SaveInt(drugGroup);
        }

        public List<int> SaveDrugNameList(List<DrugName> drugNames, Guid userId) { return drugNames.Select(SaveInt).ToList(); }
        public int SaveDrugName(DrugName drugName, Guid userId) { return SaveInt(drugName); }

        /// <summary>
        /// ЛС без группы (группа 0: новое или клонированное) получает свою группу, номер которой -
        /// номер ЛС
        /// </summary>
        public int SaveDrug(DrugDirectory drug, Guid userId)
        {
            int id = SaveInt(drug);
            if (drug.GroupId == 0)
                drug.GroupId = id;
            return id;
        }

        public int SaveCertificate(Certificate certificate, Guid userId) { return SaveInt(certificate); }
        public int? SavePharmacologicalGroup(PharmacologicalGroup pharmacologicalGroup, Guid guid) { return SaveInt(pharmacologicalGroup); }
        public int? SavePharmacologicalGroup665(PharmacologicalGroup665 pharmacologicalGroup, Guid guid) { return SaveInt(pharmacologicalGroup); }
        public Guid SaveBenefitCategory(BenefitCategory category, Guid userId) { return SaveGuid(category); }
        public Guid SaveOrganization(Organization organization, Guid userId) { return SaveGuid(organization); }
        public void DeleteOrganization(Guid organizationId, Guid userId) { _store.Remove(typeof(Organization), organizationId); }
        public int? SaveMeasureUnit(MeasureUnit measureUnit, Guid guid) { return SaveInt(measureUnit); }
        public int? SaveDosageForm(DosageForm dosageForm, Guid guid) { return SaveInt(dosageForm); }
        public int? SavePackingName(PackingName packingName, Guid guid) { return SaveInt(packingName); }
        public Guid SaveDisease(Disease disease, Guid userId) { return SaveGuid(disease); }
    }
}
