using System;
using System.Collections.Generic;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.Documents;
using GALBERIX.DorroDex.Entities.Documents.Purchase;
using GALBERIX.DorroDex.Entities.Documents.WriteOff;
using GALBERIX.DorroDex.Entities.Import.Foms;
using GALBERIX.DorroDex.Entities.Inventory;
using GALBERIX.DorroDex.Entities.Orders;
using GALBERIX.DorroDex.Entities.Organizations;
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
using GALBERIX.DorroDex.Entities.Warehouse;
using GALBERIX.ValidationErrors;
using System.ServiceModel;
using System.Data;
using GALBERIX.DorroDex.Entities.Directories;
using GALBERIX.DorroDex.Entities.Benefit;

namespace GALBERIX.DorroDex.Entities
{
	// Each call stands alone, because sessions are not allowed: no state carries over between
	// operations, so nearly every operation takes the caller's userId and nothing is remembered
	// from an earlier call. The known-type list matters for anything sent as a base type or as
	// object: the object[] from WriteOutPrescription, List<Object>, DataTable, and the Directory
	// and Document parameters. The serializer can only rebuild a concrete type that appears on
	// this list. If a type is removed, calls that carry it fail to deserialize at run time, while
	// the build still succeeds. A new entity that travels in one of these loose slots has to be
	// added here. Clients can only catch as typed faults the types named in each operation's
	// FaultContract attributes.
	[ServiceContract(SessionMode = SessionMode.NotAllowed)]
	[ServiceKnownType(typeof(AuthenticationInfo))]
	[ServiceKnownType(typeof(ActionCode))]
	[ServiceKnownType(typeof(HCUActParameters))]
	[ServiceKnownType(typeof(Account))]  
	[ServiceKnownType(typeof(AccountPermission))]
	[ServiceKnownType(typeof(Person.UserRoleManagement.Action))]
	[ServiceKnownType(typeof(Address))]
	[ServiceKnownType(typeof(Benefit.Benefit))]
	[ServiceKnownType(typeof(BenefitCancelReason))]
	[ServiceKnownType(typeof(BenefitCategory))]
	[ServiceKnownType(typeof(Import.Pfr.BenefitDocument))]
	[ServiceKnownType(typeof(BenefitDocumentType))]
	[ServiceKnownType(typeof(BenefitView))]
	[ServiceKnownType(typeof(Budget))]
	[ServiceKnownType(typeof(Certificate))]
	[ServiceKnownType(typeof(CertificateView))]
	[ServiceKnownType(typeof(Condition))]
	[ServiceKnownType(typeof(Country))]
	[ServiceKnownType(typeof(Disease))]
	[ServiceKnownType(typeof(WriteOffInvoice))]
	[ServiceKnownType(typeof(WriteOffInvoiceView))]
	[ServiceKnownType(typeof(DocumentDrugs))]
	[ServiceKnownType(typeof(DosageForm))]
	[ServiceKnownType(typeof(DrugDirectory))]
	[ServiceKnownType(typeof(DrugItemState))]
	[ServiceKnownType(typeof(DrugItemView))]
	[ServiceKnownType(typeof(DrugMeasure))]
	[ServiceKnownType(typeof(DrugName))]
	[ServiceKnownType(typeof(DrugNameWithCount))]
	[ServiceKnownType(typeof(DrugView))]
	[ServiceKnownType(typeof(Employee))]
	[ServiceKnownType(typeof(EmployeePermission))]
	[ServiceKnownType(typeof(HcuPharmacyAssociation))]
	[ServiceKnownType(typeof(InputOldDrugDocument))]
	[ServiceKnownType(typeof(InputOldDrugDocumentView))]
	[ServiceKnownType(typeof(ReportEntities.CustomReports.RemainsAndMoving.InputOutputView))]
	[ServiceKnownType(typeof(InsurancePolicy))]
	[ServiceKnownType(typeof(InventoryDocument))]
	[ServiceKnownType(typeof(InventoryPosition))]
	[ServiceKnownType(typeof(InvoiceCWDrugItem))]
	[ServiceKnownType(typeof(InvoiceCWView))]
	[ServiceKnownType(typeof(InvoiceDocumentCW))]
	[ServiceKnownType(typeof(InvoiceDocumentPHCU))]
	[ServiceKnownType(typeof(InvoiceDocumentPP))]
	[ServiceKnownType(typeof(InvoiceDocumentPPView))]
	[ServiceKnownType(typeof(InvoiceDocumentPW))]
	[ServiceKnownType(typeof(InvoiceDocumentPWView))]
	[ServiceKnownType(typeof(InvoiceDocumentSurplus))]
	[ServiceKnownType(typeof(InvoiceDocumentSurplusView))]
	[ServiceKnownType(typeof(InvoiceDocumentWC))]
	[ServiceKnownType(typeof(InvoiceDocumentWCView))]
	[ServiceKnownType(typeof(InvoiceDocumentWHCU))]
	[ServiceKnownType(typeof(InvoiceDocumentWHCUView))]
	[ServiceKnownType(typeof(InvoiceDocumentWP))]
	[ServiceKnownType(typeof(InvoiceDocumentWPView))]
	[ServiceKnownType(typeof(InvoiceDocumentWW))]
	[ServiceKnownType(typeof(InvoiceDocumentWWView))]
	[ServiceKnownType(typeof(InvoicePositionState))]
	[ServiceKnownType(typeof(InventoryView))]
	[ServiceKnownType(typeof(InventoryPositionView))]
	[ServiceKnownType(typeof(LogicalOperation))]
	[ServiceKnownType(typeof(LogicalOperationType))]
	[ServiceKnownType(typeof(MeasureUnit))]
	[ServiceKnownType(typeof(Order))]
	[ServiceKnownType(typeof(OrderPosition))]
	[ServiceKnownType(typeof(OrderState))]
	[ServiceKnownType(typeof(OrderPositionsView))]
	[ServiceKnownType(typeof(Organization))]
	[ServiceKnownType(typeof(OrganizationTypeName))]
	[ServiceKnownType(typeof(OrganizationView))]
	[ServiceKnownType(typeof(PackingName))]
	[ServiceKnownType(typeof(Patient))]
	[ServiceKnownType(typeof(PatientView))]
	[ServiceKnownType(typeof(PatientViewWithHcu))]
	[ServiceKnownType(typeof(PharmacologicalGroup))]
	[ServiceKnownType(typeof(PharmTerGroup))]
	[ServiceKnownType(typeof(Prescription))]
	[ServiceKnownType(typeof(PrescriptionSeries))]
	[ServiceKnownType(typeof(PrescriptionState))]
	[ServiceKnownType(typeof(PrescriptionView))]
	[ServiceKnownType(typeof(Purchase))]
	[ServiceKnownType(typeof(PurchasePosition))]
	[ServiceKnownType(typeof(PurchasePositionView))]
	[ServiceKnownType(typeof(PurchaseType))]
	[ServiceKnownType(typeof(PurchaseView))]
	[ServiceKnownType(typeof(Role))]
	[ServiceKnownType(typeof(DataTable))]
	[ServiceKnownType(typeof(Subdivision))]
	[ServiceKnownType(typeof(WarehouseDivision))]
	[ServiceKnownType(typeof(WarehouseDrugs))]
	[ServiceKnownType(typeof(WriteOffByInvoicePosition))]
	[ServiceKnownType(typeof(WriteOffReason))]
    [ServiceKnownType(typeof(List<Object>))]
    [ServiceKnownType(typeof(DocumentType))]
	[ServiceKnownType(typeof(PrescriptionsMonitorng))]
	[ServiceKnownType(typeof(PrReportByBenefit))]
	[ServiceKnownType(typeof(PharmacologicalGroup665))]
	[ServiceKnownType(typeof(DrugGroupWithRemains))]
	[ServiceKnownType(typeof(DrugGroup))]
	[ServiceKnownType(typeof(FactCountInPurchase))]
	[ServiceKnownType(typeof(OrderTemplate))]
	[ServiceKnownType(typeof(ONLSReport.ONLSReportView))]
	[ServiceKnownType(typeof(ONLSReport.ONLSBenefitView))]
	[ServiceKnownType(typeof(PensionerReport))]
	[ServiceKnownType(typeof(PensionerReportByMNN))]
    [ServiceKnownType(typeof(DrugReportByCat))]
	[ServiceKnownType(typeof(ShortPatientView))]
	[ServiceKnownType(typeof(ExpirationDate))]
    public interface IBenefitProxy
    {
		/// <summary>
		/// ѕолучить действи€ дл€ логина.
		/// </summary>
		/// <param name="userId"> дл€ чье¤ берем действи€.</param>
		/// <returns> массив enum действий.</returns>
		[OperationContract]
		[FaultContract(typeof(UnauthorizedAccessException))]
		[FaultContract(typeof(string))]
        List<ActionCode> GetUserActions(Guid userId);

