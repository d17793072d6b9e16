/*
 * Numbers the actions that access checks refer to. Each member has an explicit integer from 1 to
 * 70, with no gaps and no repeats. Because every value is spelled out, reordering or sorting
 * members leaves their integers unchanged. Changing a number, though, changes which action an
 * existing integer converts to.
 */
namespace GALBERIX.DorroDex.Entities
{
/// <summary>
/// Коды действий, требующих авторизации/аутентификации (см. Список действий)
/// </summary>
public enum ActionCode{
	/// <summary>
	/// No member has the value 0, so default(ActionCode) and an uninitialised field match no named
	/// action. Casting an int outside 1 to 70 also gives an unnamed value, without any error.
	/// </summary>
	WriteOutPrescription = 1,
	ReleasePrescription = 2,
	EditInvoiceCW = 3,
	EditInvoiceCertificates = 4,
	EditCertificate = 5,
	EditUser = 6,
	AddUserRoles = 7,
	RemoveUserRoles = 8,
	AddBenefit = 9,
	RemoveBenefit = 10,
	EditInvoiceWW = 11,
	EditInvoiceWP = 12,
	EditInvoiceWC = 13,
	EditInvoicePP = 14,
	EditInvoicePW = 15,
	EditDeduction = 16,
	ShowWarehouseReports = 17,
	ShowLPUReport= 18,
	ShowCertificateJournal = 19,
	ShowWriteOutPrescriptionJournal = 20,
	ShowReleasePrescriptionJournal = 21,
	ShowDeferPrescriptionJournal = 22,
	ShowPrescriptionJournal = 23,
	ShowPatientJournal = 24,
	ShowDocumentJournal = 25,
	ShowWarehouseDrugJournal = 26,
	ShowPharmacyDrugJournal = 27,
	CreateAndEditOrder = 28,
	AffirmationAndDecliningOrder = 29,
	ShowAllOrders = 30,
	CreateAndEditSummaryOrder = 31,
	ShowDrugsDictionary = 32,
	EditDrugsDictionary = 33,
	ShowOrganizationDictionary = 34,
	EditOrganizationDictionary = 35,
	AddFilesToServer = 36,
	ShowPharmacyReports = 37,
	ShowUzoReports = 38,
	ShowBenefitJournal = 39,
	ManageAllOrganizations = 40,
	ShowDoctorJournal = 41,
	ShowPurchaseJournal = 42,
	EditPurchase = 43,
	InputOldDrugs = 44,
	EditInvoiceInDistributionDepartment = 45,
	CancelWriteOutPrescription = 46,
	CancelReleasePrescription = 47,
	CancelDeferPrescription = 48,
	EditDocumentsInAllWarehouseDivisions = 49,
	DeleteDocuments = 50,
	EditInvoiceWHCU = 51,
	FomsImport = 52,
	PfrImport = 53,
	FederalDoctorCertificateImport = 54,
	ShowAllOrgsReleasePrescriptionJournal = 55,
	SevenNosology = 56,
    EfarmaPrescriptionImport = 57,
    EditPatients = 58,
    AddFedBenefitToAnotherTownPatient = 59,
    EditDirectory = 60,
    EditInvoicePLPU = 61,
    ViewMKB = 62,
    PatientFastJournalView = 63,
    PrescriptionInputFilter = 64,
    CanReportForHCU = 65,
    /// <summary>
    /// Документы всех ЛПУ (накладные аптека - ЛПУ)
    /// </summary>
    DocumentsVieW_WithAllHcu = 66,
    /// <summary>
    /// Менять подписи акта приема-передачи в ЛПУ
    /// </summary>
    AllowSettingHCUActSignature = 67,
    AddPerson = 68,
    /// <summary>
    /// New codes continue the sequence after the last one. Reusing a number would make two names
    /// equal, and they could not be told apart once cast to int.
    /// </summary>
    ManageProviderData = 69,
    /// <summary>
    /// Печать стеллажной карточки из журнала ЛС.
    /// </summary>
    Fl_Replace_PrintStillageCard = 70
}
}
