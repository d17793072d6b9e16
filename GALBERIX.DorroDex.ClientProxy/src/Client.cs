/*
 * Forwards each IBenefitProxy operation over a WCF channel to the benefit service and hands back
 * the service's answer unchanged. Both constructors prepare the endpoint the same way: they apply
 * KnownTypesBehavior, add a NoSynchronizationContextBehavior and subscribe to the factory's
 * Opening event. The default constructor takes the base address from the "address" app setting,
 * while the other takes it from its arguments. When the channel factory opens,
 * ChannelFactory_Opening appends "/benefit.svc" to that base, so callers configure only the site
 * root. The class keeps no fields of its own beyond what ClientBase holds.
 */
using System;
using System.ServiceModel;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.Documents;
using GALBERIX.DorroDex.Entities.Documents.WriteOff;
using GALBERIX.DorroDex.Entities.Import.Foms;
using GALBERIX.DorroDex.Entities.Import.Pfr;
using GALBERIX.DorroDex.Entities.Import.FederalDoctorCertificate;
using GALBERIX.DorroDex.Entities.Import.Prescriptions;
using GALBERIX.DorroDex.Entities.Inventory;
using GALBERIX.DorroDex.Entities.Orders;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Person;
using GALBERIX.DorroDex.Entities.Person.Patients;
using GALBERIX.DorroDex.Entities.Person.UserRoleManagement;
using GALBERIX.DorroDex.Entities.ReportEntities;
using GALBERIX.DorroDex.Entities.ReportEntities.CustomReports;
using Directory = GALBERIX.DorroDex.Entities.Directories.Framework.Directory;
using ICondition = GALBERIX.DorroDex.Entities.Directories.Framework.ICondition;
using System.Collections.Generic;
using GALBERIX.DorroDex.Entities.ReportEntities.PensionerReport;
using GALBERIX.DorroDex.Entities.ReportEntities.DisabledReport;
using GALBERIX.DorroDex.Entities.ReportEntities.PP890;
using GALBERIX.DorroDex.Entities.Benefit;
using System.Configuration;
using GALBERIX.DorroDex.Entities.Prescriptions;
using GALBERIX.DorroDex.Entities.Documents.Purchase;
using Action = GALBERIX.DorroDex.Entities.Person.UserRoleManagement.Action;
using System.Data;

namespace GALBERIX.DorroDex.ClientProxy
{
    /// <summary>
    /// WCF client for IBenefitProxy. Every member simply forwards its arguments to the channel, so
    /// service faults and communication errors reach the caller unchanged.
    /// </summary>
    internal class Client : ClientBase<IBenefitProxy>, IBenefitProxy
    {
        /// <summary>
        /// The base address comes from the "address" app setting. The service path is added only
        /// when the factory opens.
        /// </summary>
        public Client()
        {
            ChannelFactory.Endpoint.Address = new EndpointAddress(ConfigurationManager.AppSettings["address"]);
            // Endpoint setup happens in the constructor because a channel factory's endpoint
            // description is fixed once it opens, which happens at the latest on the first service
            // call.
            KnownTypesBehavior.Apply(Endpoint);
            // This behavior is added to the same endpoint, after the known types are applied and
            // before the factory can open.
            Endpoint.Behaviors.Add(new NoSynchronizationContextBehavior());
            // The handler is attached last, so the address set above is the one it extends. A WCF
            // channel factory opens only once, so the path is appended once per factory.
            ChannelFactory.Opening += ChannelFactory_Opening;
        }
        
        /// <summary>
        /// Uses a named endpoint configuration with an explicit address. Like the default
        /// constructor, it adds the service path on open.
        /// </summary>
        public Client(string endpointConfigurationName, string remoteAddress)
            : base(endpointConfigurationName, remoteAddress) {
            // Here the base address is the remoteAddress handed to the base constructor, and the
            // app setting is not read. The named configuration supplies the binding and the
            // remaining endpoint settings.
            KnownTypesBehavior.Apply(Endpoint);
            Endpoint.Behaviors.Add(new NoSynchronizationContextBehavior());
            ChannelFactory.Opening += ChannelFactory_Opening;
        }