        /// <summary>
        /// ¬ыписать рецепт в данном пор€дке 
        /// при выписке от имени фельдшера
        /// рец. попадает в ожидание выписки
        /// 
        /// при выписке от имени врача
        /// рец. попадает в Ќ≈__ќ“ќЋ–ј¬Ћ≈ЌЌџ≈__
        /// </summary>
        /// <param name="prescription">–ецепт. не должен быть в базе</param>
        /// <returns>AccumulativeCount, SeriesRecordCount, IsSeries, Result</returns>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        object[] WriteOutPrescription(Prescription prescription, Guid userId);

        /// <summary>
        /// ќтоварить рецепт
        /// </summary>
        /// <param name="prescription">»звещение</param>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
		void ReleasePrescription(Prescription prescription,
								List<DrugsToRelease> drugs,
								Guid userId);

        /// <summary>
        /// –едактировать рецепт
        /// аптека - выполнено не полностью
        /// 
        /// фельдшер - ожидание выписки
        /// </summary>
        /// <param name="prescription">–едактируемый рецепт</param>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        void EditPrescription(Prescription prescription, Guid userId);

        /// <summary>
        /// ќтложить рецепт
        /// аптека - выполнено не полностью
        /// </summary>
        /// <param name="prescription">ќтлаживаемый рецепт</param>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        void DeferPrescription(Prescription prescription, Guid userId);

