using System;
using System.Linq;
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities;

namespace Client
{
    /// <summary>
    /// Главное окно: меню групп (документы, журналы, справочники, отчетность, разнарядка, консоль
    /// администратора) и вкладки открытых элементов работы. Пункт меню виден, если у пользователя
    /// есть его право.
    /// </summary>
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
            TabControl tabs = ((TabWorkspace)SmartApplication.Instance.TabWorkspace).TabControl;
            Controls.Add(tabs);
            tabs.BringToFront();
            AddItems();
        }

        /// <summary>
        /// Пункты меню: группа, название, право и элемент работы, который пункт открывает.
        /// Каждый экран добавляет сюда свою строку.
        /// </summary>
        private void AddItems()
        {
            AddItem(_directoriesMenu, "Справочник МКБ", ActionCode.ViewMKB, () => new DiseaseDirectoryWorkItem());
            AddItem(_directoriesMenu, "Лекарственные формы", ActionCode.EditDirectory, () => new DosageFormJournalWorkItem());
            AddItem(_directoriesMenu, "Единицы измерения ЛС", ActionCode.EditDirectory, () => new MeasureUnitJournalWorkItem());
            AddItem(_directoriesMenu, "Наименования упаковок ЛС", ActionCode.EditDirectory, () => new PackingNameJournalWorkItem());
            AddItem(_directoriesMenu, "Фармакологические группы", ActionCode.EditDirectory, () => new PharmacologicalGroupJournalWorkItem());
            AddItem(_directoriesMenu, "Фармакологические группы по МНН ВЗН", ActionCode.EditDirectory, () => new PharmacologicalGroup665JournalWorkItem());
            AddItem(_directoriesMenu, "Виды закупки", ActionCode.EditDirectory, () => new PurchaseTypeJournalWorkItem());
            AddItem(_directoriesMenu, "Льготные категории", ActionCode.EditDirectory, () => new BenefitCategoryJournalWorkItem());
            AddItem(_directoriesMenu, "Справочник организаций", ActionCode.ShowOrganizationDictionary, () => new OrganizationJournalWorkItem());
            AddItem(_directoriesMenu, "Справочник международных наименований ЛС", ActionCode.ShowDrugsDictionary, () => new DrugDirectoryWorkItem(true));
            AddItem(_directoriesMenu, "Справочник торговых наименований ЛС", ActionCode.ShowDrugsDictionary, () => new DrugDirectoryWorkItem(false));
            AddItem(_directoriesMenu, "Справочник наименований ЛС для закупок", ActionCode.ShowDrugsDictionary, () => new DrugGroupDirectoryWorkItem());
            AddItem(_directoriesMenu, "Справочник ЛС", ActionCode.ShowDrugsDictionary, () => new DrugJournalWorkItem());
            AddItem(_journalsMenu, "Журнал закупок ЛС", ActionCode.ShowPurchaseJournal, () => new PurchaseJournalWorkItem());
            AddItem(_documentsMenu, "Закупка ЛС", ActionCode.EditPurchase, () => new PurchaseWorkItem());
            AddItem(_documentsMenu, "Заявка на закупку ЛС", ActionCode.CreateAndEditOrder, () => new OrderEditorWorkItem(null));
            AddItem(_journalsMenu, "Заявки на закупку ЛС от ЛПУ", ActionCode.ShowAllOrders, () => new AllOrdersJournalWorkItem());
            AddItem(_journalsMenu, "Позиции заявок на закупку ЛС", ActionCode.ShowAllOrders, () => new OrderPositionWorkItem());
            AddItem(_documentsMenu, "Приходная накладная", ActionCode.EditInvoiceCW, () => new InvoiceWorkItem());
            AddItem(_documentsMenu, "Ввод остатков", ActionCode.InputOldDrugs, () => new InputOldDrugDocumentWorkItem());
            AddItem(_documentsMenu, "Инвентаризация", ActionCode.InputOldDrugs, () => new InventoryWorkItem());
            AddItem(_allotmentMenu, "Шаблон заявки на ЛС", ActionCode.AffirmationAndDecliningOrder, () => SummaryOrderSelector.Select((h, y, b) => new OrderTemplateWorkItem(h, y, b)));
            AddItem(_allotmentMenu, "Сводная заявка на ЛС", ActionCode.CreateAndEditSummaryOrder, () => SummaryOrderSelector.Select((h, y, b) => new SummaryOrderWorkItem(h, y, b)));
            AddItem(_journalsMenu, "Журнал ЛС склада", ActionCode.ShowWarehouseDrugJournal, () => new NeoJournalWorkItem());
            AddItem(_journalsMenu, "Журнал лекарственных средств", ActionCode.ShowWarehouseDrugJournal, () => new DrugJournalNewWorkItem());
            AddItem(_journalsMenu, "Журнал деклараций", ActionCode.ShowCertificateJournal, () => new CertificateJournalWorkItem());
            AddItem(_journalsMenu, "Журнал документов", ActionCode.ShowDocumentJournal, () => new DocumentJournalWorkItem());
            AddItem(_documentsMenu, "Постановка на льготу", ActionCode.AddBenefit, () => new BenefitWorkItem());
            AddItem(_documentsMenu, "Снятие льготы", ActionCode.RemoveBenefit, () => new BenefitWorkItem(true));
            AddItem(_journalsMenu, "Журнал пациентов", ActionCode.ShowPatientJournal, () => new PatientJournalWorkItem());
            AddItem(_journalsMenu, "Журнал пациентов федерального регистра", ActionCode.ShowPatientJournal, () => new FSPatientJournalWorkItem());
            AddItem(_journalsMenu, "Журнал льгот, выданных в ЛПУ", ActionCode.ShowBenefitJournal, () => new BenefitJournalWorkItem());
            AddItem(_journalsMenu, "Журнал врачей ЛПУ", ActionCode.ShowDoctorJournal, () => new DoctorJournalWorkItem());
            AddItem(_journalsMenu, "Необновленные умершие пациенты", ActionCode.ShowPatientJournal, () => new NotUpdatedDeadWorkItem());
            AddItem(_adminMenu, "Поиск двойников пациентов", ActionCode.EditPatients, () => new FSPatientTreeWorkItem());
            AddItem(_adminMenu, "Удаление двойников", ActionCode.EditPatients, () => new MergePatientsWorkItem());
            AddItem(_adminMenu, "Пользователи", ActionCode.EditUser, () => new UserRoleManagementWorkItem());
            AddItem(_adminMenu, "Роли и действия", ActionCode.AddUserRoles, () => new RoleActionManagementWorkItem());
            AddItem(_adminMenu, "Роли сотрудников", ActionCode.AddUserRoles, () => new EmployeeToRoleWorkItem());
            AddItem(_adminMenu, "Загрузка файлов на сервер", ActionCode.AddFilesToServer, () => new FileUpdateWorkItem());
            AddItem(_adminMenu, "Журнал ошибок", ActionCode.EditUser, () => new ErrorJournalWorkItem());
            AddItem(_helpMenu, "Информация о версиях", null, () => new VersionInfo.VersionInfoWorkItem());
            AddItem(_reportsMenu, "Пенсионеры, имеющие право на ЛЛО", ActionCode.ShowUzoReports, () => new PensionersReportWorkItem());
            AddItem(_reportsMenu, "Пенсионеры, имеющие право на ЛЛО (сокращенная форма)", ActionCode.ShowUzoReports, () => new ShortPensionersReportWorkItem());
            AddItem(_reportsMenu, "Инвалиды, имеющие право на ЛЛО", ActionCode.ShowUzoReports, () => new DisabledReportWorkItem());
            AddItem(_reportsMenu, "Инвалиды, имеющие право на ЛЛО (сокращенная форма)", ActionCode.ShowUzoReports, () => new ShortDisabledReportWorkItem());
            AddItem(_reportsMenu, "Отчет по ПП 890", ActionCode.ShowUzoReports, () => new PP890ReportWorkItem());
            AddItem(_reportsMenu, "Обеспечение граждан ЛС по категориям", ActionCode.ShowUzoReports, () => new PrReportByCatWorkItem());
            AddItem(_reportsMenu, "Перечень ЛПУ", ActionCode.ShowLPUReport, () => new HcuDloReportWorkItem());
            AddItem(_reportsMenu, "Рецепты по льготным категориям", ActionCode.ShowUzoReports, () => new PrReportByBenefitWorkItem());
            AddItem(_reportsMenu, "Рецепты по нозологиям", ActionCode.ShowUzoReports, () => new PrReportByNosologyWorkItem());
            AddItem(_reportsMenu, "Отчет 039-1/у аптеки", ActionCode.ShowPharmacyReports, () => new RuReportWorkItem());
            AddItem(_reportsMenu, "Контроль выписки рецептов", ActionCode.ShowLPUReport, () => new WriteOutPrMonitoringWorkItem());
            AddItem(_reportsMenu, "Справочник врачей и фельдшеров", ActionCode.ShowLPUReport, () => new DoctorDloReportWorkItem());
            AddItem(_reportsMenu, "Карточка товара", ActionCode.ShowWarehouseReports, () => new ProductRegCardWorkItem());
            AddItem(_reportsMenu, "Список льготников", ActionCode.ShowLPUReport, () => new BenefitReportWorkItem());
            AddItem(_reportsMenu, "Приложение 2 к закону ФОМС №92", ActionCode.ShowPharmacyReports, () => new BuhReportWorkItem(1));
            AddItem(_reportsMenu, "Приложение 4 к закону ФОМС №92", ActionCode.ShowPharmacyReports, () => new BuhReportWorkItem(2));
            AddItem(_reportsMenu, "Отчет ОНЛС (для Росздравнадзора)", ActionCode.ShowUzoReports, () => new ONLSWorkItem());
            AddItem(_reportsMenu, "Движение товаров", ActionCode.ShowWarehouseReports, () => new ProductsMovingReportWorkItem());
            AddItem(_reportsMenu, "Ведомость движения товаров", ActionCode.ShowWarehouseReports, () => new ProductsMovingAndRemainsWorkItem());
            AddItem(_reportsMenu, "Произвольный отчет по рецептам", ActionCode.ShowUzoReports, () => new CustomPrescriptionReportWorkItem());
            AddItem(_reportsMenu, "Произвольный отчет по остаткам и движению", ActionCode.ShowWarehouseReports, () => new CustomRemainsReportWorkItem());
            AddItem(_reportsMenu, "Список поступлений", ActionCode.ShowWarehouseReports, () => new ArrivalListWorkItem());
            AddItem(_reportsMenu, "Реестр документов", ActionCode.ShowWarehouseReports, () => new RegistryDocWorkItem());
            AddItem(_reportsMenu, "Остатки товаров", ActionCode.ShowWarehouseReports, () => new BalanceOfDrugWorkItem());
            AddItem(_documentsMenu, "Рецепт (региональная льгота)", ActionCode.WriteOutPrescription, () => PrescriptionWorkItem.NewPrescription(GALBERIX.DorroDex.Entities.Prescriptions.PrescriptionType.Regional));
            AddItem(_documentsMenu, "Рецепт (федеральная льгота)", ActionCode.WriteOutPrescription, () => PrescriptionWorkItem.NewPrescription(GALBERIX.DorroDex.Entities.Prescriptions.PrescriptionType.Federal));
            AddItem(_journalsMenu, "Журнал рецептов", ActionCode.ShowPrescriptionJournal, () => new PrescriptionJournalWorkItem());
            AddItem(_journalsMenu, "Журнал выписанных рецептов", ActionCode.ShowWriteOutPrescriptionJournal, () => new PrescriptionJournalWorkItem(GALBERIX.DorroDex.Entities.Prescriptions.PrescriptionState.Written));
            AddItem(_journalsMenu, "Журнал отпущенных рецептов", ActionCode.ShowReleasePrescriptionJournal, () => new PrescriptionJournalWorkItem(GALBERIX.DorroDex.Entities.Prescriptions.PrescriptionState.Released));
            AddItem(_journalsMenu, "Журнал отсроченных рецептов", ActionCode.ShowDeferPrescriptionJournal, () => new PrescriptionJournalWorkItem(GALBERIX.DorroDex.Entities.Prescriptions.PrescriptionState.Deferred));
            AddItem(_journalsMenu, "Журнал незагруженных рецептов", ActionCode.EfarmaPrescriptionImport, () => new NotImportedPrescriptionJournalWorkItem());
            AddItem(_documentsMenu, "Штамп на рецептах", ActionCode.WriteOutPrescription, () => new StampWorkItem());
            AddItem(_reportsMenu, "Отчет 0-39 ПУ", ActionCode.CanReportForHCU, () => new PuReportWorkItem());
        }

        /// <summary>
        /// Добавляет пункт в группу, если у пользователя есть право (null - пункт виден всем); группа
        /// видна, пока в ней есть пункты.
        /// </summary>
        internal void AddItem(ToolStripMenuItem group, string caption, ActionCode? action, Func<WorkItem> createWorkItem)
        {
            if (action.HasValue && !User.Instance.Actions.Contains(action.Value))
                return;
            group.DropDownItems.Add(caption, null, delegate
            {
                try
                {
                    // null - пользователь отказался (например, закрыл окно выбора периода)
                    WorkItem workItem = createWorkItem();
                    if (workItem != null)
                        SmartApplication.Instance.TabWorkspace.ShowWorkItem(workItem);
                }
                catch (Exception ex)
                {
                    WorkItemHelper.ShowErrors(ex);
                }
            });
            group.Visible = true;
        }

        /// <summary>
        /// Окно закрывается, только если закрылись все вкладки (презентер может отказать, например
        /// при несохраненных изменениях).
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            foreach (WorkItem workItem in SmartApplication.Instance.TabWorkspace.WorkItems.ToList())
            {
                if (!workItem.Close())
                {
                    e.Cancel = true;
                    return;
                }
            }
        }
    }
}