        /// <summary>
        /// Runs while the factory is opening, after all constructor work, so the endpoint address
        /// is still the bare base address at this point.
        /// </summary>
        private void ChannelFactory_Opening(object sender, EventArgs e)
        {
            ChannelFactory.Endpoint.Address = new EndpointAddress(ChannelFactory.Endpoint.Address.Uri.AbsoluteUri.TrimEnd('/') + "/benefit.svc");
        }

        #region IBenefitProxy Members


        /// <summary>
        /// The members below map one to one onto IBenefitProxy operations. Nearly all of them take
        /// the acting user's id as their last argument.
        /// </summary>
        public List<ActionCode> GetUserActions(Guid userId)
        {
            // Nothing is cached or checked here. Every call goes through Channel, which opens the
            // factory on first use and so triggers the address rewrite above.
            return Channel.GetUserActions(userId);
        }

        /// <summary>
        /// The service returns an untyped object array here, so its contents are interpreted by
        /// callers.
        /// </summary>
        public object[] WriteOutPrescription(Entities.Prescriptions.Prescription prescription, Guid userId)
        {
            // The array is returned as received, and no element is cast or counted in this class.
            return Channel.WriteOutPrescription(prescription, userId);
        }

        public void RestoreStatePrescription(Entities.Prescriptions.Prescription prescription, Guid userId, PrescriptionState state)
        {
            // state is forwarded as given. The client does not compare it with the prescription's
            // current state.
            Channel.RestoreStatePrescription(prescription, userId, state);
        }

        public void ReleasePrescription(Entities.Prescriptions.Prescription prescription, List<DrugsToRelease> drugs, Guid userId)
        {
            // The prescription and the drug list travel in a single call, and an empty or null
            // list is sent as it is.
            Channel.ReleasePrescription(prescription, drugs, userId);
        }

        
        /// <summary>
        /// Edit, Defer and Cancel share one shape: the whole prescription object plus the user id,
        /// with no result. A caller learns of success only because the call returns without an
        /// exception.
        /// </summary>
        public void EditPrescription(Entities.Prescriptions.Prescription prescription, Guid userId)
        {
            Channel.EditPrescription(prescription, userId);
        }

        public void DeferPrescription(Entities.Prescriptions.Prescription prescription, Guid userId)
        {
            Channel.DeferPrescription(prescription, userId);
        }

        public void CancelPrescription(Entities.Prescriptions.Prescription prescription, Guid userId)
        {
            Channel.CancelPrescription(prescription, userId);
        }


        public Patient SavePatient(Patient patient, Guid userId)
        {
            // The returned patient is a new instance deserialized from the reply, not the object
            // passed in, so values set by the service appear only on the result.
            return Channel.SavePatient(patient, userId);
        }


        public List<PharmacyDrugsView> GetPharmacyDrugsSummary(Guid pharmacyId, int? drugId, bool isDrugName, Guid userId)
        {
            // A null drugId and the isDrugName flag are both forwarded without interpretation.
            return Channel.GetPharmacyDrugsSummary(pharmacyId, drugId, isDrugName, userId);
        }

        /// <summary>
        /// budget is passed as a byte and forwarded unchanged.
        /// </summary>
        public List<DrugsToRelease> GetDrugsToRelease(Guid pharmacyId, Guid hcuId, Guid prescriptionId, int drugId, byte budget, Guid userId)
        {
            return Channel.GetDrugsToRelease(pharmacyId, hcuId, prescriptionId, drugId, budget, userId);
        }

        public List<int> SaveDrugNameList(List<DrugName> drugNames, Guid userId)
        {
            // One int list comes back for the whole batch, and this client does not pair its
            // entries with the input names.
            return Channel.SaveDrugNameList(drugNames, userId);
        }

        public int SaveDrugName(DrugName drugName, Guid userId)
        {
            // The int result is returned to the caller and is not written back into drugName.
            // SaveDrug below behaves the same way.
            return Channel.SaveDrugName(drugName, userId);
        }

