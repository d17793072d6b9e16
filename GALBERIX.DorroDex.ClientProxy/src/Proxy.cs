using System;
using System.Collections.Generic;
using System.Data;
using System.ServiceModel;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Benefit;
using GALBERIX.DorroDex.Entities.Directories;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Documents;
using GALBERIX.DorroDex.Entities.Documents.Purchase;
using GALBERIX.DorroDex.Entities.Documents.WriteOff;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.Import.Foms;
using GALBERIX.DorroDex.Entities.Inventory;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Orders;
using GALBERIX.DorroDex.Entities.Person;
using GALBERIX.DorroDex.Entities.Person.Patients;
using GALBERIX.DorroDex.Entities.Person.UserRoleManagement;
using GALBERIX.DorroDex.Entities.Prescriptions;
using GALBERIX.DorroDex.Entities.Prescriptions.NotImported;
using GALBERIX.DorroDex.Entities.ReportEntities;
using GALBERIX.DorroDex.Entities.ReportEntities.CustomReports;
using GALBERIX.DorroDex.Entities.ReportEntities.DisabledReport;
using GALBERIX.DorroDex.Entities.ReportEntities.PensionerReport;
using GALBERIX.DorroDex.Entities.ReportEntities.PP890;
using GALBERIX.ValidationErrors;
using Action = GALBERIX.DorroDex.Entities.Person.UserRoleManagement.Action;

namespace GALBERIX.DorroDex.ClientProxy
{
    /// <summary>
    /// Process-wide gateway to the central service. Every call goes through the Client property,
    /// which replaces a closed, faulted or long-idle channel and opens it before use. Calls wrapped
    /// in a try block turn a FaultException&lt;BusinessLogicError&gt; into a BusinessLogicException
    /// carrying the server's validation results. Calls without that wrapper let every fault reach
    /// the caller unchanged.
    /// </summary>
    public class Proxy : IBenefitProxy
    {
        /// <summary>
        /// One static lock guards the instance and every swap of its channel. Monitor locks are
        /// re-entrant, so CreateNewProxy and CloseProxy can take it again while Instance or ReOpen
        /// already holds it.
        /// </summary>
        private static readonly object locker = new object();
        private static Proxy _instance;
        /// <summary>
        /// Replaced whenever the channel is recreated, so code should read it through the Client
        /// property or under the lock, never keep its own copy.
        /// </summary>
        private Client _client;
        /// <summary>
        /// Starts at construction time, so the first call only recreates the channel if
        /// CloseTimeout has already passed since the instance was built.
        /// </summary>
        private DateTime _lastAccessTime = DateTime.Now;
        /// <summary>
        /// The address given to ReOpen, or null. Channels rebuilt after idling or a fault use it
        /// too, since the settings read at start are not re-read under Mono.
        /// </summary>
        private static string _address;