        /// <summary>
        /// ќтменить рецепт
        /// аптека - выполнено не полностью
        /// </summary>
        /// <param name="prescription">ќтменЄнный рецепт</param>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        void CancelPrescription(Prescription prescription, Guid userId);
        
        /// <summary>
        /// ¬ернуть рецепт
        /// </summary>
        /// <param name="prescription">ќтменЄнный рецепт</param>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        void RestoreStatePrescription(Prescription prescription,
                                        Guid userId,
                                        PrescriptionState state);


		/// <summary>
		/// ѕолучить информацию о препарате в аптеке.
		/// </summary>
		/// <param name="pharmacyId">аптека</param>
		/// <param name="drugId">»ƒ лекарства, если isDrugName true, то это »ƒ группы молекул-тЄзок</param>
		/// <param name="isDrugName">признак, группировки по молекуле или по идентификатору препарата, true - группируем по молекуле</param>
		/// <param name="userId">пользователь, который вызывает метод</param>
		/// <returns>коллекци€ остатков препарата в аптеке в различных партиях</returns>
		[OperationContract]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        List<PharmacyDrugsView> GetPharmacyDrugsSummary(Guid pharmacyId, int? drugId, bool isDrugName, Guid userId);

        /// <summary>
        /// ѕолучить препараты, подлежащие отоварке
        /// </summary>
        /// <param name="pharmacyId"> аптека</param>
        /// <param name="hcuId"> Ћѕ”</param>
        /// <param name="prescriptionId">рецепт</param>
        /// <param name="drugId">лекарство</param>
        /// <param name="userId">пользователь</param>
		[OperationContract]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        List<DrugsToRelease> GetDrugsToRelease(Guid pharmacyId, Guid hcuId, Guid prescriptionId, int drugId, byte budget, Guid userId);
 
        /// <summary>
        /// —охранить справочник форм выпуска препаратов дл€ счЄтов со склада
        /// </summary>
        /// <param name="drugNames">—писок форм выпуска
        /// </param>
        /// <param name="userId">”чЄтна€ запись пользовател€
        /// </param>
        /// <returns>—писок »ƒ
        /// </returns>
		[OperationContract]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        List<int> SaveDrugNameList(List<DrugName> drugNames, Guid userId);

        /// <summary>
        /// —охранить справочник форм выпуска препаратов дл€ счЄтов со склада
        /// </summary>
        /// <param name="drugName">‘орма выпуска
        /// </param>
        /// <param name="userId">”чЄтна€ запись пользовател€
        /// </param>
        /// <returns>»ƒ
        /// </returns>
		[OperationContract]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        int SaveDrugName(DrugName drugName, Guid userId);
        
