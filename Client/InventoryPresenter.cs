 /*
  * Drives the inventory-count screen: it loads an inventory document and its lookup lists on a
  * background worker, binds them to the view, and lets the user fill positions from current
  * warehouse remains, copy expected counts into real counts, save, print, and turn shortages and
  * surpluses into follow-up write-off and receipt work items. Loading and remains queries run on
  * BackgroundWorker instances, and their completion handlers update the view. All handlers share
  * _editableObject, whose Current document carries a Saved flag. Loading sets that flag for
  * existing documents, edits and transact callbacks clear it, and print and transact actions
  * require it. ApplyViewGUI runs again after loading, saving and each transact callback, so the
  * editors and buttons follow the document's state.
  */
 using System;
using System.Collections.Generic;
using GALBERIX.DorroDex.Entities.Inventory;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Warehouse;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities.ConstRefs;
using Client.Reports.Inventory;

namespace Client
{
    /// <summary>
    /// Описывает класс взаимодействия скрина инвентаризации и модели данных
    /// </summary>
    class InventoryPresenter : Presenter<IInventoryView>
    {
        /// <summary>
        /// Wraps the document being edited and stays null until LoadEntityBck_RunWorkerCompleted
        /// creates it. The view handlers dereference it without a check, so they assume loading has
        /// finished; only GetCaption tolerates null.
        /// </summary>
        protected EditableObject<InventoryDocument> _editableObject;

        /// <summary>
        /// One worker is reused for every remains request. BackgroundWorker.RunWorkerAsync throws
        /// InvalidOperationException if it is called again while a previous request is still
        /// running.
        /// </summary>
        private System.ComponentModel.BackgroundWorker _requestRemainsBackgroundWorker = new System.ComponentModel.BackgroundWorker();

        /// <summary>
        /// Получить заголовок окна
        /// </summary>
        /// <returns></returns>
        protected override string GetCaption()
        {
            // For a loaded document with DocNumber 12 the caption becomes "Инвентаризация №12 от "
            // followed by the short date in the current culture. Before loading finishes, only the
            // bare title is shown.
            if (_editableObject != null)
                return "Инвентаризация №" + _editableObject.Current.DocNumber + " от " + _editableObject.Current.DocDate.ToShortDateString();
            else
                return "Инвентаризация";
        }

        /// <summary>
        /// Действие при назначенном View
        /// </summary>
        protected override void OnViewSet()
        {
            base.OnViewSet();

            // The view's commands are routed to the handlers below. ValueChanged clears the Saved
            // flag, and the other handlers act on _editableObject.
            TypedView.Saving += new EventHandler(TypedView_Saving);
            TypedView.Print += new Action<bool>(TypedView_Print);
            TypedView.ValueChanged += new EventHandler(TypedView_ValueChanged);
            TypedView.RequestRemains += new EventHandler(TypedView_RequestRemains);
            TypedView.TransactDeficit += new EventHandler(TypedView_TransactDeficit);
            TypedView.TransactSurplus += new EventHandler(TypedView_TransactSurplus);
            TypedView.CopyCount += new EventHandler(TypedView_CopyCount);

            // Progress stays visible until LoadEntityBck_RunWorkerCompleted hides it, whether
            // loading succeeds or fails.
            TypedView.ShowProgress = true;
            RunAsyncLoad(Entity);

            // The remains worker is wired once here, so each later RequestRemains reuses the same
            // DoWork and RunWorkerCompleted handlers.
            _requestRemainsBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(_requestRemainsBackgroundWorker_DoWork);
            _requestRemainsBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(_requestRemainsBackgroundWorker_RunWorkerCompleted);
        }

        /// <summary>
        /// Sets every position's real count equal to its expected count. For example, a row
        /// expecting 7 gets RealCount 7, which makes its difference zero if Difference compares the
        /// two counts.
        /// </summary>
        void TypedView_CopyCount(object sender, EventArgs e)
        {
            foreach (InventoryPosition position in _editableObject.Current.InventoryPositions)
                position.RealCount = position.ExpectedCount;
            // Values were changed directly on the objects rather than through the grid, so the
            // binding source is reset to make the grid reread them.
            TypedView.InventoryPositionBindingSource.ResetBindings(false);
        }