        /// <summary>
        /// Creates the singleton on first access and swaps in a new channel when the current one is
        /// closing, closed or faulted. An Opened or Created channel is kept as it is.
        /// </summary>
        public static Proxy Instance
        {
            get
            {
                lock (locker)
                {
                    if (_instance == null)
                    {
                        // The instance must be assigned before CreateNewProxy runs, because
                        // CreateNewProxy and CloseProxy write to _instance._client and would
                        // dereference null otherwise.
                        _instance = new Proxy();
                        CreateNewProxy();
                    }
                    else
                        if (_instance._client.State == CommunicationState.Closing ||
                            _instance._client.State == CommunicationState.Closed ||
                            _instance._client.State == CommunicationState.Faulted)
                        CreateNewProxy();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Returns an opened channel. The channel is replaced first if the gap since the last call
        /// is at least the binding's CloseTimeout.
        /// </summary>
        private Client Client
        {
            get
            {
                // The whole check runs under the static lock that guards every swap of _client, so
                // another thread never sees it cleared or half-replaced.
                lock (locker)
                {
                    // Despite the name, this is local client time. Both ends of the comparison come
                    // from DateTime.Now on this machine.
                    DateTime serverTime = DateTime.Now;
                    // Example: CloseTimeout of 1 minute, last call at 10:00:00, this call at 10:01:30.
                    // The gap is 90 seconds, which is at least 60, so the channel is rebuilt before
                    // use. A call at 10:00:40 keeps the existing one.
                    TimeSpan diff = serverTime.Subtract(_lastAccessTime);
                    // проверка отсоединения клиента, сервер должен поддерживать соединение с клиентом, если он активен
                    if (diff.CompareTo(_client.Endpoint.Binding.CloseTimeout) >= 0)
                        CreateNewProxy();
                    // The timestamp moves before the open attempt, so even a call whose open fails
                    // resets the idle clock.
                    _lastAccessTime = DateTime.Now;

                    // Keeps calling Open until the state is Opened. Only ObjectDisposedException
                    // is handled here. Any other exception from Open, such as a timeout or
                    // communication error, leaves the property and reaches the calling method.
                    while (_client.State != CommunicationState.Opened)
                        try
                        {
                            _client.Open();
                        }
                        catch (ObjectDisposedException e)
                        {
                            // A disposed channel can never be opened again, so a fresh one is
                            // built and the loop tries once more.
                            CreateNewProxy();
                        }
                    return _client;
                }
            }
        }

        /// <summary>
        /// Protected so the only instance in normal use comes from Instance. A subclass can still
        /// construct its own.
        /// </summary>
        protected Proxy()
        {

        }

        /// <summary>
        /// Closes the current channel, then installs a new one for the address given to ReOpen, or
        /// built with the parameterless Client constructor before any. The order matters because
        /// CloseProxy clears _client to null before the new one is assigned.
        /// </summary>
        private static void CreateNewProxy()
        {
            lock (locker)
            {
                CloseProxy();
                _instance._client = _address == null ? new Client() : new Client("WSHttpBinding_IBenefitProxy", _address);
            }
        }

        /// <summary>
        /// Переоткрывает прокси для новой базы
        /// (Для ретроспективного просмотра данных из архива)
        /// </summary>
        /// <param name="address">Новый адрес сервиса для прокси</param>
        public void ReOpen(string address)
        {
            // Locking here keeps another thread from seeing _client as null between the close and
            // the new assignment.
            lock (locker)
            {
                CloseProxy();
                // Uses the endpoint configuration named WSHttpBinding_IBenefitProxy, with its
                // address replaced by the one passed in.
                _address = address;
                _instance._client = new Client("WSHttpBinding_IBenefitProxy", address);
            }
        }

        /// <summary>
        /// Ends the current channel and always leaves _client as null, even when Close or Abort
        /// throws.
        /// </summary>
        private static void CloseProxy()
        {
            lock (locker)
            {
                // Returns at once on first use, when no channel has been created yet.
                if (_instance._client == null)
                    return;

                try
                {
                    // Close on a faulted channel throws, and on a closing or closed one it has
                    // nothing graceful left to do. Abort tears these down without a server round
                    // trip.
                    if (_instance._client.State == CommunicationState.Closing ||
                        _instance._client.State == CommunicationState.Closed ||
                        _instance._client.State == CommunicationState.Faulted)
                        _instance._client.Abort();
                    else
                        _instance._client.Close();
                }
                catch (CommunicationException e)
                {
                    _instance._client.Abort();
                }
                catch (TimeoutException e)
                {
                    _instance._client.Abort();
                }
                catch (Exception e)
                {
                    _instance._client.Abort();
                }
                finally
                {
                    // Clearing the field in finally means a failed close can never leave a dead
                    // channel behind for the next call to reuse.
                    _instance._client = null;
                }
            }
        }

        /// <summary>
        /// The pattern used by most methods below: forward the call and translate only the
        /// business-rule fault. Other faults and communication errors pass through unchanged.
        /// </summary>
        public List<ActionCode> GetUserActions(Guid userId)
        {
            try
            {
                return Client.GetUserActions(userId);
            }
            catch (FaultException<BusinessLogicError> fe)
            {
                // Only the validation results from the fault detail are passed on. The fault
                // message and stack are not included.
                throw new BusinessLogicException(fe.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Записать рецепт
        /// </summary>
        /// <param name="prescription">Рецепт</param>
        /// <param name="userId">Id пользователя</param>
        public object[] WriteOutPrescription(GALBERIX.DorroDex.Entities.Prescriptions.Prescription prescription, Guid userId)
        {
            try
            {
                // The shape and meaning of the returned array are defined by the service; it is
                // passed on unchanged.
                return Client.WriteOutPrescription(prescription, userId);
            }
            catch (FaultException<BusinessLogicError> fe)
            {
                throw new BusinessLogicException(fe.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Модификация состояния рецепта
        /// </summary>
        public void RestoreStatePrescription(GALBERIX.DorroDex.Entities.Prescriptions.Prescription prescription, Guid userId, PrescriptionState state)
        {
            try
            {
                // The target state comes from the caller. Whether the transition is allowed is
                // decided by the service and reported as a business fault.
                Client.RestoreStatePrescription(prescription, userId, state);
            }
            catch (FaultException<BusinessLogicError> fe)
            {
                throw new BusinessLogicException(fe.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Отпустить рецепт
        /// </summary>
        /// <param name="prescription">Рецепт</param>
        /// <param name="userId">Id пользователя</param>
        public void ReleasePrescription(GALBERIX.DorroDex.Entities.Prescriptions.Prescription prescription, List<DrugsToRelease> drugs, Guid userId)
        {
            try
            {
                // The drug list normally comes from GetDrugsToRelease for the same prescription.
                Client.ReleasePrescription(prescription, drugs, userId);
            }
            catch (FaultException<BusinessLogicError> fe)
            {
                throw new BusinessLogicException(fe.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Простое редактирование рецепта
        /// </summary>
        /// <param name="prescription">Рецепт</param>
        /// <param name="userId">Id пользователя</param>
        public void EditPrescription(GALBERIX.DorroDex.Entities.Prescriptions.Prescription prescription, Guid userId)
        {
            try
            {
                Client.EditPrescription(prescription, userId);
            }
            catch (FaultException<BusinessLogicError> fe)
            {
                throw new BusinessLogicException(fe.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Отложить отоваривание рецепта
        /// </summary>
        /// <param name="prescription">Рецепт</param>
        /// <param name="userId">Id пользователя</param>
        public void DeferPrescription(GALBERIX.DorroDex.Entities.Prescriptions.Prescription prescription, Guid userId)
        {
            try
            {
                Client.DeferPrescription(prescription, userId);
            }
            catch (FaultException<BusinessLogicError> fe)
            {
                throw new BusinessLogicException(fe.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Аннулировать рецепт
        /// </summary>
        /// <param name="prescription">Рецепт</param>
        /// <param name="userId">Id пользователя</param>
        public void CancelPrescription(GALBERIX.DorroDex.Entities.Prescriptions.Prescription prescription, Guid userId)
        {
            try
            {
                Client.CancelPrescription(prescription,  userId);
            }
            catch (FaultException<BusinessLogicError> fe)
            {
                throw new BusinessLogicException(fe.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Сохранение пациента
        /// </summary>
        /// <param name="patient">Пациент</param>
        /// <param name="userId">Id пользователя</param>
        public Patient SavePatient(Patient patient, Guid userId)
        {
            try
            {
                return Client.SavePatient(patient, userId);
            }
            catch (FaultException<BusinessLogicError> fe)
            {
                throw new BusinessLogicException(fe.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Получение списка дрекарственных средств и сроках окончания их действия
        /// </summary>
        /// <param name="pharmacyId">Id аптечного учреждения</param>
        /// <param name="drugId">Id лекарственного средства</param>
        /// <param name="isDrugName">Истина, если drugId является Id наименования, иначе - Id действующего вещества</param>
        /// <param name="userId">Id пользователя</param>
        public List<PharmacyDrugsView> GetPharmacyDrugsSummary(Guid pharmacyId, int? drugId, bool isDrugName, Guid userId)
        {
            // No fault translation here, so a business fault from the service reaches the caller
            // as FaultException<BusinessLogicError> rather than BusinessLogicException.
            List<PharmacyDrugsView> summary = Client.GetPharmacyDrugsSummary(pharmacyId, drugId, isDrugName, userId);

            return summary;
        }

        /// <summary>
        /// Получить ЛС к отовариванию с привязкой к осмотру
        /// </summary>
        /// <param name="pharmacyId">Id аптечного учреждения</param>
        /// <param name="hcuId">Id медицинского учреждения</param>
        /// <param name="prescriptionId">Id рецепта</param>
        /// <param name="drugId">Id дейстующего вещества</param>
        /// <param name="userId">Id пользователя</param>
        public List<DrugsToRelease> GetDrugsToRelease(Guid pharmacyId, Guid hcuId, Guid prescriptionId, int drugId, byte budget, Guid userId)
        {
            // Like GetPharmacyDrugsSummary, this has no fault translation. The budget byte is
            // passed to the service unchanged.
            List<DrugsToRelease> drugs = Client.GetDrugsToRelease(pharmacyId, hcuId, prescriptionId, drugId, budget, userId);

            return drugs;
        }

        /// <summary>
        /// Сохранение списка наименований ЛС
        /// </summary>
        /// <param name="drugNames">Наименования для сохранения</param>
        /// <param name="userId">Id пользователя</param>
        /// <returns>Список созданных Id наименований</returns>
        public List<int> SaveDrugNameList(List<DrugName> drugNames, Guid userId)
        {
            // Untranslated call: a validation failure arrives as a raw FaultException. Per the
            // summary, the result holds the ids created for the saved names.
            return Client.SaveDrugNameList(drugNames, userId);
        }

        /// <summary>
        /// Сохранение наименования ЛС
        /// </summary>
        /// <param name="drugName">Наименование для сохранения</param>
        /// <param name="userId">Id пользователя</param>
        /// <returns>Созданный Id наименования</returns>
        public int SaveDrugName(DrugName drugName, Guid userId)
        {
            // Untranslated call, same as SaveDrugNameList.
            return Client.SaveDrugName(drugName, userId);
        }

        /// <summary>
        /// Сохранить новый препарат в базе
        /// </summary>
        /// <param name="drug">Новый препарат</param>
        /// <param name="userId">Id пользователя</param>
        /// <returns>Id созданного препарата</returns>
        public int SaveDrug(DrugDirectory drug, Guid userId)
        {
            try
            {
                return Client.SaveDrug(drug, userId);
            }
            catch (FaultException<BusinessLogicError> fe)
            {
                throw new BusinessLogicException(fe.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Сохранить категорию льгот
        /// </summary>
        /// <param name="category">Новая категория</param>
        /// <param name="userId">Id пользователя</param>
        /// <returns>Id созданной категории</returns>
        public Guid SaveBenefitCategory(BenefitCategory category, Guid userId)
        {
            // This and the directory saves below forward faults untranslated, unlike SaveDrug.
            return Client.SaveBenefitCategory(category, userId);
        }

        /// <summary>
        /// Сохранить заболевание
        /// </summary>
        /// <param name="disease">Новое заболевание</param>
        /// <param name="userId">Id пользователя</param>
        /// <returns>Id созданного заболевания</returns>
        public Guid SaveDisease(Disease disease, Guid userId)
        {
            return Client.SaveDisease(disease, userId);
        }

        /// <summary>
        /// Сохранить фарм. группу
        /// </summary>
        /// <param name="pharmacologicalGroup">Новая группа</param>
        /// <param name="guid">Id пользователя</param>
        /// <returns>Id созданной группы</returns>
        public int? SavePharmacologicalGroup(PharmacologicalGroup pharmacologicalGroup, Guid guid)
        {
            // The nullable id return value is passed on unchanged from the service.
            return Client.SavePharmacologicalGroup(pharmacologicalGroup, guid);
        }

        public int? SavePharmacologicalGroup665(PharmacologicalGroup665 pharmacologicalGroup, Guid guid)
        {
            return Client.SavePharmacologicalGroup665(pharmacologicalGroup, guid);
        }

        /// <summary>
        /// Сохранить ед. измерения
        /// </summary>
        /// <param name="unit">Новая ед. измерения</param>
        /// <param name="guid">Id пользователя</param>
        /// <returns>Id созданной единицы</returns>
        public int? SaveMeasureUnit(MeasureUnit unit, Guid guid)
        {
            return Client.SaveMeasureUnit(unit, guid);
        }

        /// <summary>
        /// Сохранить Лекарственную форму ЛС
        /// </summary>
        /// <param name="unit">Новая лекарственная форма</param>
        /// <param name="guid">Id пользователя</param>
        /// <returns>Id созданной лекарственной формы</returns>
        public int? SaveDosageForm(DosageForm unit, Guid guid)
        {
            return Client.SaveDosageForm(unit, guid);
        }

        /// <summary>
        /// Сохранить наименование Упаковки ЛС
        /// </summary>
        /// <param name="unit">Новое наименование упаковки</param>
        /// <param name="guid">Id пользователя</param>
        /// <returns>Id созданного наименования упаковки</returns>
        public int? SavePackingName(PackingName unit, Guid guid)
        {
            return Client.SavePackingName(unit, guid);
        }

        /// <summary>
        /// Сохранить тип закупки
        /// </summary>
        /// <param name="purchaseType">Новый тип закупки</param>
        /// <param name="guid">Id пользователя</param>
        /// <returns>Id созданного типа закупки</returns>
        public int? SavePurchaseType(PurchaseType purchaseType, Guid guid)
        {
            return Client.SavePurchaseType(purchaseType, guid);
        }

        /// <summary>
        /// Построить произвольный отчет об остатках ЛС
        /// </summary>
        /// <param name="grouping">Колонки группировки</param>
        /// <param name="filters">Фильтры</param>
        /// <param name="userId">Id пользователя</param>
        /// <returns>Список, содержащий для каждой записи набор колонок из списка группировки и поле "Количество"</returns>
        public List<GroupingResult> GetRemainsCustomReport(List<CustomReportGrouping> grouping,
                                                                            Dictionary<CustomReportFilters, object> filters, Guid userId)
        {
            try
            {
                // The keys of the filters dictionary choose which filters apply, and the value
                // types must match what the service expects for each key, because the values are
                // typed only as object.
                return Client.GetRemainsCustomReport(grouping, filters, userId);
            }
            catch (FaultException<BusinessLogicError> fe)
            {
                throw new BusinessLogicException(fe.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Построить произвольный отчет о выписанных рецептах
        /// </summary>
        /// <param name="grouping">Колонки группировки</param>
        /// <param name="filters">Фильтры</param>
        /// <param name="userId">Id пользователя</param>
        /// <returns>Список, содержащий для каждой записи набор колонок из списка группировки и поле "Количество"</returns>
        public List<GroupingResult> GetPrescriptionCustomReport(List<CustomReportGrouping> grouping,
                                                                            Dictionary<CustomReportFilters, object> filters, Guid userId)
        {
            try
            {
                return Client.GetPrescriptionCustomReport(grouping, filters, userId);
            }
            catch (FaultException<BusinessLogicError> fe)
            {
                throw new BusinessLogicException(fe.Detail.ValidationResults);
            }
        }


        /// <summary>
        /// Добавить льготу
        /// </summary>
        /// <param name="benefit">Новая льгота</param>
        /// <param name="userId">Id пользователя</param>
        /// <returns>Id созданной льготы</returns>
        public Guid AddBenefit(GALBERIX.DorroDex.Entities.Benefit.Benefit benefit, Guid userId)
        {
            try
            {
                return Client.AddBenefit(benefit, userId);
            }
            catch (FaultException<BusinessLogicError> fe)
            {
                throw new BusinessLogicException(fe.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Удалить льготу
        /// </summary>
        /// <param name="benefit">Льгота на удаление</param>
        /// <param name="userId">Id пользователя</param>
        public void RemoveBenefit(GALBERIX.DorroDex.Entities.Benefit.Benefit benefit, Guid userId)
        {
            try
            {
                Client.RemoveBenefit(benefit, userId);
            }
            catch (FaultException<BusinessLogicError> fe)
            {
                throw new BusinessLogicException(fe.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Получить список дочерних объектов определенного типа
        /// </summary>
        /// <param name="entity">Родительский объект</param>
        /// <param name="condition">Условие выборки</param>
        /// <param name="maxCount">Максимальное число возвращаемых элементов</param>
        /// <param name="userId">Идентификатор пользователя</param>
        public List<GALBERIX.DorroDex.Entities.Directories.Framework.Directory> GetDirectory(GALBERIX.DorroDex.Entities.Directories.Framework.Directory entity, ICondition condition, int maxCount, Guid userId)
        {
            // maxCount is forwarded as given. Its limits and meaning are applied by the service.
            return Client.GetDirectory(entity, condition, maxCount, userId);
        }

        /// <summary>
        /// Получить список дочерних объектов определенного типа
        /// </summary>
        /// <param name="entityName">Имя родительского класса</param>
        /// <param name="condition">Условие выборки</param>
        /// <param name="maxCount">Максимальное число возвращаемых элементов</param>
        /// <param name="userId">Идентификатор пользователя</param>
        /// <returns>Сжатый поток, содержащий классы GALBERIX.DorroDex.Entities</returns>
        public byte[] GetDirectoryCompressed(string entityName, ICondition condition, int maxCount, Guid userId)
        {
            // The result is a compressed byte stream rather than entity lists, and the caller has
            // to decompress and deserialize it. The entity is named here by string rather than
            // passed as an instance.
            return Client.GetDirectoryCompressed(entityName, condition, maxCount, userId);
        }

        /// <summary>
        /// Сохранить свойства медицинской организации
        /// </summary>
        /// <param name="organization">Медицинская организация</param>
        /// <param name="userId">Id пользователя</param>
        public Guid SaveOrganization(Organization organization, Guid userId)
        {
            // Untranslated call. DeleteOrganization, by contrast, converts business faults.
            return Client.SaveOrganization(organization, userId);
        }

        /// <summary>
        /// Удалить медицинскую организацию
        /// </summary>
        /// <param name="organizationId">Id ЛПУ</param>
        /// <param name="userId">Id пользователя</param>
        public void DeleteOrganization(Guid organizationId, Guid userId)
        {
            try
            {
                Client.DeleteOrganization(organizationId, userId);
            }
            catch (FaultException<BusinessLogicError> fe)
            {
                throw new BusinessLogicException(fe.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Сохранить накладную ЦВ
        /// </summary>
        public int SaveInvoiceCW(InvoiceDocumentCW invoiceDocument, List<InvoiceCWDrugItem> drugItems, Guid userId)
        {
            try
            {
                return Client.SaveInvoiceCW(invoiceDocument, drugItems, userId);
            }
            catch (FaultException<BusinessLogicError> fe)
            {
                throw new BusinessLogicException(fe.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Lock and UnLock form a pair on the same invoice. This proxy does not track which
        /// invoices it has locked.
        /// </summary>
        public void LockInvoiceCW(InvoiceDocumentCW invoice, Guid userId)
        {
            try
            {
                Client.LockInvoiceCW(invoice, userId);
            }
            catch (FaultException<BusinessLogicError> fe)
            {
                throw new BusinessLogicException(fe.Detail.ValidationResults);
            }
        }

        public void UnLockInvoiceCW(InvoiceDocumentCW invoice, Guid userId)
        {
            try
            {
                Client.UnLockInvoiceCW(invoice, userId);
            }
            catch (FaultException<BusinessLogicError> fe)
            {
                throw new BusinessLogicException(fe.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Сохранить накладную "Ввод остатков"
        /// </summary>
        public int SaveInputOldDrugDocument(InputOldDrugDocument invoiceDocument, List<InvoiceCWDrugItem> drugItems, Guid userId)
        {
            try
            {
                return Client.SaveInputOldDrugDocument(invoiceDocument, drugItems, userId);
            }
            catch (FaultException<BusinessLogicError> fe)
            {
                throw new BusinessLogicException(fe.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Сохранить накладную "Списание"
        /// </summary>
        public int SaveWriteOff(WriteOffInvoice writeOffInvoice, List<WarehouseDrugs> writeOffPositions, Guid userId)
        {
            try
            {
                return Client.SaveWriteOff(writeOffInvoice, writeOffPositions, userId);
            }
            catch (FaultException<BusinessLogicError> fe)
            {
                throw new BusinessLogicException(fe.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Сохранить накладную ВК
        /// </summary>
        public int SaveInvoiceWW(InvoiceDocumentWW invoice, List<WarehouseDrugs> drugItems, Guid userId)
        {
            try
            {
                return Client.SaveInvoiceWW(invoice, drugItems, userId);
            }
            catch (FaultException<BusinessLogicError> fe)
            {
                throw new BusinessLogicException(fe.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Сохранить накладную АПТ Поставщик
        /// </summary>
        public int SaveInvoiceWP(InvoiceDocumentWP invoice, List<WarehouseDrugs> drugItems, Guid userId)
        {
            try
            {
                return Client.SaveInvoiceWP(invoice, drugItems, userId);
            }
            catch (FaultException<BusinessLogicError> fe)
            {
                throw new BusinessLogicException(fe.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Акцептировать накладную АПТ Поставщик
        /// </summary>
        public void AcceptInvoiceWP(InvoiceDocumentWP invoice, Guid userId)
        {
            try
            {
                Client.AcceptInvoiceWP(invoice, userId);
            }
            catch (FaultException<BusinessLogicError> fe)
            {
                throw new BusinessLogicException(fe.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Accepts any Document, so it serves every invoice type above.
        /// </summary>
        public void SaveAcceptedDate(Document document, Guid userId)
        {
            try
            {
                Client.SaveAcceptedDate(document, userId);
            }
            catch (FaultException<BusinessLogicError> fe)
            {
                throw new BusinessLogicException(fe.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Сохранить накладную АПТ Покупатель
        /// </summary>
        public int SaveInvoicePW(InvoiceDocumentPW invoice, List<WarehouseDrugs> drugItems, Guid userId)
        {
            try
            {
                return Client.SaveInvoicePW(invoice, drugItems, userId);
            }
            catch (FaultException<BusinessLogicError> fe)
            {
                throw new BusinessLogicException(fe.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Акцептировать накладную АПТ Покупатель
        /// </summary>
        public void AcceptInvoicePW(InvoiceDocumentPW invoice, Guid userId)
        {
            try
            {
                Client.AcceptInvoicePW(invoice, userId);
            }
            catch (FaultException<BusinessLogicError> fe)
            {
                throw new BusinessLogicException(fe.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Сохранить накладную АПТ Перевод
        /// </summary>
        public int SaveInvoicePP(InvoiceDocumentPP invoice, List<WarehouseDrugs> drugItems, Guid userId)
        {
            try
            {
                return Client.SaveInvoicePP(invoice, drugItems, userId);
            }
            catch (FaultException<BusinessLogicError> fe)
            {
                throw new BusinessLogicException(fe.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Акцептировать накладную АПТ Перевод
        /// </summary>
        public void AcceptInvoicePP(InvoiceDocumentPP invoice, Guid userId)
        {
            try
            {
                Client.AcceptInvoicePP(invoice, userId);
            }
            catch (FaultException<BusinessLogicError> fe)
            {
                throw new BusinessLogicException(fe.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Сохранить накладную АПТ Поставка
        /// </summary>
        public int SaveInvoiceWC(InvoiceDocumentWC invoice, List<WarehouseDrugs> drugItems, Guid userId)
        {
            try
            {
                return Client.SaveInvoiceWC(invoice, drugItems, userId);
            }
            catch (FaultException<BusinessLogicError> fe)
            {
                throw new BusinessLogicException(fe.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Сформировать и сохранить инвентаризационную накладную
        /// </summary>
        /// <param name="inventory">Накладная</param>
        /// <param name="positions">Позиции</param>
        /// <param name="userId">Id пользователя</param>
        /// <returns>Листок регистрации</returns>
        public InventoryDocument SaveInventory(InventoryDocument inventory, List<InventoryPosition> positions, Guid userId)
        {
            try
            {
                return Client.SaveInventory(inventory, positions, userId);
            }
            catch (FaultException<BusinessLogicError> fe)
            {
                throw new BusinessLogicException(fe.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Удалить инвентаризационную накладную
        /// </summary>
        /// <param name="document">Листок регистрации накладной</param>
        /// <param name="userId">Id пользователя</param>
        public void DeleteInventory(InventoryDocument document, Guid userId)
        {
            try
            {
                Client.DeleteInventory(document, userId);
            }
            catch (FaultException<BusinessLogicError> fe)
            {
                throw new BusinessLogicException(fe.Detail.ValidationResults);
            }
        }

        public void SaveHCUActParameters(HCUActParameters actParams)
        {
            // No user id is sent and faults pass through untranslated.
            Client.SaveHCUActParameters(actParams);
        }

        /// <summary>
        /// Сформировать и сохранить приходную накладную ЦВ
        /// </summary>
        /// <param name="invoice">Накладная</param>
        /// <param name="drugItems">Позиции накладной</param>
        /// <param name="userId">Id пользователя</param>
        /// <returns>Id накладной</returns>
        public int SaveInvoiceSurplus(InvoiceDocumentSurplus invoice, List<InvoiceCWDrugItem> drugItems, Guid userId)
        {
            try
            {
                return Client.SaveInvoiceSurplus(invoice, drugItems, userId);
            }
            catch (FaultException<BusinessLogicError> fe)
            {
                throw new BusinessLogicException(fe.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Удалить приходную накладную ЦВ
        /// </summary>
        /// <param name="document">Листок регистрации накладной на удаление</param>
        /// <param name="userId">Id пользователя</param>
        public void DeleteDocument(Document document, Guid userId)
        {
            try
            {
                // Takes the base Document type. The summary mentions only one kind of invoice, but
                // any Document can be passed.
                Client.DeleteDocument(document, userId);
            }
            catch (FaultException<BusinessLogicError> fe)
            {
                throw new BusinessLogicException(fe.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Сохранить накладную ВК-СВУ
        /// </summary>
        /// <param name="invoice">Накладная ВК-СВУ</param>
        /// <param name="drugItems">ЛС-позиции</param>
        /// <param name="userId">Id пользователя</param>
        /// <returns>Id накладной</returns>
        public int SaveInvoiceWHCU(InvoiceDocumentWHCU invoice, List<WarehouseDrugs> drugItems, Guid userId)
        {
            try
            {
                return Client.SaveInvoiceWHCU(invoice, drugItems, userId);
            }
            catch (FaultException<BusinessLogicError> fe)
            {
                throw new BusinessLogicException(fe.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Удалить накладную списания-СВУ
        /// </summary>
        /// <param name="invoice">Накладная списания-СВУ на удаление</param>
        /// <param name="userId">Id пользователя</param>
        public void DeleteWriteOff(WriteOffInvoice invoice, Guid userId)
        {
            try
            {
                Client.DeleteWriteOff(invoice, userId);
            }
            catch (FaultException<BusinessLogicError> fe)
            {
                throw new BusinessLogicException(fe.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Удалить приходную накладную-СВУ
        /// </summary>
        /// <param name="document">Приходная накладная-СВУ</param>
        /// <param name="userId">Id пользователя</param>
        public void DeleteInvoiceSurplus(InvoiceDocumentSurplus document, Guid userId)
        {
            try
            {
                Client.DeleteInvoiceSurplus(document, userId);
            }
            catch (FaultException<BusinessLogicError> fe)
            {
                throw new BusinessLogicException(fe.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Сохранить накладную ПХМУ-СВУ
        /// </summary>
        /// <param name="invoice">Накладная</param>
        /// <param name="drugItems">ЛС-позиции</param>
        /// <param name="userId">Id пользователя</param>
        /// <returns>Id накладной</returns>
        public int SaveInvoicePHCU(InvoiceDocumentPHCU invoice, List<WarehouseDrugs> drugItems, Guid userId)
        {
            try
            {
                return Client.SaveInvoicePHCU(invoice, drugItems, userId);
            }
            catch (FaultException<BusinessLogicError> fe)
            {
                throw new BusinessLogicException(fe.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// The methods from here to SaveCertificate use the common fault translation.
        /// </summary>
        public int SaveRole(Role role, Guid userId)
        {
            try
            {
                return Client.SaveRole(role, userId);
            }
            catch (FaultException<BusinessLogicError> fe)
            {
                throw new BusinessLogicException(fe.Detail.ValidationResults);
            }
        }

        public void DeleteRole(Role role, Guid userId)
        {
            try
            {
                Client.DeleteRole(role, userId);
            }
            catch (FaultException<BusinessLogicError> fe)
            {
                throw new BusinessLogicException(fe.Detail.ValidationResults);
            }
        }

        public List<Action> GetActionsForRole(Role role, Guid userId)
        {
            try
            {
                return Client.GetActionsForRole(role, userId);
            }
            catch (FaultException<BusinessLogicError> fe)
            {
                throw new BusinessLogicException(fe.Detail.ValidationResults);
            }
        }

        public void AddActionToRole(Role role, Action action, Guid userId)
        {
            try
            {
                Client.AddActionToRole(role, action, userId);
                return;
            }
            catch (FaultException<BusinessLogicError> fe)
            {
                throw new BusinessLogicException(fe.Detail.ValidationResults);
            }
        }

        public void RemoveActionFromRole(Role role, Action action, Guid userId)
        {
            try
            {
                Client.RemoveActionFromRole(role, action, userId);
                return;
            }
            catch (FaultException<BusinessLogicError> fe)
            {
                throw new BusinessLogicException(fe.Detail.ValidationResults);
            }
        }

        public Guid SaveAccount(Account account, Guid userId)
        {
            try
            {
                return Client.SaveAccount(account, userId);
            }
            catch (FaultException<BusinessLogicError> fe)
            {
                throw new BusinessLogicException(fe.Detail.ValidationResults);
            }
        }

        public void DeleteAccount(Account account, Guid userId)
        {
            try
            {
                Client.DeleteAccount(account, userId);
            }
            catch (FaultException<BusinessLogicError> fe)
            {
                throw new BusinessLogicException(fe.Detail.ValidationResults);
            }
        }

        public List<Role> GetAccountRoles(Account account, Guid userId)
        {
            try
            {
                return Client.GetAccountRoles(account, userId);
            }
            catch (FaultException<BusinessLogicError> fe)
            {
                throw new BusinessLogicException(fe.Detail.ValidationResults);
            }
        }

        public void SetEmployeeRoles(Employee employee, List<Role> roles, Guid userId)
        {
            try
            {
                Client.SetEmployeeRoles(employee, roles, userId);
            }
            catch (FaultException<BusinessLogicError> fe)
            {
                throw new BusinessLogicException(fe.Detail.ValidationResults);
            }
        }

        public List<Role> GetEmployeeRoles(Employee employee, Guid userId)
        {
            try
            {
                return Client.GetEmployeeRoles(employee, userId);
            }
            catch (FaultException<BusinessLogicError> fe)
            {
                throw new BusinessLogicException(fe.Detail.ValidationResults);
            }
        }

        public int SaveCertificate(Certificate certificate, Guid userId)
        {
            try
            {
                return Client.SaveCertificate(certificate, userId);
            }
            catch (FaultException<BusinessLogicError> fe)
            {
                throw new BusinessLogicException(fe.Detail.ValidationResults);
            }
        }
        public void UpdateOrderPostitions(Order order, List<OrderPosition> positions, Guid userId)
        {
            try
            {
                Client.UpdateOrderPostitions(order, positions, userId);
            }
            catch (FaultException<BusinessLogicError> fe)
            {
                throw new BusinessLogicException(fe.Detail.ValidationResults);
            }
        }

        public void ChangeOrderState(Order order, OrderState state, Guid userId)
        {
            try
            {
                Client.ChangeOrderState(order, state, userId);
            }
            catch (FaultException<BusinessLogicError> fe)
            {
                throw new BusinessLogicException(fe.Detail.ValidationResults);
            }
        }

        public int SaveOrder(Order order, List<OrderPosition> orderPositions, Guid userId)
        {
            try
            {
                return Client.SaveOrder(order, orderPositions, userId);
            }
            catch (FaultException<BusinessLogicError> fe)
            {
                throw new BusinessLogicException(fe.Detail.ValidationResults);
            }
        }

        public int SaveOrderTemplate(OrderTemplate orderTemplate, Guid userId)
        {
            try
            {
                return Client.SaveOrderTemplate(orderTemplate, userId);
            }
            catch (FaultException<BusinessLogicError> fe)
            {
                throw new BusinessLogicException(fe.Detail.ValidationResults);
            }
        }


        public OrderTemplate GetOrderTemplate(int id, Guid userId)
        {
            try
            {
                return Client.GetOrderTemplate(id,userId);
            }
            catch (FaultException<BusinessLogicError> fe)
            {
                throw new BusinessLogicException(fe.Detail.ValidationResults);
            }
        }

        public int SaveSummaryOrder(SummaryOrder order, List<SummaryOrderPosition> orderPositions, Guid userId)
        {
            try
            {
                return Client.SaveSummaryOrder(order, orderPositions, userId);
            }
            catch (FaultException<BusinessLogicError> fe)
            {
                throw new BusinessLogicException(fe.Detail.ValidationResults);
            }
        }

        public int SaveDrugGroup(DrugGroup drugGroup, Guid userId)
        {
            try
            {
                return Client.SaveDrugGroup(drugGroup, userId);
            }
            catch (FaultException<BusinessLogicError> fe)
            {
                throw new BusinessLogicException(fe.Detail.ValidationResults);
            }
        }

        public SavePurchaseResult SavePurchase(Purchase purchase, List<PurchasePosition> positions, Guid userId)
        {
            try
            {
                return Client.SavePurchase(purchase, positions, userId);
            }
            catch (FaultException<BusinessLogicError> fe)
            {
                throw new BusinessLogicException(fe.Detail.ValidationResults);
            }
        }


        /// <summary>
        /// Sends the client's known revision number for the directory. The strings returned by the
        /// service are passed on unchanged.
        /// </summary>
        public List<string> GetDirectoryVersion(GALBERIX.DorroDex.Entities.Directories.Framework.Directory directory, int clientRevision, Guid userId)
        {
            try
            {
                return Client.GetDirectoryVersion(directory, clientRevision, userId);
            }
            catch (FaultException<BusinessLogicError> fe)
            {
                throw new BusinessLogicException(fe.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Untranslated call. An exception thrown while logging client activity reaches the caller.
        /// </summary>
        public void AddClientActivityInfo(string type, string message, string version, Guid userId)
        {
            Client.AddClientActivityInfo(type, message, version, userId);
        }

        public void LogRemainsReportExt(string entityName, string data, Guid userId)
        {
            Client.LogRemainsReportExt(entityName, data, userId);
        }

        public void LogRemainsReport(string data)
        {
            Client.LogRemainsReport(data);
        }


        /// <summary>
        /// Добавить список полисов ОМС
        /// </summary>
        /// <param name="records">Список данных о полисах</param>
        /// <param name="userId">Id пользователя</param>
        /// <returns>Список записей, которые не были обработаны с описанием ошибки</returns>
        public List<ImportResult> AddFomsPolicies(List<Record> records, Guid userId)
        {
            // Import calls are not translated. Records that fail are reported in the returned
            // list, while a fault for the whole batch arrives as a raw exception.
            return Client.AddFomsPolicies(records, userId);
        }

        /// <summary>
        /// Добавить сжатый список полисов ОМС
        /// </summary>
        /// <param name="recordsCompressed">Список данных о полисах</param>
        /// <param name="userId">Id пользователя</param>
        /// <returns>Список записей, которые не были обработаны с описанием ошибки</returns>
        public List<ImportResult> AddFomsPoliciesCompressed(byte[] recordsCompressed, Guid userId)
        {
            // Compressed form of AddFomsPolicies. The byte layout has to match what the service
            // expects.
            return Client.AddFomsPoliciesCompressed(recordsCompressed, userId);
        }

        /// <summary>
        /// Подготовка к закачке базы ФОМС
        /// </summary>
        /// <param name="userId">Id пользователя</param>
        public void InitFomsImport(Guid userId)
        {
            // Per the summaries, an import runs as InitFomsImport, then AddFomsPolicies batches,
            // then FinishFomsImport.
            Client.InitFomsImport(userId);
        }

        /// <summary>
        /// Обработка завершения закачки базы ФОМС
        /// </summary>
        /// <param name="userId">Id пользователя</param>
        public void FinishFomsImport(Guid userId)
        {
            Client.FinishFomsImport(userId);
        }

        /// <summary>
        /// Добавить список сертификатов врачей
        /// </summary>
        /// <param name="records">Список данных о сертификатах</param>
        /// <param name="userId">Id пользователя</param>
        /// <returns>Список записей, которые не были обработаны с описанием ошибки</returns>
        public List<GALBERIX.DorroDex.Entities.Import.FederalDoctorCertificate.ImportResult> AddFederalDoctorCertificates(List<GALBERIX.DorroDex.Entities.Import.FederalDoctorCertificate.Record> records, System.Guid userId)
        {
            return Client.AddFederalDoctorCertificates(records, userId);
        }

        /// <summary>
        /// Завершение закачки сертификатов и патенетов
        /// </summary>
        /// <param name="userId">Id пользователя</param>
        public void DoctorsImport(Guid userId)
        {
            // Per the summary, this completes the certificate import after the
            // AddFederalDoctorCertificates batches.
            Client.DoctorsImport(userId);
        }

        /// <summary>
        /// Добавить данные ПФР
        /// </summary>
        /// <param name="persons">Список данных о льготниках</param>
        /// <param name="userId">Id пользователя</param>
        /// <returns>Список записей, которые не были обработаны с описанием ошибки</returns>
        public List<GALBERIX.DorroDex.Entities.Import.Pfr.ImportResult> AddPfrData(List<GALBERIX.DorroDex.Entities.Import.Pfr.Person> persons, Guid userId)
        {
            return Client.AddPfrData(persons, userId);
        }

        /// <summary>
        /// Подготовка к закачке базы ПФР
        /// </summary>
        /// <param name="userId">Id пользователя</param>
        public void InitPfrImport(Guid userId)
        {
            // Per the summaries, an import runs as InitPfrImport, then AddPfrData batches, then
            // FinishPfrImport.
            Client.InitPfrImport(userId);
        }

        /// <summary>
        /// Обработка завершения закачки базы ПФР
        /// </summary>
        /// <param name="userId">Id пользователя</param>
        public void FinishPfrImport(Guid userId)
        {
            Client.FinishPfrImport(userId);
        }


        /// <summary>
        /// Добавить данные по рецептам из Efarma
        /// </summary>
        /// <param name="records">Список данных о рецептах</param>
        /// <param name="userId">Id пользователя</param>
        /// <returns>Список записей, которые не были обработаны с описанием ошибки</returns>
        public List<Entities.Import.Prescriptions.ImportResult> AddEfarmaPrescriptions(List<Entities.Import.Prescriptions.Prescription> records, Guid userId)
        {
            return Client.AddEfarmaPrescriptions(records, userId);
        }

        public void SaveNotImportedPrescription(NotImportedPrescription prescription, Guid userId)
        {
            Client.SaveNotImportedPrescription(prescription, userId);
        }

        public List<PrReportByBenefit> GetPrReportByBenefit(Budget budget, Guid? hcuId, DateTime? writeOutStartDate, DateTime? writeOutEndDate, DateTime? releaseStartDate, DateTime? releaseEndDate, Guid userId)
        {
            // The nullable date bounds and hcuId are sent as given, null included. How a null
            // bound is treated is decided by the service.
            return Client.GetPrReportByBenefit(budget, hcuId, writeOutStartDate, writeOutEndDate, releaseStartDate, releaseEndDate, userId);
        }
        public List<PrReportByNosology> GetPrReportByNosology(Budget budget, Guid? hcuId, DateTime? writeOutStartDate, DateTime? writeOutEndDate, DateTime? releaseStartDate, DateTime? releaseEndDate, Guid userId)
        {
            return Client.GetPrReportByNosology(budget, hcuId, writeOutStartDate, writeOutEndDate, releaseStartDate, releaseEndDate, userId);
        }

        public int MergePatients(Guid patientId, Guid delPatientId, Guid userId)
        {
            // Untranslated call. The argument order decides which patient id is passed as
            // delPatientId.
            return Client.MergePatients(patientId,delPatientId,userId);
        }

        public List<PensionerReport> GetPensionerBenefits(DateTime startDate, DateTime endDate, Guid userId)
        {
            return Client.GetPensionerBenefits(startDate, endDate, userId);
        }

        public List<PensionerReportByMNN> GetPensionerPrescriptions(DateTime startDate, DateTime endDate, Guid userId)
        {
            return Client.GetPensionerPrescriptions(startDate, endDate, userId);
        }

        public DataSet GetHcuPharmacyReference(Guid userId)
        {
            // Returns an untyped DataSet rather than entity lists.
            return Client.GetHcuPharmacyReference(userId);
        }
        public List<DisabledReport> GetDisabledBenefits(DateTime startDate, DateTime endDate, Guid userId)
        {
            return Client.GetDisabledBenefits(startDate, endDate, userId);
        }

        public List<DisabledReportByMNN> GetDisabledPrescriptions(DateTime startDate, DateTime endDate, Guid userId)
        {
            return Client.GetDisabledPrescriptions(startDate, endDate, userId);
        }

        public List<DrugReportByCat> DrugReportByCat(DateTime startDate, DateTime endDate, Guid userId)
        {
            return Client.DrugReportByCat(startDate, endDate, userId);
        }

        /// <summary>
        /// Parameters are forwarded in order without checks. Business faults are translated.
        /// </summary>
        public void ImportSevenNosology(string p, DateTime dateTime, string p_4, bool s, Guid userId)
        {
            try
            {
                Client.ImportSevenNosology(p, dateTime, p_4, s, userId);
                return;
            }
            catch (FaultException<BusinessLogicError> fe)
            {
                throw new BusinessLogicException(fe.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Очистить все НЕ (Д,Н,+,Э) атрибуты пациентам
        /// </summary>
        public void ClearRecusantAttribute(Guid userId)
        {
            try
            {
                Client.ClearRecusantAttribute(userId);
                return;
            }
            catch (FaultException<BusinessLogicError> fe)
            {
                throw new BusinessLogicException(fe.Detail.ValidationResults);
            }
        }

        public List<PP890Report> GetPP890Report(DateTime startDate, DateTime endDate, Guid userId)
        {
            try
            {
                return Client.GetPP890Report(startDate, endDate, userId);
            }
            catch (FaultException<BusinessLogicError> fe)
            {
                throw new BusinessLogicException(fe.Detail.ValidationResults);
            }
        }

        public List<PP890MoneyReport> GetPP890MoneyReport(DateTime startDate, DateTime endDate, Guid userId)
        {
            try
            {
                return Client.GetPP890MoneyReport(startDate, endDate, userId);
            }
            catch (FaultException<BusinessLogicError> fe)
            {
                throw new BusinessLogicException(fe.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Поиск дубликатов
        /// </summary>
        /// <param name="patients">Список для поиска</param>
        /// <param name="distance">Дистанция поиска</param>
        /// <returns>Пары дубликатов (дистаниция - ед измерения)</returns>
        public List<Entities.Person.Patients.ShortPatientView> FindDublicates(List<Guid> patients, int distance)
        {
            try
            {
                // No user id is sent. The distance is forwarded unchanged.
                return Client.FindDublicates(patients, distance);
            }
            catch (FaultException<BusinessLogicError> fe)
            {
                throw new BusinessLogicException(fe.Detail.ValidationResults);
            }

        }
    }
}
