// Part of the stand-in central service (stubs/BenefitServer). The service class is split by area:
// BenefitService.SignIn.cs (sign-in and files), .Directories.cs, .Patients.cs, .Prescriptions.cs,
// .PrescriptionReports.cs, .Stock.cs (stock documents), .Journals.cs (stock journals and inventories),
// .DrugJournals.cs, .Purchases.cs (purchases and orders), .Reports.cs, .Administration.cs.
using System;
using System.ServiceModel;
using GALBERIX.DorroDex.Entities;

namespace BenefitServer
{
    /// <summary>
    /// Заглушка центральной службы: хранит в памяти то, что сохраняет клиент, и отвечает из этого.
    /// Один экземпляр на хост, вызовы идут параллельно (хранилище само себя блокирует).
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple, UseSynchronizationContext = false)]
    public partial class BenefitService : IBasicProxy, IBenefitProxy
    {
        private readonly Store _store = new Store();

        /// <summary>
        /// Хранилище службы
        /// </summary>
        public Store Store
        {
            get { return _store; }
        }

        public BenefitService()
        {
            AddActions();
            AddAccounts();
            AddBenefitReferences();
            AddOrganizationTypes();
            AddPrescriptionReferences();
        }

        /// <summary>
        /// Сохраняет сущность и возвращает ее числовой идентификатор
        /// </summary>
        private int SaveInt(object entity)
        {
            return Convert.ToInt32(_store.Save(entity));
        }

        /// <summary>
        /// Сохраняет сущность и возвращает ее идентификатор-Guid
        /// </summary>
        private Guid SaveGuid(object entity)
        {
            return (Guid)_store.Save(entity);
        }
    }
}