        /// <summary>
		/// —охранить препарат
        /// </summary>
        /// <param name="drug">ѕрепарат
        /// </param>
        /// <param name="userId">”чЄтна€ запись пользовател€
        /// </param>
		/// <returns> »ƒ
        /// </returns>
		[OperationContract]
		[FaultContract(typeof(ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
		int SaveDrug(DrugDirectory drug, Guid userId);

        #region  »——“ќ„Ќ»  Ћј– »‘» ј÷»»



        /// <summary>
        /// ѕолучить списко измененных записей справочника
        /// </summary>
        /// <param name="directory">—правочник</param>
        /// <param name="clientRevision">ƒата клиентского списка</param>
        /// <param name="userId">userId</param>
        /// <returns>—писок измененных записей</returns>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        List<string> GetDirectoryVersion(Directory directory, int clientRevision, Guid userId);

        /// <summary>
        /// ѕолучить справочник
        /// </summary>
        /// <param name="entity">—правочник</param>
        /// <param name="condition"> ритерий</param>
        /// <param name="maxCount">ћаксимальное кол-во записей в результирующей выборке</param>
        /// <returns>–езультат</returns>
		[OperationContract]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        List<Directory> GetDirectory(Directory entity, ICondition condition, int maxCount, Guid userId);

        /// <summary>
        /// ѕолучить сжатый справочник
        /// </summary>
        /// <param name="entityName">The entity structure.</param>
        /// <returns>–езультат</returns>
		[OperationContract]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        byte[] GetDirectoryCompressed(string entityName, ICondition condition, int maxCount, Guid userId);
        #endregion

        /// <summary>
        /// ƒобавить информацию о льготе в систему
        /// </summary>
        /// <param name="userId">»дентификатор текущего пользовател€</param>		
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        Guid AddBenefit(Benefit.Benefit benefit, Guid userId);

        /// <summary>
        /// ”далить информацию о льготе
        /// </summary>
        /// <param name="benefit">Ћьгота</param>
        /// <param name="userId">»дентификатор текущего пользовател€</param>		
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        void RemoveBenefit(Benefit.Benefit benefit, Guid userId);

        /// <summary>
        /// —охранить данные о пациенте. ¬ажно, чтобы дл€ созданного пациента был проставлен признак поставщиком
        /// например, если добавл€ет фельдшер (»ƒ —траховой ћо) - то поставщиком Ѕ”“
        ///             если добавл€ет ‘едеральный соц фонд (»ƒ с3) - то поставщиком ‘—“
        ///             
        /// 
        /// –езультрующий список действительных страховых полисов не может быть пуст
        /// 
        /// ≈сли от одного и того же полиса либо сам полис, либо Ѕ”“ устарел - сохран€ем
        /// 
        /// ≈сли от одного и того же полиса ни сам полис, ни Ѕ”“ не устарел, но пришел разный ‘»ќ - не сохран€ем
        /// </summary>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        Patient SavePatient(Patient patient, Guid userId);
        /// <summary>
        /// ќбъединение пациентов
        /// </summary>
        /// <param name="patientId">»д пациента</param>
        /// <param name="delPatientId">»д объ€вл€емого удаленным</param>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        int MergePatients (Guid patientId, Guid delPatientId, Guid userId);
        /// <summary>
        /// —охранить счет склад-—‘
        /// </summary>
        /// <param name="invoice">—чет
        /// </param>
        /// <param name="drugItems">—писок препаратов
        /// </param>
        /// <param name="userId">”чЄтна€ запись пользовател€
        /// </param>
        /// <returns>»ƒ
        /// </returns>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        int SaveInvoiceCW(InvoiceDocumentCW invoice, List<InvoiceCWDrugItem> drugItems, Guid userId);

        /// <summary>
        /// «акрыть на редактирование счет - склад - »ћ
        /// </summary>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        void LockInvoiceCW(InvoiceDocumentCW invoice, Guid userId);

        /// <summary>
        /// ќткрыть на редактирование счет - склад - »ћ
        /// </summary>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        void UnLockInvoiceCW(InvoiceDocumentCW invoice, Guid userId);

        /// <summary>
        /// —охранить приходный счет по старым ћедикаментам склад-—‘
        /// </summary>
        /// <param name="invoice">—чет
        /// </param>
        /// <param name="userId">”чЄтна€ запись пользовател€
        /// </param>
        /// <returns>»ƒ
        /// </returns>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        int SaveInputOldDrugDocument(InputOldDrugDocument invoice, List<InvoiceCWDrugItem> drugItems, Guid userId);

        /// <summary>
        /// —охранить списание
        /// </summary>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        int SaveWriteOff(WriteOffInvoice writeOffInvoice, List<WarehouseDrugs> writeOffPositions, Guid userId);

        /// <summary>
        /// —охранить счет склад-склад
        /// </summary>
        /// <param name="invoice">—чет
        /// </param>
        /// <param name="drugItems">—писок препаратов
        /// </param>
        /// <param name="userId">”чЄтна€ запись пользовател€
        /// </param>
        /// <returns>»ƒ
        /// </returns>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        int SaveInvoiceWW(InvoiceDocumentWW invoice, List<WarehouseDrugs> drugItems, Guid userId);

        /// <summary>
        /// —охранить расходный счет в филиал (склад - филиал)
        /// </summary>
        /// <param name="invoice">—чет
        /// </param>
        /// <param name="drugItems">—писок препаратов
        /// </param>
        /// <param name="userId">”чЄтна€ запись пользовател€
        /// </param>
        /// <returns>»ƒ
        /// </returns>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        int SaveInvoiceWP(InvoiceDocumentWP invoice, List<WarehouseDrugs> drugItems, Guid userId);

        /// <summary>
        /// ѕринимает расходный счет по филиалам, устанавлива€ дату проведени€ и т.п.
        /// </summary>
        /// <param name="invoice">—чет
        /// </param>
        /// <param name="userId">”чЄтна€ запись пользовател€
        /// </param>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        void AcceptInvoiceWP(InvoiceDocumentWP invoice, Guid userId);

        /// <summary>
        /// Сохранить дату проведения документа
        /// </summary>
        /// <param name="document">Документ</param>
        /// <param name="userId">Учётная запись пользователя</param>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        void SaveAcceptedDate(Document document, Guid userId);

        /// <summary>
        /// —охранить приходной счет в филиал (склад - филиал).
        /// Ётот счет - дл€ Ў ¬—/—Ћѕ",
        /// в нЄм все услуги - не привЄрзанны к »ƒ-_ам/ƒиректори€м/—правочникам
        /// это просто тупо код и название покупки услуги
        /// 
        /// при сохранении/редактировании этого счета требуетс€ проставить Ўѕ√/Ўѕотметка
        /// </summary>
        /// <param name="drugItems"> лонка Ўѕ»ƒ - содержит код услуги, наименование, сумму</param>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        int SaveInvoicePW(InvoiceDocumentPW invoice, List<WarehouseDrugs> drugItems, Guid userId);

        /// <summary>
        /// ѕроведени€ приходного счета в филиал.
        /// ”станавливает ыфлаг, что он не редактировнный, проставл€ет дату. “а-дам
        /// </summary>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        void AcceptInvoicePW(InvoiceDocumentPW invoice, Guid userId);



        /// <summary>
        /// —охранить расходный счет в Ћѕ” (склад филиала - аптека)
        /// </summary>
        /// <param name="invoice">—чет
        /// </param>
        /// <param name="drugItems">—писок препаратов
        /// </param>
        /// <param name="userId">”чЄтна€ запись пользовател€
        /// </param>
        /// <returns>»ƒ
        /// </returns>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        int SaveInvoicePP(InvoiceDocumentPP invoice, List<WarehouseDrugs> drugItems, Guid userId);

        /// <summary>
        /// ѕроведени€ расходного счета в Ћѕ”.
        /// ”станавливает ыфлаг, что он не редактировнный, проставл€ет дату.
        /// </summary>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
		void AcceptInvoicePP(InvoiceDocumentPP invoice, Guid userId);

        /// <summary>
        /// —охранить счет склад-аптека
        /// </summary>
        /// <param name="invoice">—чет
        /// </param>
        /// <param name="drugItems">—писок препаратов
        /// </param>
        /// <param name="userId">”чЄтна€ запись пользовател€
        /// </param>
        /// <returns>»ƒ
        /// </returns>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        int SaveInvoiceWC(InvoiceDocumentWC invoice, List<WarehouseDrugs> drugItems, Guid userId);

        #region Inventory

        /// <summary>
        /// —охранить документ инвентаризации и его позиции
        /// </summary>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
		InventoryDocument SaveInventory(InventoryDocument inventory, List<InventoryPosition> positions, Guid userId);

		/// <summary>
		/// —охранить параметры акта ревизии
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
		void SaveHCUActParameters (DorroDex.Entities.ReportEntities.HCUActParameters actParams);

        /// <summary>
        /// ”далить документ инвентаризации (только если нет проводок по документу)
        /// </summary>
        /// <param name="document"> окумент  нвентаризации</param>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        void DeleteInventory(InventoryDocument document, Guid userId);

        #endregion

		/// <summary>
		/// —охранить излишки
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
		int SaveInvoiceSurplus(InvoiceDocumentSurplus invoice, List<InvoiceCWDrugItem> drugItems, Guid userId);



		/// <summary>
		/// ”далить документ
		/// </summary>
		/// <param name="document"> окумент</param>
		/// <param name="userId"> пользователь</param>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
		void DeleteDocument(Document document, Guid userId);

        /// <summary>
        /// —охранить счет Ћѕ”-ћедикаменты при вывозной рецептуре(аптека - склад филиала)
        /// </summary>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]

        int SaveInvoiceWHCU(InvoiceDocumentWHCU invoice, List<WarehouseDrugs> drugItems, Guid userId);

        /// <summary>
        /// ”далить списание
        /// </summary>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        void DeleteWriteOff(WriteOffInvoice invoice, Guid userId);

        /// <summary>
        /// Удалить документ излишков
        /// </summary>
        /// <param name="document">Документ излишков</param>
        /// <param name="userId">Учётная запись пользователя</param>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        void DeleteInvoiceSurplus(InvoiceDocumentSurplus document, Guid userId);

        /// <summary>
        /// Сохранить счет аптека - ЛПУ
        /// </summary>
        /// <param name="invoice">Счет</param>
        /// <param name="drugItems">Список препаратов</param>
        /// <param name="userId">Учётная запись пользователя</param>
        /// <returns>ИД</returns>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        int SaveInvoicePHCU(InvoiceDocumentPHCU invoice, List<WarehouseDrugs> drugItems, Guid userId);



        #region users

        /// <summary>
        /// ”далить роль из системы
        /// </summary>
        /// <param name="role">–оль</param>
        /// <param name="userId">Id пользовател€</param>
		[OperationContract]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        void DeleteRole(Role role, Guid userId);

        /// <summary>
        /// —охранить информацию о роли в системы
        /// </summary>
        /// <param name="role">–оль</param>
        /// <param name="userId">Id пользовател€ система</param>
		[OperationContract]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        int SaveRole(Role role, Guid userId);

        /// <summary>
        /// ѕолучить все действи€ доступные дл€ роли
        /// </summary>
        /// <param name="role">–оль</param>
        /// <param name="userId">»дентификатор текущего пользовател€</param>	
		[OperationContract]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        List<Person.UserRoleManagement.Action> GetActionsForRole(Role role, Guid userId);

        /// <summary>
        /// ƒобавить дополнительное действие дл€ роли
        /// </summary>
        /// <param name="role">–оль</param>
        /// <param name="action">ƒействие</param>
        /// <param name="userId">»дентификатор текущего пользовател€</param>		
		[OperationContract]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        void AddActionToRole(Role role, Person.UserRoleManagement.Action action, Guid userId);

        /// <summary>
        /// ” дополнительного действи€ дл€ роли
        /// </summary>
        /// <param name="role">–оль</param>
        /// <param name="action">ƒействие</param>
        /// <param name="userId">»дентификатор текущего пользовател€</param>		
		[OperationContract]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        void RemoveActionFromRole(Role role, Person.UserRoleManagement.Action action, Guid userId);
 
        /// <summary>
        /// —охранить информацию о пользователе в системы
        /// </summary>
        /// <param name="account">ѕользователь</param>
        /// <param name="userId">»дентификатор текущего пользовател€</param>		
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
        Guid SaveAccount(Account account, Guid userId);

        /// <summary>
        /// ”далить пользовател€
        /// </summary>
        /// <param name="account">ƒанные об удал€емом пользователе</param>
        /// <param name="userId">»дентификатор текущего пользовател€</param>		
		[OperationContract]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        void DeleteAccount(Account account, Guid userId);

        /// <summary>
        /// ѕолучить список ролей пользовател€
        /// </summary>
        /// <param name="account">ѕользователь</param>
        /// <param name="userId">»дентификатор текущего пользовател€</param>		
		[OperationContract]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        List<Role> GetAccountRoles(Account account, Guid userId);

        /// <summary>
        /// ”становить список ролей дл€ служащего
        /// </summary>
        /// <param name="employee">—лужащий</param>
        /// <param name="roles">—писок ролей дл€ служащего</param>
        /// <param name="userId">»дентификатор текущего пользовател€</param>
		[OperationContract]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        void  SetEmployeeRoles(Employee employee, List<Role> roles, Guid userId); 

        /// <summary>
        /// ѕолучить список ролей дл€ служащего
        /// </summary>
        /// <param name="employee">—лужащий</param>
        /// <param name="userId">»дентификатор текущего пользовател€</param>		
		[OperationContract]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        List<Role> GetEmployeeRoles(Employee employee, Guid userId);
        #endregion

		// Saves a certificate and returns its int identifier. Only string and
		// UnauthorizedAccessException are declared as faults here, so a BusinessLogicError cannot
		// reach the client as a typed fault from this operation.
		[OperationContract]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        int SaveCertificate(Certificate certificate, Guid userId);

        /// <summary>
        /// —охранить сводную за€вку
        /// </summary>
        /// <param name="order">«аказ</param>
        /// <param name="orderPositions">ѕозиции заказа</param>
        /// <param name="userId">”чЄтна€ запись пользовател€
        /// </param>
        /// <returns>»ƒ
        /// </returns>
		[OperationContract]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        int SaveOrder(Order order, List<OrderPosition> orderPositions, Guid userId);

        /// <summary>
        /// ”далить и сформировать за€вку в соответствии с шаблоном
        /// </summary>
        /// <param name="userId">Ќомер сессии</param>
		[OperationContract]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        int SaveOrderTemplate(OrderTemplate orderTemplate, Guid userId);

        /// <summary>
        /// ѕолучить шаблон за€вки по ≥д
        /// </summary>
		[OperationContract]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        OrderTemplate GetOrderTemplate(int id, Guid userId);

        
        /// <summary>
        /// ќбновить позиции за€вки
        /// </summary>
        /// <param name="order">«а€вк€</param>
        /// <param name="positions">ѕозиции за€вки</param>
        /// <param name="userId">”чЄтна€ запись пользовател€</param>
		[OperationContract]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        void UpdateOrderPostitions(Order order, List<OrderPosition> positions, Guid userId);

        /// <summary>
        /// »зменить статус заказа
        /// </summary>
        /// <param name="order">«аказ</param>
        /// <param name="state">—татус заказа</param>
        /// <param name="userId">»дентификатор пользовател€</param>
		[OperationContract]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        void ChangeOrderState(Order order, OrderState state, Guid userId);

        /// <summary>
        /// —охранить сводную за€вку
        /// </summary>
        /// <param name="order">«аказ</param>
        /// <param name="orderPositions">ѕозиции заказа</param>
        /// <param name="userId">”чЄтна€ запись пользовател€
        /// </param>
        /// <returns>»ƒ
        /// </returns>
		[OperationContract]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        int SaveSummaryOrder(SummaryOrder order, List<SummaryOrderPosition> orderPositions, Guid userId);
        /// <summary>
        /// —охранить группу препаратов
        /// </summary>
		[OperationContract]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        int SaveDrugGroup(DrugGroup drugGroup, Guid userId);



        #region Import

        /// <summary>
        /// —охранение информации о льготниках из ‘ќћ—
        /// </summary>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        List<ImportResult> AddFomsPolicies(List<Record> records, Guid userId);

        /// <summary>
        /// —охранение информации о льготниках из ‘ќћ—
        /// </summary>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        List<ImportResult> AddFomsPoliciesCompressed(byte[] recordsCompressed, Guid userId);
        
        /// <summary>
        /// Ќачать импорт данных из ‘ќћ—
        /// </summary>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        void InitFomsImport(Guid userId);

        /// <summary>
        /// «авершить импорт данных из ‘ќћ—
        /// </summary>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        void FinishFomsImport(Guid userId);

        /// <summary>
        /// —охранение информации из справочника докторов федерального фонда
        /// </summary>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        List<Import.FederalDoctorCertificate.ImportResult> AddFederalDoctorCertificates(List<DorroDex.Entities.Import.FederalDoctorCertificate.Record> records, Guid userId);

        /// <summary>
        /// ћетод еженощно выполн€емого импорта врачей из федерального фонда во врачей системы
        /// </summary>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        void DoctorsImport(Guid userId);
        #region Import

        /// <summary>
        /// —охранение информации о льготниках из ‘ќћ—
        /// </summary>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        List<Import.Pfr.ImportResult> AddPfrData(List<Import.Pfr.Person> persons, Guid userId);

        /// <summary>
        /// Ќачать импорт данных из ѕ‘–
        /// </summary>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        void InitPfrImport(Guid userId);

        /// <summary>
        /// «авершить импорт данных из ѕ‘–
        /// </summary>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        void FinishPfrImport(Guid userId);
        
        #endregion



        /// <summary>
		/// —охранить импортированные рецепты из  " фарма"
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        List<Import.Prescriptions.ImportResult> AddEfarmaPrescriptions(List<DorroDex.Entities.Import.Prescriptions.Prescription> records, Guid userId);

		/// <summary>
		/// —охранить рецепт, не импортированный из файла склеротических больных
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        void SaveNotImportedPrescription(NotImportedPrescription prescription, Guid userId);

        /// <summary>
        /// ћетод импорта ФИО из ‘ќћ— и ѕ‘–
        /// </summary>
        /// <param name="fio">‘»ќ пациента</param>
        /// <param name="birthDay">ƒень рождени€ пациента</param>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        void ImportSevenNosology(string fio, DateTime birthDay, string pNumber, bool isFirst, Guid userId);

        #endregion

        /// <summary>
        /// ѕол. потребность (отчет по ф/г)
        /// </summary>
        /// <param name="budget">¬ид бюджета</param>
        /// <param name="hcuId">»дентификатор ЋѕU</param>
        /// <param name="writeOutStartDate">ƒата выписки со</param>
        /// <param name="writeOutEndDate">ƒата выписки по</param>
        /// <param name="releaseStartDate">ƒата реализации со</param>
        /// <param name="releaseEndDate">ƒата реализации по</param>
        /// <returns>—писок строк с данными</returns>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        List<PrReportByBenefit> GetPrReportByBenefit(Budget budget, Guid? hcuId,
			DateTime? writeOutStartDate, DateTime? writeOutEndDate,
			DateTime? releaseStartDate, DateTime? releaseEndDate, Guid userId);
		/// <summary>
		///  олличество по нозологии (отчет по нозологии)
		/// </summary>
		/// <param name="budget">¬ид бюджета</param>
		/// <param name="hcuId">»дентификатор ЋѕU</param>
		/// <param name="writeOutStartDate">ƒата выписки со</param>
		/// <param name="writeOutEndDate">ƒата выписки по</param>
		/// <param name="releaseStartDate">ƒата реализации со</param>
		/// <param name="releaseEndDate">ƒата реализации по</param>
		/// <returns>—писок строк с данными</returns>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
		List<PrReportByNosology> GetPrReportByNosology(Budget budget, Guid? hcuId,
			DateTime? writeOutStartDate, DateTime? writeOutEndDate,
			DateTime? releaseStartDate, DateTime? releaseEndDate, Guid userId);


		#region  астомный отчет по  ќ—“ј“ ј ћ

		/// <summary>
		/// ѕолучить данные дл€ кастомного отчета по остаткам.
		/// </summary>
		/// <param name="grouping">¬ид группировки по остаткам</param>
		/// <param name="filters">¬ид фильтров¬ид группировки по остаткам</param>
		/// <returns>—писок результатов по группировке по остаткам.</returns>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        List<GroupingResult> GetRemainsCustomReport(List<CustomReportGrouping> grouping,
            Dictionary<CustomReportFilters, object> filters, Guid userId);

		#endregion

        #region  астомный отчет по движению рецептов

		/// <summary>
		/// ѕолучить данные дл€ кастомного отчета по движению рецептов.
		/// </summary>
		/// <param name="grouping">¬ид группировки по остаткам</param>
		/// <param name="filters">¬ид фильтров¬ид группировки по остаткам</param>
		/// <returns>—писок результатов по группировке по движению рецептов.</returns>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        List<GroupingResult> GetPrescriptionCustomReport(List<CustomReportGrouping> grouping,
            Dictionary<CustomReportFilters, object> filters, Guid userId);

