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
            AddItem(_directoriesMenu, "Новое МНН", ActionCode.EditDrugsDictionary, () => new DrugNameWorkItem(true));
            AddItem(_directoriesMenu, "Новое торговое наименование ЛС", ActionCode.EditDrugsDictionary, () => new DrugNameWorkItem(false));
            AddItem(_journalsMenu, "Журнал закупок ЛС", ActionCode.ShowPurchaseJournal, () => new PurchaseJournalWorkItem());
            AddItem(_documentsMenu, "Закупка ЛС", ActionCode.EditPurchase, () => new PurchaseWorkItem());
            AddItem(_documentsMenu, "Заявка на закупку ЛС", ActionCode.CreateAndEditOrder, () => new OrderEditorWorkItem(null));
            AddItem(_allotmentMenu, "Шаблон заявки на ЛС", ActionCode.AffirmationAndDecliningOrder, () => SummaryOrderSelector.Select((h, y, b) => new OrderTemplateWorkItem(h, y, b)));
            AddItem(_journalsMenu, "Журнал ЛС склада", ActionCode.ShowWarehouseDrugJournal, () => new NeoJournalWorkItem());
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
            AddItem(_reportsMenu, "Пенсионеры, имеющие право на ЛЛО", ActionCode.ShowUzoReports, () => new PensionersReportWorkItem());
            AddItem(_reportsMenu, "Пенсионеры, имеющие право на ЛЛО (сокращенная форма)", ActionCode.ShowUzoReports, () => new ShortPensionersReportWorkItem());
            AddItem(_reportsMenu, "Инвалиды, имеющие право на ЛЛО", ActionCode.ShowUzoReports, () => new DisabledReportWorkItem());
            AddItem(_reportsMenu, "Инвалиды, имеющие право на ЛЛО (сокращенная форма)", ActionCode.ShowUzoReports, () => new ShortDisabledReportWorkItem());
            AddItem(_reportsMenu, "Отчет по ПП 890", ActionCode.ShowUzoReports, () => new PP890ReportWorkItem());
            AddItem(_reportsMenu, "Обеспечение граждан ЛС по категориям", ActionCode.ShowUzoReports, () => new PrReportByCatWorkItem());
            AddItem(_reportsMenu, "Перечень ЛПУ", ActionCode.ShowLPUReport, () => new HcuDloReportWorkItem());
            AddItem(_reportsMenu, "Рецепты по льготным категориям", ActionCode.ShowUzoReports, () => new PrReportByBenefitWorkItem());
            AddItem(_reportsMenu, "Рецепты по нозологиям", ActionCode.ShowUzoReports, () => new PrReportByNosologyWorkItem());
            AddItem(_reportsMenu, "Список поступлений", ActionCode.ShowWarehouseReports, () => new ArrivalListWorkItem());
            AddItem(_reportsMenu, "Реестр документов", ActionCode.ShowWarehouseReports, () => new RegistryDocWorkItem());
            AddItem(_reportsMenu, "Остатки товаров", ActionCode.ShowWarehouseReports, () => new BalanceOfDrugWorkItem());
        }

        /// <summary>
        /// Добавляет пункт в группу, если у пользователя есть право; группа видна, пока в ней есть пункты.
        /// </summary>
        internal void AddItem(ToolStripMenuItem group, string caption, ActionCode action, Func<WorkItem> createWorkItem)
        {
            if (!User.Instance.Actions.Contains(action))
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
