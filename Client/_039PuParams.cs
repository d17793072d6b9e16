/*
 * Collects the parameters for a prescription report: year, period, doctor and budget. The
 * constructor fills the period list, the budget list and a doctor list that is limited to the
 * user's organization unless the user may manage all organizations. Clicking "Построить отчет"
 * passes a fresh SearchEventArgs condition to CreateConditions, which adds filters and gathers
 * validation messages. SearchBegin is then raised with both, so the subscriber sees the conditions
 * and any errors together.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.ConstRefs;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Person;
using GALBERIX.DorroDex.Entities.Prescriptions;

namespace Client
{
    public partial class _039PuParams : UserControl, Controls.IEntitySearch
    {
        /// <summary>
        /// Raised only from the report button click, and only when something is subscribed.
        /// </summary>
        public event Controls.SearchEventHandler SearchBegin;

        public DoctorPermission Employee
        {
            // Maps the lookup's key, a DoctorPermission Id per its ValueMember, back to the row
            // object in the bound doctor list. CreateConditions treats a null result as no doctor
            // chosen.
            get { return (DoctorPermission)_employeeLookUpEdit.Properties.GetDataSourceRowByKeyValue(_employeeLookUpEdit.EditValue); }
        }

        public string Year
        {
            // The designer's regex mask allows only four digits, so a filled value looks like
            // "2023". CreateConditions checks it for null or empty before parsing.
            get { return (string)_yearTextEdit.EditValue;}
        }

        public string Period
        {
            // Returns the display text of the selected period, such as "2-й квартал", not its
            // numeric Id. CreateConditions uses the Id.
            get { return ((ByteRef)_periodComboBox.SelectedItem).Value; }
        }

        public _039PuParams()
        {
            InitializeComponent();
            // Id 0 means no period, Ids 1–4 are quarters and Ids 5 and 6 are half-years.
            // CreateConditions turns each Id into a date range.
            var item = new List<ByteRef> { new ByteRef(0, "Не задано"), new ByteRef(1, "1-й квартал"), new ByteRef(2, "2-й квартал"), new ByteRef(3, "3-й квартал"), new ByteRef(4, "4-й квартал"), new ByteRef(5, "1-е полугодие"), new ByteRef(6, "2-е полугодие") };
            //Представляем данные 
            _periodComboBox.ValueMember = "Id";
            _periodComboBox.DisplayMember = "Value";
            // Index 1, selected next, is "1-й квартал", so the form starts with a period that
            // passes validation; index 0 would not.
            _periodComboBox.DataSource = item;
            //Выделяем первый элемент списка
            _periodComboBox.SelectedIndex = 1;

            //Запонлняем данными список льгот
            _budgetLookUpEdit.Properties.DataSource = ConstDirectory.Inst.FinSource;
            
            // Every condition added to this operation must hold, because its type is And.
            var cond = new LogicalOperation(LogicalOperationType.And);
            #region Формируем условие выборки сотрудников в зависимости от привелегий
            // Users without the right to manage all organizations get only the doctors of their
            // own organization.
            if (!User.Instance.Actions.Contains(ActionCode.ManageAllOrganizations))
            {
                var conditionTmpOrg = new Condition("_id", Comparison.Equal, User.Instance.OrganizationId);
                var org = Directory<GALBERIX.DorroDex.Entities.Organizations.Organization>.Get(GALBERIX.DorroDex.ClientProxy.Proxy.Instance, conditionTmpOrg);
                // When the organization record is found, the filter uses its OGRN, so doctors of
                // any organization with that OGRN match. Otherwise the filter falls back to the
                // organization id.
                if (org != null)
                {
                    cond.Conditions.Add(new Condition("_organizationOGRN", Comparison.Equal, org[0].Ogrn));
                }
                else
                {
                    cond.Conditions.Add(new Condition("_organizationId", Comparison.Equal, User.Instance.OrganizationId));
                }
            }
            #endregion

            //Формируем условие выборки врачей
            cond.Conditions.Add(new Condition("_employeePermissionCodeId", Comparison.Equal, EmployeePermissionCodes.WriteOutPrescription));

            //Получаем список врачей
            var list = Directory<DoctorPermission>.Get(GALBERIX.DorroDex.ClientProxy.Proxy.Instance, cond);

            //Представляем данные в окне выбора
            _employeeBindingSource.DataSource = list;
        }

        /// <summary>
        /// Returns the same key the employee lookup uses as its ValueMember.
        /// </summary>
        private Guid EmployeePermissionToIdConverter(DoctorPermission e)
        {
            return e.Id;
        }
        
        #region Обработчики событий пользовательского интерфейса

        public void PrintHeader(DevExpress.XtraPrintingLinks.CompositeLink CompositeLink )
        {
            
        }

        //Кнопка "Построить отчет"
        private void _searchButton_Click(object sender, EventArgs e)
        {
            // Если есть обработчик, вызываем его
            if (SearchBegin != null)
            {
                //Создаем аргумент вызова обработчика
                var args = new Controls.SearchEventArgs();
                //Наполняем аргумент условия фильтрации
                var res = CreateConditions(args.Condition);

                //если входные параметры некорректны добавлем их в аргумент события
                if (!res.IsValid)
                {
                    // The handler is still called with invalid input, so it must check
                    // ValidationResults before building the report.
                    args.ValidationResults.AddAllResults(res);
                }
                //запускаем обработчик
                SearchBegin(args);
            }
        }

         /// <summary>
        /// Создать условия выборки
        /// </summary>
        /// <param name="condition">Текущий объект условий фильтрации, который необходимо дополнить</param>
        private Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResults CreateConditions(LogicalOperation condition)
        {
            // Problems are collected rather than thrown, so one pass can report both a missing
            // doctor and a missing period. The released-state and organization filters are added
            // in every case, and the budget filter only when a budget is chosen.
            var validationResult = new Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResults();

            //Создаем условие "Статус=Реализован"
            condition.Conditions.Add(new Condition("_state", Comparison.Equal, PrescriptionState.Released));

            //Фильтруем по ЛПУ

            condition.Conditions.Add(new Condition("_hcuId", Comparison.Equal, User.Instance.OrganizationId));

            //Если выбран бюджет, то фильтруем
            if (_budgetLookUpEdit.EditValue != null)
                condition.Conditions.Add(new Condition("_financeSource", Comparison.Equal, (byte)_budgetLookUpEdit.EditValue));

            //Если выбран врач то фильтруем
            if (Employee != null)
            {
                condition.Conditions.Add(new Condition("_writeOutDoctorId", Comparison.Equal, Employee.Id));
            }
            else
            {
                // No doctor condition is added here, and this message makes the result invalid.
                validationResult.AddResult(new Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResult("Не задан врач", null, null, null, null));
            }
            #region Формируем условие выборки по дате
            // Both a year and a non-zero period are needed. For example, "2023" with period Id 2
            // gives 2023-04-01 to 2023-06-30.
            if (!string.IsNullOrEmpty((string) _yearTextEdit.EditValue) && ((ByteRef)_periodComboBox.SelectedItem).Id != 0)
            {
                var startDate = new DateTime();
                var endDate = new DateTime();
                // Each case uses fixed calendar bounds. Half-year 6, for example, runs from July 1
                // to December 31 of the entered year.
                switch (((ByteRef)_periodComboBox.SelectedItem).Id)
                {
                    case 1:
                        startDate = new DateTime(int.Parse(_yearTextEdit.EditValue.ToString()), 1, 1);
                        endDate = new DateTime(int.Parse(_yearTextEdit.EditValue.ToString()), 3, 31);
                        break;
                    case 2:
                        startDate = new DateTime(int.Parse(_yearTextEdit.EditValue.ToString()), 4, 1);
                        endDate = new DateTime(int.Parse(_yearTextEdit.EditValue.ToString()), 6, 30);
                        break;
                    case 3:
                        startDate = new DateTime(int.Parse(_yearTextEdit.EditValue.ToString()), 7, 1);
                        endDate = new DateTime(int.Parse(_yearTextEdit.EditValue.ToString()), 9, 30);
                        break;
                    case 4:
                        startDate = new DateTime(int.Parse(_yearTextEdit.EditValue.ToString()), 10, 1);
                        endDate = new DateTime(int.Parse(_yearTextEdit.EditValue.ToString()), 12, 31);
                        break;
                    case 5:
                        startDate = new DateTime(int.Parse(_yearTextEdit.EditValue.ToString()), 1, 1);
                        endDate = new DateTime(int.Parse(_yearTextEdit.EditValue.ToString()), 6, 30);
                        break;
                    case 6:
                        startDate = new DateTime(int.Parse(_yearTextEdit.EditValue.ToString()), 7, 1);
                        endDate = new DateTime(int.Parse(_yearTextEdit.EditValue.ToString()), 12, 31);
                        break;
                    default:
                        break;
                }
                // These two conditions on the same field form an inclusive range inside the And.
                condition.Conditions.Add(new Condition("_releaseDate", Comparison.GreaterOrEqual, startDate));
                condition.Conditions.Add(new Condition("_releaseDate", Comparison.LessOrEqual, endDate));
            }
            else
            {
                // Reported when the year is empty or "Не задано" is selected; no date conditions
                // are added in that case.
                validationResult.AddResult(new Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResult("Не задан период", null, null, null, null));
            }
            #endregion

            // An empty collection counts as valid in Enterprise Library validation.
            return validationResult;
        }

        private void BudgetLookUpEdit_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Index 1 is the Plus button, which the designer adds second. Pressing it clears the
            // budget, so the next search has no finance-source filter.
            if (e.Button.Index == 1)
                _budgetLookUpEdit.EditValue = null;
        }
        #endregion
    }
}