        #endregion

		#region ќтчет по пенсионерам

		/// <summary>
		/// ѕолучить отчет по выписке рецептов по пенсионерам.
		/// </summary>
		/// <param name="startDate">начало периода</param>
		/// <param name="endDate">конец периода</param>
		/// <returns>список отчетов по выписке рецептов по пенсионерам</returns>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        List<PensionerReport> GetPensionerBenefits(DateTime startDate, DateTime endDate, Guid userId);

		/// <summary>
		/// ѕолучить отчет по выписке рецептов по пенсионерам в разрезе ћЌЌ.
		/// </summary>
		/// <param name="startDate">начало периода</param>
		/// <param name="endDate">конец периода</param>
		/// <returns>список отчетов по выписке рецептов по пенсионерам</returns>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        List<PensionerReportByMNN> GetPensionerPrescriptions(DateTime startDate, DateTime endDate, Guid userId);
		#endregion

		#region ќтчет по льготник

		/// <summary>
		/// ѕолучить отчет по выписке рецептов по льготникам.
		/// </summary>
		/// <param name="startDate">начало периода</param>
		/// <param name="endDate">конец периода</param>
		/// <returns>список отчетов по выписке рецептов по пенсионерам</returns>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        List<DisabledReport> GetDisabledBenefits(DateTime startDate, DateTime endDate, Guid userId);