        public int SaveDrug(DrugDirectory drug, Guid userId)
        {
            return Channel.SaveDrug(drug, userId);
        }

        public List<GroupingResult> GetRemainsCustomReport(List<CustomReportGrouping> grouping, Dictionary<CustomReportFilters, object> filters, Guid userId)
        {
            // Filter values are typed object, so their runtime types must be ones the channel's
            // serializer can handle, or the call fails before reaching the service.
            return Channel.GetRemainsCustomReport(grouping, filters, userId);
        }

        public List<GroupingResult> GetPrescriptionCustomReport(List<CustomReportGrouping> grouping, Dictionary<CustomReportFilters, object> filters, Guid userId)
        {
            // Takes the same grouping and filter arguments as the remains report and differs only
            // in the service operation it calls.
            return Channel.GetPrescriptionCustomReport(grouping, filters, userId);
        }

        public Guid AddBenefit(Benefit benefit, Guid userId)
        {
            // The Guid the service returns is handed back, and benefit itself is not updated here.
            return Channel.AddBenefit(benefit, userId);
        }

        public void RemoveBenefit(Benefit benefit, Guid userId)
        {
            Channel.RemoveBenefit(benefit, userId);
        }

        /// <summary>
        /// maxCount is passed through as given. This client applies no limit or default of its own.
        /// </summary>
        public List<Directory> GetDirectory(Directory entity, ICondition condition, int maxCount, Guid userId)
        {
            return Channel.GetDirectory(entity, condition, maxCount, userId);
        }

        /// <summary>
        /// Compressed variant that takes the entity by name. The returned bytes are decompressed by
        /// the caller.
        /// </summary>
        public byte[] GetDirectoryCompressed(string entityName, ICondition condition, int maxCount, Guid userId)
        {
            return Channel.GetDirectoryCompressed(entityName, condition, maxCount, userId);
        }

        public Guid SaveOrganization(Organization organization, Guid userId)
        {
            // The Guid result is returned as sent by the service, while DeleteOrganization below
            // needs only the id, not the whole entity.
            return Channel.SaveOrganization(organization, userId);
        }

        public void DeleteOrganization(Guid organizationId, Guid userId)
        {
            Channel.DeleteOrganization(organizationId, userId);
        }

        /// <summary>
        /// The header and its item list are sent together in one call, and the service returns an
        /// int result. The other Save methods that take a position list follow the same pattern.
        /// </summary>
        public int SaveInvoiceCW(InvoiceDocumentCW invoice, List<InvoiceCWDrugItem> drugItems, Guid userId)
        {
            return Channel.SaveInvoiceCW(invoice, drugItems, userId);
        }

        public void LockInvoiceCW(InvoiceDocumentCW invoice, Guid userId)
        {
            // Lock and unlock are independent calls. Nothing in this class tracks whether an
            // invoice is locked, so pairing them is left to the caller.
            Channel.LockInvoiceCW(invoice, userId);
        }

        public void UnLockInvoiceCW(InvoiceDocumentCW invoice, Guid userId)
        {
            Channel.UnLockInvoiceCW(invoice, userId);
        }

        public int SaveInputOldDrugDocument(InputOldDrugDocument invoice, List<InvoiceCWDrugItem> drugItems, Guid userId)
        {
            return Channel.SaveInputOldDrugDocument(invoice, drugItems, userId);
        }

        public int SaveWriteOff(WriteOffInvoice writeOffInvoice, List<WarehouseDrugs> writeOffPositions, Guid userId)
        {
            // Follows the SaveInvoiceCW pattern, but the positions are WarehouseDrugs. The WW, WP,
            // PW, PP, WC, WHCU and PHCU saves below take the same list type.
            return Channel.SaveWriteOff(writeOffInvoice, writeOffPositions, userId);
        }

        public int SaveInvoiceWW(InvoiceDocumentWW invoice, List<WarehouseDrugs> drugItems, Guid userId)
        {
            return Channel.SaveInvoiceWW(invoice, drugItems, userId);
        }

