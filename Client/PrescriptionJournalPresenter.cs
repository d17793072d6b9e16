/*
 * Shows a journal of prescriptions, either for one prescription state or, when no state is given,
 * for all prescriptions that are not canceled. OnViewSet loads the organizations for the search
 * panel, decides from the user's actions and the state whether deleting and state changes are
 * offered, and subscribes the view's events. A valid search saves its condition and starts a
 * background load: LoadEntityBck_DoWork adds the state filter and fetches the PrescriptionView
 * rows, and LoadEntityBck_RunWorkerCompleted fills and formats the grid. Double-click, print,
 * delete and state change each act on the selected row. RefreshEntity keeps the grid in step with
 * changed prescriptions by re-querying one row under the last search condition. The nullable
 * state, set only by the constructor, steers almost every method.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Prescriptions;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using GALBERIX.DorroDex.ClientProxy;
using System.Windows.Forms;
using Client.Controls;
using GALBERIX.ValidationErrors;
using System.IO;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.Documents;

using Microsoft.Reporting.WinForms;
using Client.Controls.Printing;

namespace Client
{
    /// <summary>
    /// Презентатор журнала рецептов
    /// </summary>
    class PrescriptionJournalPresenter : Presenter<IPrescriptionJournalView>
    {


        #region Конструкторы
        /// <summary>
        /// Конструктор
        /// </summary>
        public PrescriptionJournalPresenter() : base() { }
        
        /// <summary>
        /// Создание журнала с определенным состоянием рецепта
        /// </summary>
        /// <param name="prescriptionState">Статус рецепта</param>
        public PrescriptionJournalPresenter(PrescriptionState prescriptionState) :base()
        {
            // A presenter built with the parameterless constructor keeps the state null, which
            // gives the journal of every prescription except canceled ones (see
            // LoadPescriptionViews).
            _prescriptionState = prescriptionState;            
        }

        #endregion

        #region Обработка событий представления
        /// <summary>
        /// Вызывается при установки контроллера представления
        /// </summary>
        protected override void OnViewSet()
        {
            base.OnViewSet();
            // Both branches of the try assign this list. If loading fails, the catch returns, so
            // the search panel setup below only runs once the list is loaded.
            List<OrganizationView> hcuViews;
            try
            {
                #region Если создание и отпуск, то можно выбирать ЛПУ
                // Users who may write out prescriptions, and users in the released journal who may
                // release them, get every healthcare unit and pharmacy to choose from. All other
                // users get only the rows matching their own organization id.
                if (User.Instance.Actions.Contains(ActionCode.WriteOutPrescription) || (_prescriptionState == PrescriptionState.Released && User.Instance.Actions.Contains(ActionCode.ReleasePrescription)))
                {
                    List<Guid> типОфицииальныйОрганизации = new List<Guid>();
                    типОфицииальныйОрганизации.Add(OrganizationType.Hcu);
                    типОфицииальныйОрганизации.Add(OrganizationType.Pharmacy);
                    // The In comparison takes the list of both organization type ids, so one query
                    // returns organizations of either type.
                    Condition organizationViewCondition = new Condition("_organizationTypeId", Comparison.In, типОфицииальныйОрганизации);
                    hcuViews = Directory<OrganizationView>.Get(Proxy.Instance, organizationViewCondition);
                }
                else
                {
                    Condition organizationIdCondition = new Condition("_id", Comparison.Equal, User.Instance.OrganizationId);
                    hcuViews = Directory<OrganizationView>.Get(Proxy.Instance, organizationIdCondition);
                }
                #endregion
                
                #region Настройка отображения журнала

                // Удаление доступно в журнале всех рецептов,
                // либо при наличии права на удаление рецептов в данном состоянии
                if (_prescriptionState == null ||
                    ((_prescriptionState == PrescriptionState.Written || _prescriptionState == PrescriptionState.Expired) &&
                        User.Instance.Actions.Contains(ActionCode.CancelWriteOutPrescription)) ||
                    (_prescriptionState == PrescriptionState.Released && User.Instance.Actions.Contains(ActionCode.CancelReleasePrescription)) ||
                    (_prescriptionState == PrescriptionState.Deferred && User.Instance.Actions.Contains(ActionCode.CancelDeferPrescription)))
                {
                    // The delete handler is subscribed only when deleting is allowed. Otherwise
                    // nothing in this presenter answers the view's DeleteSelected event.
                    TypedView.CanDeleteJournalElement = true;
                    TypedView.DeleteSelected += new EventHandler(TypedView_DeleteSelected);
                }

                // Target states for the change-state menu: the released journal can move a row
                // back to Written or Deferred, and the canceled and deferred journals can move it
                // back to Written. In every other journal the list stays empty, but the menu is
                // still initialised and the handler subscribed.
                if (User.Instance.Actions.Contains(ActionCode.WriteOutPrescription))
                {
                    List<PrescriptionState> states = new List<PrescriptionState>();

                    if (_prescriptionState == PrescriptionState.Released)
                    {
                        states.Add(PrescriptionState.Written);
                        states.Add(PrescriptionState.Deferred);
                    }
                    else if ((_prescriptionState == PrescriptionState.Canceled) || (_prescriptionState == PrescriptionState.Deferred))
                        states.Add(PrescriptionState.Written);
                    
                    TypedView.InitChangeStateMenu(states);                    
                    TypedView.ChangePrescriptionState += new ChangePrescriptionStateEventHandler(TypedView_ChangePrescriptionState);
                }
                #endregion
            }
            catch (Exception exc)
            {
                // Any failure is reported, and the rest of the setup is skipped: the search panel,
                // the search handler and the double-click and print handlers. The journal is then
                // left without them.
                OnException(exc);
                return;
            }

            #region Настройка строки поиска
            // Deferred and written journals use the HCU search panel. All others, including the
            // journal with no state, use the general panel. Both panels bind the organization list
            // loaded above.
            if (_prescriptionState == PrescriptionState.Deferred ||
                _prescriptionState == PrescriptionState.Written)
            {
                TypedView.Journal.JournalSearch = new PrescriptionHcuSearchPanel();
                ((PrescriptionHcuSearchPanel)TypedView.Journal.JournalSearch).OrganizationViewBindingSource.DataSource = hcuViews;

                // Without the write-out right, the lookup is disabled, fixed to the user's own
                // organization, and the lookup's second button is hidden, so the search cannot
                // switch organizations. This panel is only used for Deferred and Written, so the
                // release right is not checked here.
                if (User.Instance.Actions.Contains(ActionCode.WriteOutPrescription))
                {
                    ((PrescriptionHcuSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.Enabled = true;
                }
                else
                {
                    ((PrescriptionHcuSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.Enabled = false;
                    ((PrescriptionHcuSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.EditValue = User.Instance.OrganizationId;
                    ((PrescriptionHcuSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.Properties.Buttons[1].Visible = false;
                }
            }
            else
            {
                TypedView.Journal.JournalSearch = new PrescriptionSearchPanel();
                ((PrescriptionSearchPanel)TypedView.Journal.JournalSearch).OrganizationViewBindingSource.DataSource = hcuViews;
                // This is the same rule that chose the full organization list above, so an enabled
                // lookup always has every healthcare unit and pharmacy to offer.
                if (User.Instance.Actions.Contains(ActionCode.WriteOutPrescription) ||
                    (_prescriptionState == PrescriptionState.Released && User.Instance.Actions.Contains(ActionCode.ReleasePrescription)))
                {
                    ((PrescriptionSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.Enabled = true;
                }
                else
                {
                    ((PrescriptionSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.Enabled = false;
                    ((PrescriptionSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.EditValue = User.Instance.OrganizationId;
                    ((PrescriptionSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.Properties.Buttons[1].Visible = false;
                }
            }
            
            #endregion
            #region Добавление обработчиков событий
            // Subscribed after JournalSearch was replaced, so the handler is attached to the panel
            // created just above.
            TypedView.Journal.JournalSearch.SearchBegin += new Controls.SearchEventHandler(JournalSearch_SearchBegin);
            
            
            TypedView.Journal.JournalDoubleClick += new EventHandler(Journal_JournalDoubleClick);
            TypedView.PrintPrescription += new Action<bool>(TypedView_PrintPrescription);
            #endregion
            
        }

        /// <summary>
        /// Quick printing sends a local RDLC report straight to QuickPrintHelper. Otherwise a
        /// report work item for the row opens in a tab.
        /// </summary>
        void TypedView_PrintPrescription(bool isQuick)
        {
            // The whole canceled journal refuses printing, whatever row is selected. The journal
            // with no state never shows canceled rows, because its load excludes them.
            if (_prescriptionState == PrescriptionState.Canceled)
            {
                OnException(new BusinessLogicException("Нельзя распечатать удаленный рецепт"));
                return;
            }

            object selected = TypedView.Journal.GetSelected();

            // With no row selected, printing is silently skipped.
            if (selected == null)
            {                
                return;
            }

            PrescriptionView pr= (PrescriptionView)selected;

            if (isQuick)
            {
                LocalReport report = new LocalReport();
                // report_SubreportProcessing reads this field while the report runs, so it must
                // hold the row before Print is called.
                _currentPrView = pr;

                // The report definition is found under the application's base directory, not the
                // current working directory.
                report.ReportPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports\\PrescriptionReport\\Prescription.rdlc");
                report.SubreportProcessing += new SubreportProcessingEventHandler(report_SubreportProcessing);
                              
                
                try
                {

                    QuickPrintHelper.Print(report);
                }
                catch (Exception ex)
                {
                    // Printing errors are reported through OnException rather than thrown back to
                    // the view.
                    OnException(ex);
                }
            }
            else
            {
                // The work item gets the view row itself and is shown in the application's tab
                // workspace.
                WorkItem workItem = new PrescriptionReportWorkItem(pr);
                SmartApplication.Instance.TabWorkspace.ShowWorkItem(workItem);
            }
        }

        /// <summary>
        /// Raised by the report for a subreport. It binds the single stored row under the data
        /// source name that the subreport definition uses.
        /// </summary>
        void report_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {

            BindingSource bs = new BindingSource();
            bs.DataSource = _currentPrView;
            e.DataSources.Add(new ReportDataSource("GT_DorroDex_Entities_PrescriptionView", bs));
        }
        /// <summary>
        /// Written only by quick printing and read only by report_SubreportProcessing.
        /// </summary>
        PrescriptionView _currentPrView;
        /// <summary>
        /// Изменение состояния рецепта
        /// </summary>
        /// <param name="args"></param>
        void TypedView_ChangePrescriptionState(ChangePrescriptionStateEventArgs args)
        {
            try
            {
                
                // A missing selection becomes a BusinessLogicException, which the catch below
                // shows like any other error.
                PrescriptionView prView = (PrescriptionView)TypedView.Journal.GetSelected();
                if (prView == null)
                {
                    throw new BusinessLogicException("Рецепт не выбран");
                }
                // The full Prescription is loaded from the view row and moved to the chosen state.
                // The row is then dropped from the grid, because it no longer belongs to this
                // journal's state. If RestoreState throws, the row stays.
                Prescription pr = (Prescription)prView.GetExtendEntity();
                pr.RestoreState(args.State);
                TypedView.Journal.JournalBindingSource.Remove(prView);

            }
            catch (Exception exc)
            {
                OnException(exc);
            }
            
        }

        /// <summary>
        /// The confirmation is asked before the selection is checked, so a user with no row
        /// selected is asked first and then told nothing is selected.
        /// </summary>
        void TypedView_DeleteSelected(object sender, EventArgs e)
        {
            //Проверим, действительно ли удаляется запись
            DialogResult res = MessageBox.Show("Вы действительно хотите удалить выбранный рецепт?", "Удаление", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (res != DialogResult.Yes)
            {
                //Удалять не нужно.
                return;
            }
            try
            {
                PrescriptionView prView = (PrescriptionView)TypedView.Journal.GetSelected();
                if (prView == null)
                {
                    throw new BusinessLogicException("Рецепт не выбран");
                }
                // A row that is already canceled is refused before Cancel is called on its entity.
                if (prView.State == PrescriptionState.Canceled)
                {
                    throw new BusinessLogicException("Рецепт уже удален");
                }

                Prescription pr = (Prescription)prView.GetExtendEntity();                
                // Cancel runs on the full entity, and the row is removed only after it succeeds. A
                // failure leaves the row in the grid and is shown through OnException.
                pr.Cancel();
                TypedView.Journal.JournalBindingSource.Remove(prView);

            }
            catch (Exception exc)
            {
                OnException(exc);
            }
        }



        #region Кеширование первоначальных классификаторов
        /// <summary>
        /// Загрузка основных классификаторов
        /// </summary>
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            // The country directory is fetched first on the worker thread. Its return value is not
            // used here.
            Directory<Country>.Get(Proxy.Instance, null, 0);
           

            // Without an argument, no Result is set, and the completion handler only unlocks the
            // view.
            if (e.Argument != null)
            {
                LogicalOperation logicalOperation=(LogicalOperation)e.Argument;
                e.Result = LoadPescriptionViews(logicalOperation);
            }
        }

        /// <summary>
        /// Окончание кеширования классификаторов
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Progress is hidden and the view unlocked before the error check, which undoes what
            // JournalSearch_SearchBegin set, so the view stays usable after a failed load.
            TypedView.Journal.ShowProgression = false;

            TypedView.ReadOnly(false);
            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }

            if (e.Result != null)
            {
                List<PrescriptionView> pvs = (List<PrescriptionView>)e.Result;

                // The grid gets its data and is then configured again after every completed
                // search.
                TypedView.Journal.SetData(pvs);
                #region Настройка журнала
                // New rows appear by default in descending order of prescription number.
                TypedView.Journal.JournalGridView.Columns["PrescriptionNumber"].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
                //убрать лишние поля

                if (_prescriptionState == PrescriptionState.Written)
                {
                    // The written journal hides the release details, the no-goods flag and the
                    // essential flag.
                    TypedView.Journal.JournalGridView.Columns["ReleaseDate"].Visible = false;
                    TypedView.Journal.JournalGridView.Columns["ReleaseFio"].Visible = false;
                    TypedView.Journal.JournalGridView.Columns["ReleaseDrugName"].Visible = false;
                    TypedView.Journal.JournalGridView.Columns["ReleaseDrugCount"].Visible = false;
                    TypedView.Journal.JournalGridView.Columns["NoGoods"].Visible = false;
                    TypedView.Journal.JournalGridView.Columns["IsEssential"].Visible = false;
                }
                else if (_prescriptionState == PrescriptionState.Created)
                {
                    TypedView.Journal.JournalGridView.Columns["WriteOutEmployee"].Visible = false;
                }
                else if (_prescriptionState == PrescriptionState.Canceled)
                {
                    TypedView.Journal.JournalGridView.Columns["NoGoods"].Visible = false;
                   
                }
                else if (_prescriptionState == PrescriptionState.Deferred)
                {
                    TypedView.Journal.JournalGridView.Columns["NoGoods"].Visible = false;
                   
                }

                // Price columns are hidden for Written, Canceled and Deferred. The footer, which
                // shows the sums configured below, is turned on only for Created, Released and the
                // journal with no state.
                if (_prescriptionState == PrescriptionState.Written ||
                    _prescriptionState == PrescriptionState.Canceled ||
                    _prescriptionState == PrescriptionState.Deferred)
                {
                    TypedView.Journal.JournalGridView.Columns["Price"].Visible = false;
                    TypedView.Journal.JournalGridView.Columns["ReleasePriceSum"].Visible = false;
                }
                else
                {
                    TypedView.Journal.JournalGridView.OptionsView.ShowFooter = true;
                    
                }
                //Цены
                TypedView.Journal.JournalGridView.Columns["Price"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                // Prices are shown in the current culture's currency format with two decimals.
                TypedView.Journal.JournalGridView.Columns["Price"].DisplayFormat.FormatString = "{0:c2}";
                TypedView.Journal.JournalGridView.Columns["Price"].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Default;
                

                //Итоги
                TypedView.Journal.JournalGridView.Columns["ReleasePriceSum"].SummaryItem.FieldName = "ReleasePriceSum";
                // The footer shows the sum of ReleasePriceSum in the same currency format as the
                // price column.
                TypedView.Journal.JournalGridView.Columns["ReleasePriceSum"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                TypedView.Journal.JournalGridView.Columns["ReleasePriceSum"].SummaryItem.DisplayFormat = "{0:c2}";
                //Кол-во
                TypedView.Journal.JournalGridView.Columns["ReleaseDrugCount"].SummaryItem.FieldName = "ReleaseDrugCount";
                // The drug count is also summed in the footer. No display format is set, so the
                // grid's default applies.
                TypedView.Journal.JournalGridView.Columns["ReleaseDrugCount"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;

                TypedView.Journal.JournalGridView.Columns["ReleasePriceSum"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                TypedView.Journal.JournalGridView.Columns["ReleasePriceSum"].DisplayFormat.FormatString = "{0:c2}";

                // Every column whose caption contains "Сумма" gets a width of 150, whatever its
                // field.
                foreach (DevExpress.XtraGrid.Columns.GridColumn col in TypedView.Journal.JournalGridView.Columns)
                {
                    if (col.Caption.Contains("Сумма"))
                        col.Width = 150;
                }
                TypedView.Journal.JournalGridView.UpdateColumnsCustomization();

                // This method runs after every search, so the group sum of ReleasePriceSum is
                // looked for at the second group summary position, and nothing is added when it is
                // already there.
                if (TypedView.Journal.JournalGridView.GroupSummary.Count < 2
                    || TypedView.Journal.JournalGridView.GroupSummary[1].FieldName != "ReleasePriceSum")
                {
                    TypedView.Journal.JournalGridView.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                    new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "ReleasePriceSum", null, "Итого: {0:c2}")           
                    });
                }
               
                #endregion
            }
              
        }

        /// <summary>
        /// Raised by the search panel. Invalid input shows the validation results, and nothing is
        /// loaded.
        /// </summary>
        void JournalSearch_SearchBegin(SearchEventArgs args)
        {                                            
            if (!args.ValidationResults.IsValid)
            {
                OnException(new BusinessLogicException(args.ValidationResults));

                return;
            }

            // The view stays locked with progress shown until LoadEntityBck_RunWorkerCompleted
            // undoes both.
            TypedView.ReadOnly(true);
            TypedView.Journal.ShowProgression = true;

            // The last valid condition is kept for RefreshEntity and GetEntityView. Until the
            // first search it is null, and refreshes are ignored.
            _searchCondition = args.Condition;


            RunAsyncLoad(args.Condition);
        }

        /// <summary>
        /// Holds the condition object from the most recent valid search.
        /// </summary>
        LogicalOperation _searchCondition;
        
        /// <summary>
        /// Загрузка журнальных записей
        /// </summary>
        /// <param name="logicalOperation">Условия поиска</param>
        private List<PrescriptionView> LoadPescriptionViews(LogicalOperation logicalOperation)
        {
            #region Настройка поиска
            // With a state, rows are restricted to that state. Without one, only canceled rows are
            // excluded. The condition is appended to the operation object that was passed in.
            if (_prescriptionState.HasValue)
            {
                // In the released journal, inside each nested LogicalOperation, the first child
                // LogicalOperation whose first condition is on _pharmacyId is removed, and the
                // break moves on to the next group. For example, And{Or{x, And{_pharmacyId=P, y}},
                // date} becomes And{Or{x}, date}. Conditions directly in the top level are not
                // inspected.
                if (_prescriptionState == PrescriptionState.Released)
                {
                    for (int i = 0; i < logicalOperation.Conditions.Count; i++)
                    {
                        if (logicalOperation.Conditions[i] is LogicalOperation)
                        {
                            LogicalOperation lo = (LogicalOperation)logicalOperation.Conditions[i];
                            for (int j = 0; j < lo.Conditions.Count; j++)
                            {
                                if (lo.Conditions[j] is LogicalOperation)
                                {
                                    LogicalOperation lo2 = (LogicalOperation)lo.Conditions[j];
                                    if (((Condition)lo2.Conditions[0]).FieldName == "_pharmacyId")
                                    {
                                        lo.Conditions.RemoveAt(j);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                logicalOperation.Conditions.Add(new Condition("_state", Comparison.Equal, _prescriptionState));
            }
            else
                logicalOperation.Conditions.Add(new Condition("_state", Comparison.NotEqual, PrescriptionState.Canceled));

            #endregion

            List<PrescriptionView> pvs;

            // The filtered rows are fetched, and their related names are joined in before they are
            // returned to the worker.
            pvs = Directory<PrescriptionView>.Get(Proxy.Instance, logicalOperation);
            // The unit and the drug names are joined from their directories.
            GALBERIX.DorroDex.Entities.Directories.Framework.Directory.JoinWith(Proxy.Instance, pvs);

            return pvs;
            

        }

        /// <summary>
        /// Opens the selected row in a prescription work item for a chosen organization. The
        /// organization decides whether the row may be edited or only viewed, or may not be opened
        /// at all.
        /// </summary>
        void Journal_JournalDoubleClick(object sender, EventArgs e)
        {
            #region Проверки
            // Rows of the canceled journal are never opened.
            if (_prescriptionState == PrescriptionState.Canceled)
            {                
                return;
            }
            object selected = TypedView.Journal.GetSelected();
            if (selected == null)
            {
                //Нечего открыть на редактирование
                return;
            }
            #endregion

            // First choice: the organization currently picked in the search panel's lookup, found
            // by its key among the bound organization rows. This stays null when nothing is picked
            // or the key has no row.
            OrganizationView currentOrganization = null;
            //Ищем организацию
            if (TypedView.Journal.JournalSearch is PrescriptionHcuSearchPanel)
            {
                currentOrganization = (OrganizationView)((PrescriptionHcuSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.Properties.GetDataSourceRowByKeyValue(((PrescriptionHcuSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.EditValue);
            }
            else if (TypedView.Journal.JournalSearch is PrescriptionSearchPanel)
            {
                currentOrganization = (OrganizationView)((PrescriptionSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.Properties.GetDataSourceRowByKeyValue(((PrescriptionSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.EditValue);
            }
            

            if (currentOrganization == null)
            {
                //Организация не определена, определяем её по рецепту
                try
                {
                    // Fallback from the prescription itself: the writing institution for most
                    // journals, the pharmacy for released and for deferred rows that have one. For
                    // example, a deferred row with no PharmacyId uses WriteOutInstitutionId.
                    Prescription pr = (Prescription)((PrescriptionView)selected).GetExtendEntity();
                    List<OrganizationView> organizationViews = new List<OrganizationView>();
                    if ((_prescriptionState != PrescriptionState.Released && _prescriptionState != PrescriptionState.Deferred)
                        || (_prescriptionState == PrescriptionState.Deferred && !pr.PharmacyId.HasValue))
                        organizationViews = Directory<OrganizationView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, pr.WriteOutInstitutionId));
                    else
                        organizationViews = Directory<OrganizationView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, pr.PharmacyId));
                    //если нашли - устанавливаем
                    if (organizationViews.Count == 1)
                    {
                        // The organization is set only when the query returns exactly one row.
                        // Otherwise it stays null, and the row is not opened below.
                        currentOrganization = organizationViews[0];
                    }
                }
                catch (Exception exc)
                {
                    
                    // A lookup failure is shown and stops the opening.
                    OnException(exc);
                    return;
                }                
            }


            // This compares the exact type, so an object of a subclass of PrescriptionView opens
            // nothing.
            if (selected.GetType() == typeof(PrescriptionView))
            {
                // Rows flagged IsOld are never opened, whichever organization or right applies.
                if (((PrescriptionView)selected).IsOld)
                {
                    MessageBox.Show("Изменять рецепты, выписанные предыдущей версией программы, нельзя.", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Information); 
                    return;
                }
                // The row is not opened when neither the search panel nor the prescription gives
                // exactly one organization.
                if (currentOrganization == null)
                {
                    return;
                }
                // The branches are tried in order and the first match wins. A healthcare unit
                // opens its created and written prescriptions for editing.
                if (currentOrganization.OrganizationTypeId == OrganizationType.Hcu && 
                    (((PrescriptionView)selected).State == PrescriptionState.Created ||
                    ((PrescriptionView)selected).State == PrescriptionState.Written))
                {
                    WorkItem workItem = new PrescriptionWorkItem(currentOrganization);
                    ((PrescriptionWorkItem)workItem).EditPrescription((PrescriptionView)selected);
                    SmartApplication.Instance.TabWorkspace.ShowWorkItem(workItem);
                }
              

                //при работе в аптеке или ЛПУ
                else if ((currentOrganization.OrganizationTypeId == OrganizationType.Pharmacy ||
                    currentOrganization.OrganizationTypeId == OrganizationType.Hcu)
                    && (((PrescriptionView)selected).State != PrescriptionState.Released
                    || ((PrescriptionView)selected).State == PrescriptionState.Released
                    && (((PrescriptionView)selected).ReleaseInputDate.Value.Date.AddDays(Prescription.ReleasedEditDays)).CompareTo(DateTime.Today) > 0
                    || ((PrescriptionView)selected).State == PrescriptionState.Released
                    && User.Instance.Actions.Contains(ActionCode.WriteOutPrescription)))
                {
                    // Because && binds tighter than ||, this branch takes any pharmacy or
                    // healthcare unit when the row is not released, or when it is released and its
                    // release input date plus ReleasedEditDays is after today, or when it is
                    // released and the user may write out prescriptions. For example, a row
                    // released on day D opens here while today is before D plus ReleasedEditDays.
                    WorkItem workItem = new PrescriptionWorkItem(currentOrganization);
                    ((PrescriptionWorkItem)workItem).EditPrescription((PrescriptionView)selected);
                    SmartApplication.Instance.TabWorkspace.ShowWorkItem(workItem);
                }
                //в аптеке просроченный рецепт можно открыть
                else if (((PrescriptionView)selected).State == PrescriptionState.Expired
                    && currentOrganization.OrganizationTypeId == OrganizationType.Pharmacy)
                {   
                    WorkItem workItem = new PrescriptionWorkItem(currentOrganization);
                    ((PrescriptionWorkItem)workItem).EditPrescription((PrescriptionView)selected);
                    SmartApplication.Instance.TabWorkspace.ShowWorkItem(workItem);
                }
                //вне аптеки просроченный рецепт изменять нельзя
                else if (((PrescriptionView)selected).State == PrescriptionState.Expired
                    && currentOrganization.OrganizationTypeId != OrganizationType.Pharmacy)
                {
                    // Shown when an expired row reaches this branch with an organization that is
                    // not a pharmacy.
                    MessageBox.Show("Данный рецепт изменять нельзя, т.к. он просрочен", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Information); 
                }
                //при любой работе можно смотреть ранее отпущенные рецепты
                else if (((PrescriptionView)selected).State == PrescriptionState.Released 
                    && (((PrescriptionView)selected).ReleaseInputDate.Value.Date.AddDays(Prescription.ReleasedEditDays)).CompareTo(DateTime.Today) < 0)
                {
                    // A released row whose release input date plus ReleasedEditDays lies before
                    // today is opened as well. Any row that matches no branch gets the no-rights
                    // message.
                    WorkItem workItem = new PrescriptionWorkItem(currentOrganization);
                    ((PrescriptionWorkItem)workItem).EditPrescription((PrescriptionView)selected);
                    SmartApplication.Instance.TabWorkspace.ShowWorkItem(workItem);
                }
                else
                    MessageBox.Show("Нет прав для просмотра рецепта", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            
        }
        #endregion


        /// <summary>
        /// Receives changes to entities and mirrors them in the grid. It finds the row's position
        /// by Identifier, and for ADD and SAVE it asks GetEntityView whether the prescription still
        /// matches the last search.
        /// </summary>
        public override void RefreshEntity(Entity entity, EntityAction action)
        {
            //Обновление не происходит, если условия поиска не заданы или сущность - не рецепт
            if (_searchCondition == null || !(entity is Prescription))
                return;

            //Получим таблицу с записями журнала
            BindingSource table = TypedView.Journal.JournalBindingSource;

            //Получим индекс текущей сущности в таблице 
            int index = -1;
            // This is a linear scan that stops at the first match. The index stays -1 when the
            // prescription is not in the grid.
            for (int i = 0; i < table.Count; i++)
            {
                if (((Entity)table.List[i]).Identifier.Equals(entity.Identifier))
                {
                    index = i;
                    break;
                }
            }

            Entity res;
            switch (action)
            {
                // A new prescription is added only if it matches the last search condition.
                case EntityAction.ADD:
                    //Добавление записи
                    res = GetEntityView(entity);
                    if (res != null)
                    {
                        table.Add(res);
                    }
                    break;
                // Deleting a prescription that is not in the grid does nothing.
                case EntityAction.DELETE:
                    //Удаление записи
                    if (index != -1)
                    {
                        table.RemoveAt(index);
                    }
                    break;
                // After a save the row is removed if the prescription no longer matches the
                // search, added if it matches now, or replaced in place when it still matches.
                case EntityAction.SAVE:
                    //Обновление записи
                    res = GetEntityView(entity);
                    if (res == null && index != -1)
                    {
                        table.RemoveAt(index);
                    }
                    else if (res != null && index == -1)
                    {
                        table.Add(res);
                    }
                    else if (res != null && index != -1)
                    {
                        table.List[index] = res;
                    }

                    break;
            }


            // Passing true tells listeners that the item structure may have changed, not just
            // values, so the grid reads the whole list again.
            table.ResetBindings(true);
        }

        #endregion


        #region Свойства


        //Тип редактируемых в презентаторе объектов
        public override Type EntityType
        {
            // Prescription here matches the type check at the start of RefreshEntity, which
            // ignores every other entity.
            get { return typeof(Prescription); }
        }

        /// <summary>
        /// Состояние рецепта во временном представлении
        /// </summary>
        private PrescriptionState? _prescriptionState = null;

        /// <summary>
        /// Заголовок журнала
        /// </summary>
        protected override string GetCaption()
        {
            // For example, the released journal opened by a pharmacy user reads "Журнал отпущенных
            // рецептов по аптеке". Other organization types get no suffix.
            StringBuilder sb = new StringBuilder("Журнал ");

            if (_prescriptionState == PrescriptionState.Canceled)
            {
                sb.Append("удаленных рецептов");
            }
            else if (_prescriptionState == PrescriptionState.Created)
            {
                sb.Append("созданных рецептов");
            }
            else if (_prescriptionState == PrescriptionState.Deferred)
            {
                sb.Append("отсроченных рецептов");
            }
            else if (_prescriptionState == PrescriptionState.Released)
            {
                sb.Append("отпущенных рецептов");
            }
            else if (_prescriptionState == PrescriptionState.Written)
            {
                sb.Append("выписанных рецептов");
            }
            else
            {
                sb.Append("рецептов");
            }
            if (User.Instance.OrganizationTypeId == OrganizationType.Pharmacy)
            {
                sb.Append(" по аптеке");
            }
            else if (User.Instance.OrganizationTypeId == OrganizationType.Hcu)
            {
                sb.Append(" по ЛПУ");
            }
            // The same text is also put on the view's caption label, besides being returned.
            TypedView.JornalFromCaption.Text = sb.ToString();
            return sb.ToString();
        }

        #region Реализация журнала

        private Entity GetEntityView(Entity entity)
        {
            // A new And operation receives the last search's conditions, so adding the _id
            // condition below does not change the stored search condition's own list.
            LogicalOperation logicalOperation = new LogicalOperation(LogicalOperationType.And);
            if (_searchCondition != null)
            {
                logicalOperation.Conditions.AddRange(_searchCondition.Conditions);
            }
            Entity res = null;
            // The PrescriptionView directory cache is cleared before this lookup, so the row is
            // not taken from it.
            Directory<PrescriptionView>.ClearCache();
            logicalOperation.Conditions.Add(new Condition("_id", Comparison.Equal, ((Prescription)entity).Id));
            List<PrescriptionView> entityViews = Directory<PrescriptionView>.Get(Proxy.Instance, logicalOperation);

            // Anything other than exactly one match, including none, gives null, which
            // RefreshEntity treats as "not in this journal".
            if (entityViews.Count == 1)
            {
                res = entityViews[0];
            }
            return res;
        }

        #endregion


        #endregion
    }



}