		/// <summary>
		/// ѕолучить отчет по выписке рецептов по инвалидам в разрезе ћЌЌ.
		/// </summary>
		/// <param name="startDate">начало периода</param>
		/// <param name="endDate">конец периода</param>
		/// <returns>список отчетов по выписке рецептов по пенсионерам</returns>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        List<DisabledReportByMNN> GetDisabledPrescriptions(DateTime startDate, DateTime endDate, Guid userId);
		#endregion

		#region Ѕаланс со склада по категории и без названи€ препарата

		/// <summary>
		/// ѕолучить баланс по категори€м
		/// </summary>
		/// <param name="startDate">начало периода</param>
		/// <param name="endDate">конец периода</param>
		/// <returns>список остатков по категори€м</returns>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        List<DrugReportByCat> DrugReportByCat(DateTime startDate, DateTime endDate, Guid userId);

		#endregion

		/// <summary>
		///  екстовый отчет об остатках со склада (по-старому формат 847)
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
		void LogRemainsReportExt(string entityName, string data, Guid userId);

		/// <summary>
		///  екстовый отчет об остатках со склада (по-старому формат 847)
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
		void LogRemainsReport(string data);

        #region 890
		// Builds the PP890 report rows for the period from startDate to endDate. Neither date is
		// nullable, so the caller must always supply both bounds. The result is a list of
		// PP890Report rows, and the caller gets an empty list back when there is nothing to
		// report.
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
		List<PP890Report> GetPP890Report(DateTime startDate, DateTime endDate, Guid userId);