        public int SaveInvoiceWP(InvoiceDocumentWP invoice, List<WarehouseDrugs> drugItems, Guid userId)
        {
            return Channel.SaveInvoiceWP(invoice, drugItems, userId);
        }

        public void AcceptInvoiceWP(InvoiceDocumentWP invoice, Guid userId)
        {
            // Accept calls send only the document header, without its positions.
            Channel.AcceptInvoiceWP(invoice, userId);
        }

        public void SaveAcceptedDate(Document document, Guid userId)
        {
            // Takes the base Document type, so any document subtype the serializer knows can be
            // passed.
            Channel.SaveAcceptedDate(document, userId);
        }

        public int SaveInvoicePW(InvoiceDocumentPW invoice, List<WarehouseDrugs> drugItems, Guid userId)
        {
            return Channel.SaveInvoicePW(invoice, drugItems, userId);
        }

        public void AcceptInvoicePW(InvoiceDocumentPW invoice, Guid userId)
        {
            Channel.AcceptInvoicePW(invoice, userId);
        }

        public int SaveInvoicePP(InvoiceDocumentPP invoice, List<WarehouseDrugs> drugItems, Guid userId)
        {
            return Channel.SaveInvoicePP(invoice, drugItems, userId);
        }

        public void AcceptInvoicePP(InvoiceDocumentPP invoice, Guid userId)
        {
            Channel.AcceptInvoicePP(invoice, userId);
        }

        public int SaveInvoiceWC(InvoiceDocumentWC invoice, List<WarehouseDrugs> drugItems, Guid userId)
        {
            return Channel.SaveInvoiceWC(invoice, drugItems, userId);
        }

        public InventoryDocument SaveInventory(InventoryDocument inventory, List<InventoryPosition> positions, Guid userId)
        {
            // Unlike the other saves, this returns a whole InventoryDocument from the service
            // instead of an int.
            return Channel.SaveInventory(inventory, positions, userId);
        }

        public void DeleteInventory(InventoryDocument document, Guid userId)
        {
            Channel.DeleteInventory(document, userId);
        }

        public void SaveHCUActParameters(HCUActParameters actParams)
        {
            // actParams is sent with no user id.
            Channel.SaveHCUActParameters(actParams);
        }

        public int SaveInvoiceSurplus(InvoiceDocumentSurplus invoice, List<InvoiceCWDrugItem> drugItems, Guid userId)
        {
            return Channel.SaveInvoiceSurplus(invoice, drugItems, userId);
        }

        public void DeleteDocument(Document document, Guid userId)
        {
            // Like SaveAcceptedDate, this takes the base Document type rather than a specific
            // invoice class.
            Channel.DeleteDocument(document, userId);
        }

        public int SaveInvoiceWHCU(InvoiceDocumentWHCU invoice, List<WarehouseDrugs> drugItems, Guid userId)
        {
            return Channel.SaveInvoiceWHCU(invoice, drugItems, userId);
        }

        public void DeleteWriteOff(WriteOffInvoice invoice, Guid userId)
        {
            Channel.DeleteWriteOff(invoice, userId);
        }

        public void DeleteInvoiceSurplus(InvoiceDocumentSurplus document, Guid userId)
        {
            Channel.DeleteInvoiceSurplus(document, userId);
        }

        public int SaveInvoicePHCU(InvoiceDocumentPHCU invoice, List<WarehouseDrugs> drugItems, Guid userId)
        {
            return Channel.SaveInvoicePHCU(invoice, drugItems, userId);
        }

        public int SaveRole(Role role, Guid userId)
        {
            // Returns the service's int result for the role.
            return Channel.SaveRole(role, userId);
        }

        public void DeleteRole(Role role, Guid userId)
        {
            Channel.DeleteRole(role, userId);
        }

        public List<Action> GetActionsForRole(Role role, Guid userId)
        {
            return Channel.GetActionsForRole(role, userId);
        }

        public void AddActionToRole(Role role, Action action, Guid userId)
        {
            // Add and remove each change one action on one role per call. There is no batch form
            // in this client.
            Channel.AddActionToRole(role, action, userId);
        }

