/*
 * Drives the order template editor for one half-year, year and budget. Once the view is attached
 * it starts a background load that finds the stored template, or creates one and seeds its XML
 * from the preceding half-year. The same load fetches the healthcare organizations,
 * pharmacological groups and budget-matching drug groups that fill the view's lookups. The
 * completed load wraps the template in an EditableObject and binds it, and every later step works
 * on _editableObject.Current, so saving and the Excel import depend on that load having finished.
 * The Excel import rebuilds the template positions by matching cell text to directory names, and
 * saving pushes the view's organization selection into the template before persisting it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Orders;
using GALBERIX.ValidationErrors;
using System.Data;
using GALBERIX.DorroDex.Entities.Prescriptions;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.ClientProxy;

namespace Client
{
    /// <summary>
    /// Презентер для шаблонов заявок
    /// </summary>
    internal class OrderTemplatePresenter : Presenter<IOrderTemplateView>
    {
        /// <summary>
        /// Period and budget given at construction; they are only passed on as the background load
        /// argument in OnViewSet.
        /// </summary>
        private byte _halfYear;
        private short _year;
        private Budget _budget;

        /// <summary>
        /// Null until LoadEntityBck_RunWorkerCompleted succeeds; GetCaption, the Excel import and
        /// saving all read its Current template.
        /// </summary>
        private EditableObject<OrderTemplate> _editableObject;

        #region Конструкторы
        public OrderTemplatePresenter(byte halfYear, short year, Budget budget)
        {
            _halfYear = halfYear;
            _year = year;
            _budget = budget;
        }

        protected override string GetCaption()
        {
            string res = "Шаблон заявки на ЛС";
            // Entity stays null until the background load has bound the template, so until then
            // only the base caption text is returned.
            if (Entity != null)
            {
                res += " за " + _editableObject.Current.HalfYear + " полугодие " + _editableObject.Current.Year + " года";
            }
            return res;
        }
        #endregion
        #region Обработчики событий
        protected override void OnViewSet()
        {
            base.OnViewSet();
            // Both handlers are attached before the load starts, but they use _editableObject and
            // so need the load to have completed.
            TypedView.Save += TypedView_Save;
            TypedView.LoadFromExcel += TypedView_LoadFromExcel; // запоняем таблицу из excel'вского файла
            TypedView.ShowProgress = true;

            // LoadEntityBck_DoWork reads this array by index, so the order is fixed: [0] half-year
            // (byte), [1] year (short), [2] budget.
            RunAsyncLoad(new object[] { _halfYear, _year, _budget });
        }
        #endregion
        #region Методы
        /// <summary>
        /// Загрузка данных из экселевского файла
        /// </summary>
        /// <param name="options">Опции для загрузки: 
        /// options[0] - имя файла, 
        /// options[1] - название страницы, 
        /// options[2] - строка для начала загрузки, 
        /// options[3] - столбец с именами групп, c которым нужно сопоставить документы
        /// options[4] - количество строк для чтения из таблицы Excel. 
        /// options[5] - столбец с именами групп 665-ого приказа</param>
        private void TypedView_LoadFromExcel(object[] options)
        {
            try
            {
                OleDbConnectionStringBuilder builder = new OleDbConnectionStringBuilder();
                builder.Provider = "Microsoft.Jet.OLEDB.4.0";
                builder.DataSource = options[0].ToString();
                builder["Extended Properties"] = "Excel 8.0;";
                string connectionString = builder.ConnectionString;

                using (OleDbConnection conn = new OleDbConnection(connectionString))
                {
                    // Any ']' is removed from the sheet name in options[1] before it goes into the
                    // bracketed table name, and the Jet provider addresses a worksheet as "name$".
                    OleDbDataAdapter selectData = new OleDbDataAdapter("select * from [" + options[1].ToString().Replace("]", "") + "$]", conn);
                    DataSet ds = new DataSet();
                    selectData.Fill(ds);
                    conn.Close();

                    // The options are unboxed straight to int, so they must arrive as boxed ints;
                    // row and column numbers are 1-based.
                    int fromRow = (int)options[2];  // с какой строки загружать
                    int colNum = (int)options[3];   // из какого столбца
                    int rowsCount = (int)options[4]; //количество строк для чтения из таблицы Excel. 
                    int colNum665 = (int)options[5];

                    // Counts only rows matched to a drug group of a fitting budget; it feeds the
                    // summary written to Info.
                    int fromCycle = 0;

                    if (ds.Tables.Count > 0)
                    {
                        // New positions are collected first and replace the old ones only after
                        // the sheet has been read in full.
                        List<DrugGroupTemplate> newPositions = new List<DrugGroupTemplate>();
                        // Both directories are fetched once, unfiltered, before the row loop, so
                        // every drug group is compared and the budget only decides the comment.
                        List<DrugGroup> drugGrps = Directory<DrugGroup>.Get(Proxy.Instance, null);
                        List<PharmacologicalGroup665> phGroups = Directory<PharmacologicalGroup665>.Get(Proxy.Instance, null);

                        // Only the first row and the name column are checked against the sheet;
                        // when either lies outside it, no positions are collected and the
                        // template's list is still cleared below.
                        if (fromRow - 1 < ds.Tables[0].Rows.Count && colNum - 1 < ds.Tables[0].Columns.Count)
                        {
                            // Example: fromRow = 5 and rowsCount = 3 read DataTable rows 3, 4 and
                            // 5.
                            for (int i = fromRow - 2; i < (rowsCount + fromRow - 2); i++) // fromRow - 2 т.к. индекс в ds с 0, а указывается с 1 + 1 строчка заголовка
                            {
                                DrugGroupTemplate grpTmplt = new DrugGroupTemplate();    // делигируем создание
                                // Numbers positions from 1 in read order: with fromRow = 5, the
                                // first i = 3 gives 3 - 5 + 3 = 1.
                                grpTmplt.RegNo = i - fromRow + 3;
                                // Default comment; the switch below matches this text and the
                                // other comment texts exactly to extend them when a
                                // pharmacological group also matches.
                                grpTmplt.Comment = "автоматически не сопоставлен";

                                foreach (DrugGroup drugGrp in drugGrps)
                                {
                                    // сопоставление со строками таблицы в excel-овской таблице
                                    if (CompareStrings(ds.Tables[0].Rows[i][colNum - 1].ToString(), drugGrp.Name))
                                    {
                                        // GroupId is set on any name match, even one with a
                                        // different budget; a later group with the same name and a
                                        // fitting budget overwrites it and ends the search.
                                        grpTmplt.GroupId = drugGrp.Id; // грузим ИД ДЛС, если удачно сопоставили

                                        // A fitting budget is the template's own or Budget.All;
                                        // only such a match is counted and stops the search.
                                        if ((int)drugGrp.Budget == _editableObject.Current.Budget || drugGrp.Budget == Budget.All)
                                        {
                                            grpTmplt.Comment = "автоматически сопоставлено МНН";
                                            fromCycle++;
                                            break;
                                        }
                                        else
                                        {
                                            grpTmplt.Comment = "автоматически сопоставлено МНН (не совпадает бюджет)";
                                        }
                                    }
                                }

                                foreach (PharmacologicalGroup665 phGroup in phGroups)
                                {
                                    // Unlike drug names, group names are compared with exact
                                    // equality, and the first matching group is taken.
                                    if (ds.Tables[0].Rows[i][colNum665 - 1].ToString() == phGroup.Name)
                                    {
                                        grpTmplt.PhGroup665Id = (int)phGroup.Id;
                                        switch (grpTmplt.Comment)
                                        {
                                            case "автоматически не сопоставлен":
                                                grpTmplt.Comment = "автоматически сопоставлена группа";
                                                break;
                                            case "автоматически сопоставлено МНН":
                                                grpTmplt.Comment = "автоматически сопоставлено МНН и группа";
                                                break;
                                            case "автоматически сопоставлено МНН (не совпадает бюджет)":
                                                grpTmplt.Comment = "автоматически сопоставлено МНН (не совпадает бюджет) и группа";
                                                break;
                                        }
                                        break;
                                    }
                                }


                                newPositions.Add(grpTmplt);
                            }
                        }

                        // Clear followed by AddRange keeps the same list instance, which is then
                        // rebound to the positions grid.
                        _editableObject.Current.DrugGrpupList.Clear();
                        _editableObject.Current.DrugGrpupList.AddRange(newPositions);

                        // Rebinding and ResetBindings(false) refresh the grid with the new rows;
                        // the template is then marked unsaved.
                        TypedView.TemplatePositionsBindingData.DataSource = _editableObject.Current.DrugGrpupList;
                        TypedView.TemplatePositionsBindingData.ResetBindings(false);
                        (_editableObject.Current as Entity).Saved = false;
                        Caption = "";
                        // The percentage is truncated, not rounded: 7 matched rows out of 9 give
                        // 77%.
                        TypedView.Info = "Сопоставлено при загрузке из файла " + fromCycle + " записей из " + rowsCount + " (" + (int)((double)((double)fromCycle / (double)rowsCount) * 100) + "%) ";
                    }
                }
            }
            catch (Exception ex)
            {
                // A file that cannot be opened, a missing sheet or a failing cast of the options
                // all end here and are reported with the original message.
                OnException(new BusinessLogicException("Не удалось загрузить данные: " + ex.Message));
            }
        }

        /// <summary>
        /// Сранивает две строки, игнорируя ко-во пробелов между словами
        /// </summary>
        /// <param name="str1"></param>
        /// <param name="str2"></param>
        /// <returns></returns>
        private bool CompareStrings(string str1, string str2)
        {
            // A "№" followed by a space is joined to the next word in both strings, so "№ 5" and
            // "№5" compare equal.
            str1 = str1.Replace("№ ", "№");
            str2 = str2.Replace("№ ", "№");

            // RemoveEmptyEntries drops the empty pieces left by repeated, leading or trailing
            // spaces; only the space character separates words, tabs do not.
            string[] arr1 = str1.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            string[] arr2 = str2.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

            // проверяем кол-во слов, если разное, то нет смысла продолжать
            if (arr1.Length != arr2.Length)
            {
                return false;
            }

            // соспоставляем слова
            for (int i = 0; i < arr1.Length; i++)
            {
                // Words are compared ordinally and case-sensitively, position by position.
                if (arr1[i] != arr2[i])
                {
                    return false;
                }
            }

            return true;
        }
        #endregion
        #region Агенты, Делигаты, Исполнители
        // обработчики асинхронной загрузки данных в пуле потоков
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            // Filled in a fixed order (organizations, pharmacological groups, drug groups,
            // template) that RunWorkerCompleted reads by index.
            List<object> results = new List<object>();

            //грузим шаблон
            LogicalOperation lo = new LogicalOperation(LogicalOperationType.And);
            // Argument is the array built in OnViewSet: [0] half-year, [1] year, [2] budget.
            lo.Conditions.Add(new Condition("_halfYear", Comparison.Equal, ((object[])e.Argument)[0]));
            lo.Conditions.Add(new Condition("_year", Comparison.Equal, ((object[])e.Argument)[1]));
            lo.Conditions.Add(new Condition("_budget", Comparison.Equal, ((object[])e.Argument)[2]));
            List<OrderTemplate> orderTemplate = Directory<OrderTemplate>.Get(Proxy.Instance, lo);

            if (orderTemplate.Count > 1)
            {
                // Thrown on the worker thread; BackgroundWorker hands it to RunWorkerCompleted as
                // e.Error.
                throw new ProgramLogicException("Найдено более одного шаблона заявки за " + ((object[])e.Argument)[0].ToString() + " полугодие " + ((object[])e.Argument)[1].ToString() + " года " + ((object[])e.Argument)[2].ToString());
            }
            else if (orderTemplate.Count == 0)
            {
                // делегируем создание
                orderTemplate.Add(new OrderTemplate(Proxy.Instance));
                orderTemplate[0].Budget = (byte)((object[])e.Argument)[2];
                // The year was boxed as a short, so it must be unboxed to short before widening to
                // int.
                orderTemplate[0].Year = (int)(short)((object[])e.Argument)[1];
                orderTemplate[0].HalfYear = (byte)((object[])e.Argument)[0];

                // если его нет, то копируем из предыдущего

                int prevYear = orderTemplate[0].HalfYear == 2 ? orderTemplate[0].Year : orderTemplate[0].Year - 1;
                // Half-year 2 of year Y follows half-year 1 of Y, and half-year 1 of Y follows
                // half-year 2 of Y - 1.
                byte prevHalfYear = orderTemplate[0].HalfYear == 2 ? (byte)1 : (byte)2;

                // The same LogicalOperation is reused for the lookup of the preceding period.
                lo.Conditions.Clear();
                lo.Conditions.Add(new Condition("_halfYear", Comparison.Equal, prevHalfYear));
                lo.Conditions.Add(new Condition("_year", Comparison.Equal, prevYear));
                lo.Conditions.Add(new Condition("_budget", Comparison.Equal, ((object[])e.Argument)[2]));
                List<OrderTemplate> copyTemplateList = Directory<OrderTemplate>.Get(Proxy.Instance, lo);

                if (copyTemplateList.Count > 0)
                {
                    // Only the XML is copied; FromXml below parses it, so a new template opens
                    // with the previous period's content, and nothing is saved here.
                    orderTemplate[0].Xml = copyTemplateList[0].Xml;
                }
            }

            // получаем список гос.учреждений
            LogicalOperation orgLo = new LogicalOperation(LogicalOperationType.Or);
            // A single condition, so the Or operation simply selects organizations of type Hcu.
            orgLo.Conditions.Add(new Condition("_organizationType", Comparison.Equal, OrganizationType.Hcu));
            List<Organization> hcuList = Directory<Organization>.Get(Proxy.Instance, orgLo);

            // 665-ый приказ
            List<PharmacologicalGroup665> phGrp665 = Directory<PharmacologicalGroup665>.Get(Proxy.Instance, null);

            // забираем список всех ДЛС с нужным бюджетом
            LogicalOperation drugGroupLO = new LogicalOperation(LogicalOperationType.Or);
            // Drug groups for the template's budget or for Budget.All.
            drugGroupLO.Conditions.Add(new Condition("_budget", Comparison.Equal, orderTemplate[0].Budget));
            drugGroupLO.Conditions.Add(new Condition("_budget", Comparison.Equal, Budget.All));
            List<DrugGroup> drugGroupList = Directory<DrugGroup>.Get(Proxy.Instance, drugGroupLO);

            // Runs after the possible XML copy, so the parsed positions come from the stored
            // template or from the preceding one.
            orderTemplate[0].FromXml();

            results.Add(hcuList);
            results.Add(phGrp665);
            results.Add(drugGroupList);
            results.Add(orderTemplate[0]);

            e.Result = results;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Progress is hidden whether the load succeeded, failed or returned nothing.
            TypedView.ShowProgress = false;

            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }

            if (e.Result != null)
            {
                // Indices follow the order in which LoadEntityBck_DoWork added the results.
                _editableObject = new EditableObject<OrderTemplate>(((List<object>)e.Result)[3] as OrderTemplate);
                Entity = _editableObject.Current;
                TypedView.HcuData.DataSource = ((List<object>)e.Result)[0];
                TypedView.PharmGroup655Data.DataSource = ((List<object>)e.Result)[1];
                TypedView.DrugGroupData.DataSource = ((List<object>)e.Result)[2];
                TypedView.BindingData.DataSource = Entity;
                TypedView.TemplatePositionsBindingData.DataSource = _editableObject.Current.DrugGrpupList;
                TypedView.UpdateHcuData(_editableObject.Current.OrgList);
                // Set after binding, so a freshly loaded template, including one just created or
                // copied, starts out as unchanged.
                Entity.Saved = true;
                Caption = "";
                TypedView.DataLoadEnd = true;
            }
            else
            {
                // Reached when the worker finished without an error but also without a result; the
                // presenter then closes.
                MessageBox.Show("Невозможен просмотр/редактирование шаблона заявки за данный период и бюджет.", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }
        }

        // События

        private void TypedView_Save(object sender, EventArgs e)
        {
            TryToSaveEntity();
        }
        // Создание или обновление метаинформации
        protected override void TryToSaveEntity()
        {
            try
            {
                // Order matters: the XML is reset first, then the view's organization selection is
                // stored, and only then is the template saved.
                _editableObject.Current.Xml = null; // вызываем синхронизацию с Xml
                _editableObject.Current.OrgList = TypedView.SelectedOrganizationsId();
                _editableObject.Current.Save();
                _editableObject.EndEdit(); // записываем состояние Entity в хранилище как копию резервную
                (_editableObject.Current as Entity).Saved = true;
                MessageBox.Show("Шаблон заявки успешно сохранен", "Сохранение", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // On failure neither EndEdit nor Saved = true runs, so the template stays marked
                // as changed.
                OnException(ex);
            }
        }

        #endregion
  }
}