		// Money form of the PP890 report, taking the same pair of required period bounds as
		// GetPP890Report. It returns PP890MoneyReport rows, so a client that needs both forms for
		// one period must pass the same dates to both calls.
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
		List<PP890MoneyReport> GetPP890MoneyReport(DateTime startDate, DateTime endDate, Guid userId);
		#endregion

        #region ѕравочники

		/// <summary>
		/// —охранить фарм.группу препаратов
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
		int? SavePharmacologicalGroup(PharmacologicalGroup pharmacologicalGroup, Guid guid);

		/// <summary>
		/// —охранить фарм.группу препаратов
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        int? SavePharmacologicalGroup665(PharmacologicalGroup665 pharmacologicalGroup, Guid guid);

		/// <summary>
		/// —охранить категорию льготников
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        Guid SaveBenefitCategory(BenefitCategory category, Guid userId);

		// Saves an organization and returns its Guid identifier. Unlike DeleteOrganization, it
		// declares no BusinessLogicError fault, so clients can only catch string and
		// UnauthorizedAccessException as typed faults from this call.
		[OperationContract]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        Guid SaveOrganization(Organization organization, Guid userId);

		/// <summary>
		/// ”далить организацию
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        void DeleteOrganization(Guid organizationId, Guid userId);

		/// <summary>
		/// —охранить единицу измерени€
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        int? SaveMeasureUnit(MeasureUnit measureUnit, Guid guid);