        public void RemoveActionFromRole(Role role, Action action, Guid userId)
        {
            Channel.RemoveActionFromRole(role, action, userId);
        }

        public Guid SaveAccount(Account account, Guid userId)
        {
            // Accounts are saved with a Guid result, while roles above return an int.
            return Channel.SaveAccount(account, userId);
        }

        public void DeleteAccount(Account account, Guid userId)
        {
            Channel.DeleteAccount(account, userId);
        }

        public List<Role> GetAccountRoles(Account account, Guid userId)
        {
            return Channel.GetAccountRoles(account, userId);
        }

        public void SetEmployeeRoles(Employee employee, List<Role> roles, Guid userId)
        {
            // The whole role list is sent in one call. GetEmployeeRoles below reads roles back
            // through a separate call.
            Channel.SetEmployeeRoles(employee, roles, userId);
        }

        public List<Role> GetEmployeeRoles(Employee employee, Guid userId)
        {
            return Channel.GetEmployeeRoles(employee, userId);
        }

        public int SaveCertificate(Certificate certificate, Guid userId)
        {
            return Channel.SaveCertificate(certificate, userId);
        }

        public void UpdateOrderPostitions(Order order, List<OrderPosition> positions, Guid userId)
        {
            Channel.UpdateOrderPostitions(order, positions, userId);
        }

        public void ChangeOrderState(Order order, OrderState state, Guid userId)
        {
            // state is forwarded as given, with no check against the order's current state.
            Channel.ChangeOrderState(order, state, userId);
        }

        public int SaveOrder(Order order, List<OrderPosition> orderPositions, Guid userId)
        {
            // Like the invoice saves, the order and its positions go together, and an int comes
            // back.
            return Channel.SaveOrder(order, orderPositions, userId);
        }

        public int SaveOrderTemplate(OrderTemplate orderTemplate, Guid userId)
        {
            return Channel.SaveOrderTemplate(orderTemplate, userId);
        }

        public OrderTemplate GetOrderTemplate(int id, Guid userId)
        {
            // The template is looked up by the int id only.
            return Channel.GetOrderTemplate(id, userId);
        }

        public int SaveSummaryOrder(SummaryOrder order, List<SummaryOrderPosition> orderPositions, Guid userId)
        {
            return Channel.SaveSummaryOrder(order, orderPositions, userId);
        }

        public int SaveDrugGroup(DrugGroup drugGroup, Guid userId)
        {
            return Channel.SaveDrugGroup(drugGroup, userId);
        }

        public SavePurchaseResult SavePurchase(Purchase purchase, List<PurchasePosition> positions, Guid userId)
        {
            // A SavePurchaseResult object comes back instead of a bare id.
            return Channel.SavePurchase(purchase, positions, userId);
        }

        /// <summary>
        /// clientRevision is the caller's current revision of the directory, sent so the service
        /// can compare it.
        /// </summary>
        public List<string> GetDirectoryVersion(Directory directory, int clientRevision, Guid userId)
        {
            return Channel.GetDirectoryVersion(directory, clientRevision, userId);
        }

        public void AddClientActivityInfo(string type, string message, string version, Guid userId)
        {
            // All three strings are sent as the caller supplies them, and version is not filled in
            // by this class.
            Channel.AddClientActivityInfo(type, message, version, userId);
        }

        public List<Entities.Import.Foms.ImportResult> AddFomsPolicies(List<Entities.Import.Foms.Record> records, Guid userId)
        {
            return Channel.AddFomsPolicies(records, userId);
        }

        /// <summary>
        /// The compressed counterpart of AddFomsPolicies. The records arrive already packed as
        /// bytes.
        /// </summary>
        public List<Entities.Import.Foms.ImportResult> AddFomsPoliciesCompressed(byte[] recordsCompressed, Guid userId)
        {
            return Channel.AddFomsPoliciesCompressed(recordsCompressed, userId);
        }

        /// <summary>
        /// InitFomsImport and FinishFomsImport are separate service calls that bracket the
        /// AddFomsPolicies calls. Calling them in order is up to the caller.
        /// </summary>
        public void InitFomsImport(Guid userId)
        {
            Channel.InitFomsImport(userId);
        }