        private void TypedView_RequestRemains(object sender, EventArgs e)
        {
            // Remains are per organization, so the request is silently ignored until an
            // organization is chosen.
            if (!_editableObject.Current.OrganizationId.HasValue)
                return;

            TypedView.ShowProgress = true;

            // The argument list has Entity at index 0 and the event sender at index 1. DoWork
            // reads only index 1 and expects it to be a LogicalOperation.
            List<object> arg = new List<object>();
            arg.Add(Entity);
            arg.Add(sender);

            _requestRemainsBackgroundWorker.RunWorkerAsync(arg);
        }

        /// <summary>
        /// Асинхронно считывает остатки
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _requestRemainsBackgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The sender passed through from RequestRemains is the query object itself, and the
            // conditions below are appended to it. Its existing conditions are kept, and repeated
            // requests with the same object keep adding conditions.
            LogicalOperation op = (LogicalOperation)((List<object>)e.Argument)[1];

            // Restricts the remains to the document's organization, which RequestRemains has
            // already checked is set.
            op.Conditions.Add(new Condition("_organizationId", Comparison.Equal, _editableObject.Current.OrganizationId));
            // Only invoice lines in the Active or Disposed state count as remains. The states are
            // passed as bytes to match the stored column.
            op.Conditions.Add(new Condition("_invoicePositionState", Comparison.In, new List<byte>(){(byte)InvoicePositionState.Active,(byte)InvoicePositionState.Disposed}));
            // Limits the drug item state to the single value 0, exactly as given.
            op.Conditions.Add(new Condition("_drugItemState", Comparison.In, new List<int>() { 0}));


            // The query runs on the worker thread. Any exception it throws reaches the completion
            // handler through e.Error.
            List<WarehouseDrugs> positions = Directory<WarehouseDrugs>.Get(Proxy.Instance,op);

            e.Result = positions;
        }

        /// <summary>
        /// Закончен асинхронный запрос на получение остатков для конкретного склада
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _requestRemainsBackgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            //если ошибка
            //сообщить и выйти
            if (e.Error != null)
            {
                // Progress is hidden before the error is reported, so the screen does not stay
                // busy after a failed request.
                TypedView.ShowProgress = false;
                OnException(e.Error);
                return;
            }
            List<WarehouseDrugs> positions = (List<WarehouseDrugs>)e.Result;

            // если раоит в аптеке
            // убрать упоминание медикоментов их других госучреждений
            if (User.Instance.OrganizationTypeId != OrganizationType.Pharmacy)
                TypedView.HideHcuColumn();

            // Remains rows are merged on the key of drug, expiration date, price and series.
            List<WarehouseDrugs> uniqueWarehouseDrugs = new List<WarehouseDrugs>();

            foreach (WarehouseDrugs wd in positions)
            {
                // A linear search over the merged list makes the merge quadratic in the number of
                // rows.
                WarehouseDrugs warehouseDrug = uniqueWarehouseDrugs.Find(pos => pos.DrugId == wd.DrugId
                                                          && pos.ExpirationDate == wd.ExpirationDate
                                                          && pos.Price == wd.Price
                                                          && pos.Series == wd.Series);
                
                // Если такого препарата нету
                // Добавить его в список
                if (warehouseDrug == null)
                {
                    // A new row copies the first matching row's fields, including its
                    // InvoicePositionId, division and HCU. Later rows with the same key only add
                    // to its count.
                    warehouseDrug = new WarehouseDrugs(wd.DataProxy);
                    warehouseDrug.DrugId = wd.DrugId;
                    warehouseDrug.ExpirationDate = wd.ExpirationDate;
                    warehouseDrug.Price = wd.Price;
                    warehouseDrug.Series = wd.Series;
                    warehouseDrug.InvoicePositionId = wd.InvoicePositionId;
                    warehouseDrug.DecimalCount = wd.DecimalCount;
                    warehouseDrug.ProducerId = wd.ProducerId;
                    warehouseDrug.HcuId = wd.HcuId;
                    warehouseDrug.HcuName = wd.HcuName;
                    warehouseDrug.WarehouseDivisionName = wd.WarehouseDivisionName;
                    warehouseDrug.WarehouseDivisionID = wd.WarehouseDivisionID;


                    uniqueWarehouseDrugs.Add(warehouseDrug);
                }
                else
                {
                    // For example, two rows for the same drug, date, price and series with counts
                    // 3 and 2 merge into one entry with DecimalCount 5. That entry keeps the first
                    // row's InvoicePositionId.
                    warehouseDrug.DecimalCount += wd.DecimalCount;
                }
            }