		// Saves a dosage form and returns a nullable int identifier, like the other directory
		// saves that return int?. The second parameter is named guid, but it sits where other
		// operations take the caller's userId.
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        int? SaveDosageForm(DosageForm dosageForm, Guid guid);

		/// <summary>
		/// —охранить упаковку.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
		int? SavePackingName(PackingName packingName, Guid guid);

		/// <summary>
		/// —охранить заболевание.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        Guid SaveDisease(Disease disease, Guid userId);

		#endregion

		/// <summary>
		/// —охранить тип документа закупки.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        int? SavePurchaseType(PurchaseType purchaseType, Guid guid);

		// Saves a purchase together with its positions, which are passed as a separate list rather
		// than inside the purchase. The outcome comes back as a SavePurchaseResult instead of a
		// bare identifier.
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        SavePurchaseResult SavePurchase(Purchase purchase,
                        List<PurchasePosition> positions,
                        Guid userId);

		/// <summary>
		/// «апись информации об операции, которую произвел пользователь в клиенте.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        void AddClientActivityInfo(string type, string message, string version, Guid userId);

        /// <summary>
        /// ”становить/получить
        /// </summary>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        DataSet GetHcuPharmacyReference(Guid userId);

		// Takes nothing but the caller's userId, so which records get the attribute cleared is
		// decided entirely by the service and cannot be narrowed by the caller.
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        void ClearRecusantAttribute(Guid userId);

        /// <summary>
        /// ѕоиск дубликатов
        /// </summary>
        /// <param name="patients">—писок проверяемых пациентов</param>
        /// <param name="distance">Ётой цифрой нужно похерить совершенно посторонние фио-шники</param>
		[OperationContract]
		[FaultContract(typeof(GALBERIX.ValidationErrors.BusinessLogicError))]
		[FaultContract(typeof(string))]
		[FaultContract(typeof(UnauthorizedAccessException))]
        List<ShortPatientView> FindDublicates(List<Guid> patients, int distance);
    }
}