        public void FinishFomsImport(Guid userId)
        {
            Channel.FinishFomsImport(userId);
        }
        public List<GALBERIX.DorroDex.Entities.Import.FederalDoctorCertificate.ImportResult> AddFederalDoctorCertificates(List<GALBERIX.DorroDex.Entities.Import.FederalDoctorCertificate.Record> records, Guid userId)
        {
            // Fully qualified names are used because the Foms, Pfr, FederalDoctorCertificate and
            // Prescriptions import namespaces, all imported above, each define ImportResult and
            // Record.
            return Channel.AddFederalDoctorCertificates(records, userId);
        }

        public void DoctorsImport(Guid userId)
        {
            // Sends only the user id. No records travel with this call.
            Channel.DoctorsImport(userId);
        }

        public List<Entities.Import.Pfr.ImportResult> AddPfrData(List<Person> persons, Guid userId)
        {
            return Channel.AddPfrData(persons, userId);
        }

        /// <summary>
        /// InitPfrImport and FinishPfrImport are separate service calls that bracket AddPfrData, in
        /// the same way as the FOMS import.
        /// </summary>
        public void InitPfrImport(Guid userId)
        {
            Channel.InitPfrImport(userId);
        }

        public void FinishPfrImport(Guid userId)
        {
            Channel.FinishPfrImport(userId);
        }

        public List<Entities.Import.Prescriptions.ImportResult> AddEfarmaPrescriptions(List<Entities.Import.Prescriptions.Prescription> records, Guid userId)
        {
            // This Prescription is the import record type from Entities.Import.Prescriptions, not
            // the Entities.Prescriptions type used by the release calls above.
            return Channel.AddEfarmaPrescriptions(records, userId);
        }

        public void SaveNotImportedPrescription(Entities.Prescriptions.NotImported.NotImportedPrescription prescription, Guid userId)
        {
            Channel.SaveNotImportedPrescription(prescription, userId);
        }

        /// <summary>
        /// The date bounds are nullable and forwarded as they are, including nulls.
        /// </summary>
        public List<PrReportByBenefit> GetPrReportByBenefit(Budget budget, Guid? hcuId, DateTime? writeOutStartDate, DateTime? writeOutEndDate, DateTime? releaseStartDate, DateTime? releaseEndDate, Guid userId)
        {
            // hcuId is nullable as well and is forwarded the same way.
            return Channel.GetPrReportByBenefit(budget, hcuId, writeOutStartDate, writeOutEndDate, releaseStartDate, releaseEndDate, userId);
        }

        public List<PrReportByNosology> GetPrReportByNosology(Budget budget, Guid? hcuId, DateTime? writeOutStartDate, DateTime? writeOutEndDate, DateTime? releaseStartDate, DateTime? releaseEndDate, Guid userId)
        {
            // Takes exactly the same arguments as GetPrReportByBenefit and calls a different
            // operation.
            return Channel.GetPrReportByNosology(budget, hcuId, writeOutStartDate, writeOutEndDate, releaseStartDate, releaseEndDate, userId);
        }

        public Guid SaveBenefitCategory(BenefitCategory category, Guid userId)
        {
            return Channel.SaveBenefitCategory(category, userId);
        }

        public int? SavePharmacologicalGroup(PharmacologicalGroup pharmacologicalGroup, Guid userId)
        {
            // The result is int?, so a null from the service reaches the caller as null. The other
            // directory saves returning int? below behave the same way.
            return Channel.SavePharmacologicalGroup(pharmacologicalGroup, userId);
        }

        public int? SavePharmacologicalGroup665(PharmacologicalGroup665 pharmacologicalGroup, Guid userId)
        {
            return Channel.SavePharmacologicalGroup665(pharmacologicalGroup, userId);
        }

        public int? SaveMeasureUnit(MeasureUnit unit, Guid userId)
        {
            return Channel.SaveMeasureUnit(unit, userId);
        }

        public int? SaveDosageForm(DosageForm form, Guid userId)
        {
            return Channel.SaveDosageForm(form, userId);
        }