            // переносим препараты из остатков на бэковый объект
            List<InventoryPosition> inventoryPositions = new List<InventoryPosition>();

            // Each merged remains row becomes one inventory position, and its summed count becomes
            // ExpectedCount.
            foreach (WarehouseDrugs wd in uniqueWarehouseDrugs)
            {
                InventoryPosition position = new InventoryPosition();

                position.ExpectedCount = wd.DecimalCount;
                position.InvoicePositionId = wd.InvoicePositionId;
                position.DrugId = wd.DrugId;
                position.ProducerId = wd.ProducerId;
                position.ExpirationDate = wd.ExpirationDate;
                position.DataProxy = wd.DataProxy;
                // When the remains row has no division, WarehouseDivisionId keeps whatever the new
                // InventoryPosition starts with. A value of 0 later makes TransactDeficit take the
                // division from the invoice line instead.
                if (wd.WarehouseDivisionID.HasValue)
                    position.WarehouseDivisionId = wd.WarehouseDivisionID.Value;
                position.HcuId = wd.HcuId;

                inventoryPositions.Add(position);
            }
            // The whole position list is replaced, so rows and real counts entered before the
            // request are discarded.
            _editableObject.Current.InventoryPositions = inventoryPositions;

            // обновить UI
            TypedView.BindingData.ResetBindings(true);
            TypedView.ShowProgress = false;
        }

        /// <summary>
        /// обработчик фонового метода
        /// загружает сущность
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void LoadEntityBck_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The result list is positional, and the completion handler reads it by index: 0 is
            // the document, 1 organizations, 2 warehouse divisions, 3 producers, 4 invoice lines
            // and 5 HCUs. Adding or reordering entries here must be matched there.
            List<object> retValue = new List<object>();

            #region Загружает инвентаризацию

            InventoryDocument doc = null;
            
            // The argument is either the document itself or a list view row that is expanded into
            // the full document. Any other argument leaves doc null, so the next dereference
            // throws and the error reaches the completion handler as e.Error.
            if (e.Argument is InventoryDocument)
                doc = (InventoryDocument)e.Argument;
            else if (e.Argument is InventoryView)
            {
                doc = (InventoryDocument)((InventoryView)e.Argument).GetExtendEntity();
            }
            retValue.Add(doc);

            object loadedPositions = doc.InventoryPositions;
            #endregion

            #region Загружает организации
            // Only warehouse and pharmacy organizations are offered as the document's
            // organization.
            List<Guid> organizationTypes = new List<Guid>();
            organizationTypes.Add(OrganizationType.Warehouse);
            organizationTypes.Add(OrganizationType.Pharmacy);
            List<OrganizationView> organizations = Directory<OrganizationView>.Get(Proxy.Instance,
                new Condition("_organizationTypeId", Comparison.In, organizationTypes));

            retValue.Add(organizations);

            #endregion
            #region Загружает складские подразделения
            // A null condition loads every warehouse division, and the invoice lines below are
            // loaded the same way.
            List<WarehouseDivision> whd = Directory<WarehouseDivision>.Get(Proxy.Instance, null);
            retValue.Add(whd);
            #endregion
            #region Загружает производителей
            List<Organization> producers = Directory<Organization>.Get(Proxy.Instance,
                new Condition("_organizationType", Comparison.Equal, OrganizationType.Producer));
            retValue.Add(producers);
            #endregion

            #region Загружает строки накладной

            List<InvoiceCWDrugItem> positions = Directory<InvoiceCWDrugItem>.Get(Proxy.Instance,
                null);
            retValue.Add(positions);
            #endregion
            #region Загружает госучреждения
            List<Organization> hcu = Directory<Organization>.Get(Proxy.Instance,
                new Condition("_organizationType", Comparison.Equal, OrganizationType.Hcu));
            retValue.Add(hcu);
            #endregion
            e.Result = retValue;
        }

        /// <summary>
        /// Обработчик окончания загрузки сущности
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void LoadEntityBck_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Progress is hidden before the error check, so it is cleared on both success and
            // failure.
            TypedView.ShowProgress = false;

            // если ошибка
            // сообщить и выйти
            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }

            InventoryDocument doc = (InventoryDocument)((List<object>)e.Result)[0];

            // Runs before _editableObject exists, using the loaded document directly to set the
            // editors and buttons for a new or existing document.
            ApplyViewGUI(doc);

            // если работа в аптеке
            // убрать упоминание медикоментов из других госучреждений
            Guid organizationType;
            if (doc.OrganizationId.HasValue)
            {
                // Looks up the document's organization synchronously on the UI thread. Indexing
                // [0] relies on the id matching an organization, and an empty result would throw
                // here.
                organizationType = Directory<Organization>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, doc.OrganizationId))[0].OrganizationType;
                if (organizationType != OrganizationType.Pharmacy)
                    TypedView.HideHcuColumn();
            }

            _editableObject = new EditableObject<InventoryDocument>(doc);
            // Entity is pointed at the edited copy, so later code that reads Entity works on the
            // same object the controls are bound to.
            Entity = _editableObject.Current;

            #region Заполняем справочники
            TypedView.OrganizationBindingSource.DataSource = ((List<object>)e.Result)[1];
            TypedView.WarehouseDivisionsBindingSource.DataSource = ((List<object>)e.Result)[2];
            TypedView.ProducersBindingSource.DataSource = ((List<object>)e.Result)[3];
            // Funding sources come from a constant directory rather than from the background load,
            // so index 5 is read next and index 4 is used further down.
            TypedView.BudgetBindingSource.DataSource = ConstDirectory.Inst.FinSource;
            TypedView.HcuBindingSource.DataSource = ((List<object>)e.Result)[5];

            // A new document gets division 1 and budget 1 as given. These defaults are assigned
            // before the data source is bound, so the controls show them on first display.
            if (!_editableObject.Current.Id.HasValue)
            {
                _editableObject.Current.WarehouseDivisionId = 1;
                _editableObject.Current.Budget = 1;
            }
            #endregion

            #region Подключаем события на изменение полей
            TypedView.ValueChanged += new EventHandler(TypedView_ValueChanged);
            #endregion

            #region Привязываем данные к контролам

            TypedView.BindingData.DataSource = _editableObject.Current;
            TypedView.GetControls();

            #endregion
            #region Если документ новый, то организация его установкой

            if (!doc.Id.HasValue)
            {


                // The user's own organization is preselected only if it is among the loaded
                // warehouses and pharmacies. Otherwise OrganizationId stays unset and remains
                // cannot be requested.
                List<OrganizationView> items = (List<OrganizationView>)TypedView.OrganizationBindingSource.DataSource;
                OrganizationView org = items.Find(delegate(OrganizationView x) { return x.Id == User.Instance.OrganizationId; });

                // Changing the organization is switched on only for users with the
                // all-organizations permission. Otherwise the view's existing setting is left
                // unchanged.
                if (User.Instance.Actions.Contains(ActionCode.ManageAllOrganizations))
                    TypedView.CanChangeOrganization = true;

                if (org != null)
                    _editableObject.Current.OrganizationId = org.Id;


            }

            #endregion

            #region Заполняем строки накладной
            // Invoice lines are reduced to one per drug, expiration date, price and series. The
            // first line with each key is kept and later ones are dropped without adding their
            // quantities, unlike the remains merge.
            List<InvoiceCWDrugItem> invoicePositions = (List<InvoiceCWDrugItem>)((List<object>)e.Result)[4];
            List<InvoiceCWDrugItem> FProcessedInvoicePositions = new List<InvoiceCWDrugItem>();
            foreach (InvoiceCWDrugItem position in invoicePositions)
            {
                InvoiceCWDrugItem pos = FProcessedInvoicePositions.Find(delegate(InvoiceCWDrugItem x)
                      {
                          return x.DrugId == position.DrugId
                            && x.ExpirationDate == position.ExpirationDate
                            && x.DrugPrice == position.DrugPrice
                            && x.Series == position.Series;
                      });
                if (pos == null)
                    FProcessedInvoicePositions.Add(position);
            }
            TypedView.InvoicePositionsBindingSource.DataSource = FProcessedInvoicePositions;
            #endregion

            //Select Server state object
            if (_editableObject.Current.Id.HasValue)
            {
                _editableObject.Current.Saved = true;
            }
            else
                _editableObject.Current.Saved = false;
        }

        /// <summary>
        /// Обработчик события на изменение какого либо параметра в документе
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void TypedView_ValueChanged(object sender, EventArgs e)
        {
            // Any edit in the view marks the document as needing a save, which blocks print and
            // both transact buttons until it is saved again.
            _editableObject.Current.Saved = false;
        }

        /// <summary>
        /// Создается событие при удачном сохранении данных
        /// </summary>
        public event EventHandler SaveComplete;

        /// <summary>
        /// Событие при нажатии на кнопку сохранить
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void TypedView_Saving(object sender, EventArgs e)
        {
            // Saving an unchanged document does nothing. Otherwise the view stays disabled until
            // TryToSaveEntity re-enables it after the save succeeds or fails.
            if (_editableObject.Current.Saved)
                return;

            ((System.Windows.Forms.Control)TypedView).Enabled = false;

            TryToSaveEntity();
        }

        private void TypedView_Print(bool printCount)
        {
            // Printing requires the Saved flag, so the reports are built from the stored document.
            if (!_editableObject.Current.Saved)
            {
                System.Windows.Forms.MessageBox.Show("Необходимо сохранить документ", "Невозможно напечатать",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);

                return;
            }

            // Opens two report tabs. The goods report receives the printCount flag from the view,
            // and the act report is always opened without it.
            InventoryReportsWorkItem<GoodsInventoryReport> wic = new InventoryReportsWorkItem<GoodsInventoryReport>(_editableObject.Current , printCount);
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wic);


            InventoryReportsWorkItem<InventoryActReport> wia = new InventoryReportsWorkItem<InventoryActReport>(_editableObject.Current);
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(wia);
        }

        protected override void TryToSaveEntity()
        {
            try
            {
                // Whether the document is new is captured before Save, so the workspace update
                // reports ADD or SAVE for the state before saving, even if Save assigns an Id.
                bool isNew = _editableObject.Current.Id.HasValue ? false : true;

                _editableObject.Current.Save();
                _editableObject.EndEdit();

                //обновить все рабочие области отображаюшие эту сущность
                if (isNew)
                    SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.ADD);
                else
                    SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.SAVE);

                // SaveComplete is raised with null event arguments, so subscribers must not read
                // them.
                if(SaveComplete!=null)
                    SaveComplete(this, null);

                // After a first save the document has an Id, so this call locks the organization
                // editors and enables the transact buttons.
                ApplyViewGUI(_editableObject.Current);
                
            }
            catch (Exception e)
            {
                // The exception is reported and swallowed, so execution always continues to the
                // line that re-enables the view.
                OnException(e);
            }
            ((System.Windows.Forms.Control)TypedView).Enabled = true;
        }

        protected void ApplyViewGUI(InventoryDocument invDoc)
        {
            // Controls are addressed by position in the list from GetControls. Index 3 must be a
            // LookUpEdit, 4 a CheckedComboBoxEdit, and 6, 7 and 8 SimpleButtons, or the casts
            // throw. Changing the order in the view breaks this method.
            List<System.Windows.Forms.Control> con = TypedView.GetControls();
            //Если опеределен id то редактирование
            if (!invDoc.Id.HasValue)
            {
                ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.LookUpEdit)con[3]).Properties).ReadOnly = false;
                ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.CheckedComboBoxEdit)con[4]).Properties).ReadOnly = false;

                ((System.Windows.Forms.Control)((DevExpress.XtraEditors.SimpleButton)con[6])).Enabled = true;    //Button clear
                ((System.Windows.Forms.Control)((DevExpress.XtraEditors.SimpleButton)con[7])).Enabled = false;    //Button Deficit
                ((System.Windows.Forms.Control)((DevExpress.XtraEditors.SimpleButton)con[8])).Enabled = false;    //Button Surplus
            }
            else
            {
                ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.LookUpEdit)con[3]).Properties).ReadOnly = true;
                ((DevExpress.XtraEditors.Repository.RepositoryItem)((DevExpress.XtraEditors.CheckedComboBoxEdit)con[4]).Properties).ReadOnly = true;

                ((System.Windows.Forms.Control)((DevExpress.XtraEditors.SimpleButton)con[6])).Enabled = false;//Button clear

                // For a stored document, each transact button stays enabled only until its
                // transaction is recorded. The callbacks below flip these flags and call this
                // method again.
                if (!invDoc.DeficitTransacted)
                    ((System.Windows.Forms.Control)((DevExpress.XtraEditors.SimpleButton)con[7])).Enabled = true; //Button Deficit
                else
                    ((System.Windows.Forms.Control)((DevExpress.XtraEditors.SimpleButton)con[7])).Enabled = false; //Button Deficit

                if (!invDoc.SurplusTransacted)
                    ((System.Windows.Forms.Control)((DevExpress.XtraEditors.SimpleButton)con[8])).Enabled = true; //Button Surplus
                else
                    ((System.Windows.Forms.Control)((DevExpress.XtraEditors.SimpleButton)con[8])).Enabled = false; //Button Surplus
            }
        }

        /// <summary>
        /// обработчик кнопки списания дефицита
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TypedView_TransactDeficit(object sender, EventArgs e)
        {
            // A write-off is built only from a saved document, so the counts it uses match what is
            // stored.
            if (!_editableObject.Current.Saved)
            {
                System.Windows.Forms.MessageBox.Show("Необходимо сначала сохранить документ.", "Ошибка!",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            //получить историю списаний в найденные позиции
            //Сравниваем фактические остатки с реальными и формируем список позиций
            //на списание
            List<Int32> positionIDs = new List<int>();
            // Positions with a negative Difference are shortages. Their invoice line ids are
            // collected to fetch full line details in one query.
            foreach (InventoryPosition position in _editableObject.Current.InventoryPositions)
            {
                if (position.Difference < 0)
                    positionIDs.Add(position.InvoicePositionId);
            }

            if (positionIDs.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("Нет позиций для списания.", "Ошибка!",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            // Loads the invoice lines for the collected ids, using the In comparison over the
            // whole id list.
            List<InvoiceCWDrugItem> positions = Directory<InvoiceCWDrugItem>.Get(Proxy.Instance,
                       new Condition("_invoicePositionId",Comparison.In,positionIDs));

            List<WarehouseDrugs> wareHouseDrugs = new List<WarehouseDrugs>();

            foreach (InvoiceCWDrugItem position in positions)
            {
                // Each invoice line is matched against every shortage position with the same line
                // id, so two such positions produce two write-off entries.
                foreach (InventoryPosition drugItem in _editableObject.Current.InventoryPositions)
                {
                    if (drugItem.InvoicePositionId == position.InvoicePositionId && drugItem.Difference < 0)
                    {
                        WarehouseDrugs wd = new WarehouseDrugs(Proxy.Instance);
                        // The shortage is written off as a positive quantity. For example, a
                        // Difference of -3 gives CountToReplace 3.
                        wd.CountToReplace = -drugItem.Difference;
                        // A division of 0 on the inventory position means none was recorded, so
                        // the invoice line's division is used.
                        wd.WarehouseDivisionID = drugItem.WarehouseDivisionId == 0 ? position.WarehouseDivisionId : drugItem.WarehouseDivisionId;
                        wd.HcuId = drugItem.HcuId;
                        wd.Price = position.DrugPrice;
                        wd.Series = position.Series;
                        wd.Producer = position.ProducerName;
                        if (position.CertificateId != null)
                        {
                            wd.CertificateId = position.CertificateId.Value;
                            wd.CertificateNumber = position.CertificateNumber;
                        }
                        if (position.AnalysisDate != null)
                            wd.AnalysisDate = position.AnalysisDate.Value;
                        wd.AnalysisNumber = position.AnalysisNumber;
                        wd.Budget = _editableObject.Current.Budget;
                        if (position.CertificateId != null)
                            wd.CertificateId = position.CertificateId.Value;
                        wd.DocumentId = position.DocumentId;
                        wd.DocumentNumber = position.DocumentNumber;
                        wd.DrugId = position.DrugId;
                        // Reads the code through the line's Drug reference, which must be loaded
                        // for every fetched line.
                        wd.DrugCode = position.Drug.Code;
                        wd.DrugDosage = position.Dosage;
                        wd.ExpirationDate = position.ExpirationDate;
                        wd.InvoiceCreatedDate = position.DocumentDate;
                        wd.InvoicePositionState = position.InvoicePositionState;
                        wd.InvoicePositionId = position.InvoicePositionId.Value;
                        wd.Vat = position.Vat;
                        wd.Budget = _editableObject.Current.Budget;
                        wd.OrganizationId = _editableObject.Current.OrganizationId;
                        wareHouseDrugs.Add(wd);
                    }
                }
            }

            // The write-off work item receives the built rows and the inventory document's Id,
            // which the Saved check above implies is set. Its presenter's save and delete events
            // update DeficitTransacted here.
            WorkItem wi = new WriteOffInvoiceWorkItem(wareHouseDrugs, _editableObject.Current.Id.Value);
            ((WriteOffInvoicePresenter)wi.Presenter).SaveComplete += new EventHandler(InventoryPresenter_DeficitSaveComplete);
            ((WriteOffInvoicePresenter)wi.Presenter).DeleteComplete += new EventHandler(InventoryPresenter_DeficitDeleteComplete);
            SmartApplication.Instance.WindowWorkspace.ShowWorkItem(wi);

            // TryToSaveEntity runs after ShowWorkItem returns and saves the document again even
            // though it is already marked saved.
            TryToSaveEntity();
        }

        void InventoryPresenter_DeficitSaveComplete(object sender, EventArgs e)
        {
            // Recording the transaction changes the document, so Saved is cleared and the flag
            // must be stored with the next save. The call to ApplyViewGUI then disables the
            // deficit button.
            _editableObject.Current.Saved = false;
            _editableObject.Current.DeficitTransacted = true;
            ApplyViewGUI(_editableObject.Current);
        }

        void InventoryPresenter_DeficitDeleteComplete(object sender, EventArgs e)
        {
            // Deleting the write-off reverses the flag, so the deficit button is enabled again and
            // the document needs saving.
            _editableObject.Current.Saved = false;
            _editableObject.Current.DeficitTransacted = false;
            ApplyViewGUI(_editableObject.Current);
        }

        /// <summary>
        /// обработчик кнопки списания избытка
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void TypedView_TransactSurplus(object sender, EventArgs e)
        {
            if (!_editableObject.Current.Saved)
            {
                System.Windows.Forms.MessageBox.Show("Необходимо сначала сохранить документ.", "Ошибка!",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            //Сравниваем фактические остатки с реальными и формируем список позиций
            //для создания новой приходной накладной
            List<InventoryPosition> positions = new List<InventoryPosition>();
            // Positions with a positive Difference are surpluses, and they are passed whole to the
            // receipt work item.
            foreach (InventoryPosition position in _editableObject.Current.InventoryPositions)
            {
                if (position.Difference > 0)
                    positions.Add(position);
            }

            if (positions.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("Нет позиций для списания.", "Ошибка!",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            // The receipt work item receives both the surplus positions and the document. Its
            // completion events update SurplusTransacted here.
            InvoiceSurplusWorkItem wi = new InvoiceSurplusWorkItem(positions, _editableObject.Current);
            wi.SaveCompleted += new EventHandler(SurplusSaveCompleted);
            wi.DeleteCompleted += new EventHandler(SurplusDeleteCompleted);

            SmartApplication.Instance.WindowWorkspace.ShowWorkItem(wi);

            // As with the deficit, TryToSaveEntity runs after the work item is shown.
            TryToSaveEntity();
        }

        void SurplusSaveCompleted(object sender, EventArgs e)
        {
            // The surplus transaction changes the document, so Saved is cleared and ApplyViewGUI
            // disables the surplus button.
            _editableObject.Current.Saved = false;
            _editableObject.Current.SurplusTransacted = true;
            ApplyViewGUI(_editableObject.Current);
        }

        void SurplusDeleteCompleted(object sender, EventArgs e)
        {
            // Deleting the receipt reverses the flag, so the surplus button is enabled again and
            // the document needs saving.
            _editableObject.Current.Saved = false;
            _editableObject.Current.SurplusTransacted = false;
            ApplyViewGUI(_editableObject.Current);
        }
    }
}