        public int? SavePackingName(PackingName packingName, Guid userId)
        {
            return Channel.SavePackingName(packingName, userId);
        }

        public Guid SaveDisease(GALBERIX.DorroDex.Entities.Directories.Disease disease, Guid userId)
        {
            // Disease is fully qualified here, and the Guid result is returned unchanged.
            return Channel.SaveDisease(disease, userId);
        }

        /// <summary>
        /// The last parameter is named guid but is forwarded in the user id position.
        /// </summary>
        public int? SavePurchaseType(PurchaseType purchaseType, Guid guid)
        {
            return Channel.SavePurchaseType(purchaseType, guid);
        }

        public List<PensionerReport> GetPensionerBenefits(DateTime startDate, DateTime endDate, Guid userId)
        {
            // startDate and endDate are plain DateTime, so unlike the PrReport calls both bounds
            // are always sent. The pensioner and disabled reports below take the same three
            // arguments.
            return Channel.GetPensionerBenefits(startDate, endDate, userId);
        }

        public List<PensionerReportByMNN> GetPensionerPrescriptions(DateTime startDate, DateTime endDate, Guid userId)
        {
            return Channel.GetPensionerPrescriptions(startDate, endDate, userId);
        }

        public List<DisabledReport> GetDisabledBenefits(DateTime startDate, DateTime endDate, Guid userId)
        {
            return Channel.GetDisabledBenefits(startDate, endDate, userId);
        }

        public List<DisabledReportByMNN> GetDisabledPrescriptions(DateTime startDate, DateTime endDate, Guid userId)
        {
            return Channel.GetDisabledPrescriptions(startDate, endDate, userId);
        }

        /// <summary>
        /// The order of the two ids matters: patientId comes first and delPatientId second, exactly
        /// as the service receives them.
        /// </summary>
        public int MergePatients(Guid patientId, Guid delPatientId, Guid userId)
        {
            return Channel.MergePatients(patientId, delPatientId, userId);
        }


        public DataSet GetHcuPharmacyReference(Guid userId)
        {
            // The DataSet is untyped, so its tables and columns are read by name in calling code.
            return Channel.GetHcuPharmacyReference(userId);
        }

        public List<DrugReportByCat> DrugReportByCat(DateTime startDate, DateTime endDate, Guid userId)
        {
            return Channel.DrugReportByCat(startDate, endDate, userId);
        }

        public void ImportSevenNosology(string fullName, DateTime date, string diseases, bool recusant, Guid userId)
        {
            // diseases travels as one string, and recusant as a flag, exactly as passed.
            Channel.ImportSevenNosology(fullName, date, diseases, recusant, userId);
        }

        public void ClearRecusantAttribute(Guid userId)
        {
            // Takes only the user id and returns nothing.
            Channel.ClearRecusantAttribute(userId);
        }

        public void LogRemainsReportExt(string entityName, string data, Guid userId)
        {
            // This is the variant that carries an entity name and a user id, unlike
            // LogRemainsReport below.
            Channel.LogRemainsReportExt(entityName, data, userId);
        }

        /// <summary>
        /// Unlike most operations, this call carries no user id.
        /// </summary>
        public void LogRemainsReport(string data)
        {
            Channel.LogRemainsReport(data);
        }


        public List<PP890Report> GetPP890Report(DateTime startDate, DateTime endDate, Guid userId)
        {
            // The PP890 report and its money counterpart below take the same date range and user
            // id.
            return Channel.GetPP890Report(startDate, endDate, userId);
        }

        public List<PP890MoneyReport> GetPP890MoneyReport(DateTime startDate, DateTime endDate, Guid userId)
        {
            return Channel.GetPP890MoneyReport(startDate, endDate, userId);
        }

        /// <summary>
        /// distance is passed to the service unchanged. No user id is sent with this call.
        /// </summary>
        public List<ShortPatientView> FindDublicates(List<Guid> patients, int distance)
        {
            return Channel.FindDublicates(patients, distance);
        }

        #endregion
    }
}
