/*
 * Runs the write-off invoice form. Once a view is attached, it subscribes to the view's save,
 * print and delete events and starts a background load. The load returns the invoice, its stored
 * positions and four lookup lists in a fixed order that the completion handler reads back by
 * index. For a new invoice, the completion handler adds positions from InputDrugs, applies
 * InventoryId and may lock the reason. These three inputs are read only when loading completes. A
 * Saved flag set by saving and cleared by any value change decides whether printing is allowed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Documents.WriteOff;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.ValidationErrors;
using GALBERIX.DorroDex.Entities.ConstRefs;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.Warehouse;


namespace Client
{
    class WriteOffInvoicePresenter : Presenter<IWriteOffInvoiceView>
    {
        /// <summary>
        /// Stays null until a load completes without error; GetCaption falls back to the plain
        /// title while it is null.
        /// </summary>
        protected EditableObject<WriteOffInvoice> _editableObject;

        /// <summary>
        /// Сработает после того, как данные на форме, будут успешно записаны в базу
        /// </summary>
        public event EventHandler SaveComplete;

        /// <summary>
        /// Данные, которые были получены из инвентаризации
        /// </summary>
        private List<WarehouseDrugs> _inputDrugs = new List<WarehouseDrugs>();
        /// <summary>
        /// Данные, которые были получены из инвентаризации
        /// </summary>
        public List<WarehouseDrugs> InputDrugs
        {
            get { return _inputDrugs; }
            // Replaces the whole list; when a new invoice loads, only entries with a positive
            // CountToReplace become positions.
            set { _inputDrugs = value; }
        }

        /// <summary>
        /// Defaults to true; when false, a new invoice offers only its current reason and the count
        /// column is locked.
        /// </summary>
        private bool _canEditReason = true;

        public bool CanEditReason
        {
            set { _canEditReason = value; }
        }

        /// <summary>
        /// Copied onto a new invoice when loading completes; an invoice that already has an Id does
        /// not receive it.
        /// </summary>
        private int? _inventoryId = null;

        public int? InventoryId
        {
            set { _inventoryId = value; }
        }

        /// <summary>
        /// Заголовок формы
        /// </summary>
        /// <returns>Заголовок формы</returns>
        protected override string GetCaption()
        {
            // The title shows the number and short date only after the editable object exists.
            if (_editableObject != null) 
                return "Списание ЛС №" + _editableObject.Current.DocNumber + " от " +
                    _editableObject.Current.DocDate.ToShortDateString();
            else
                return "Списание ЛС";
        }

        /// <summary>
        /// Метод вызывается после установки View
        /// </summary>
        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.Saving += new EventHandler(TypedView_Saving);
            TypedView.Print += new EventHandler(TypedView_Printing);
            TypedView.DeleteDocument += new EventHandler(TypedView_DeleteDocument);
            // The progress indicator stays on until LoadEntityBck_RunWorkerCompleted turns it off.
            TypedView.ShowProgress = true;
            // LoadEntityBck_DoWork accepts only a WriteOffInvoice or a WriteOffInvoiceView as its
            // argument and throws a ProgramLogicException otherwise.
            RunAsyncLoad(Entity);
        }

        /// <summary>
        /// Raised only after a successful delete, once the view is closed.
        /// </summary>
        public event EventHandler DeleteComplete;

        /// <summary>
        /// Удаление документа
        /// </summary>
        /// <param name="sender">Отправитель</param>
        /// <param name="e">Параметры события</param>
        void TypedView_DeleteDocument(object sender, EventArgs e)
        {
            DialogResult question = MessageBox.Show("Вы действительно хотите удалить документ?", "Удаление",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // Any answer but Yes leaves the document untouched.
            if (question != DialogResult.Yes)
                return;
            try
            {
                // The order is: delete, notify other work items with DELETE, close the view, then
                // raise DeleteComplete. If an exception occurs, the later steps are skipped and
                // the view stays open.
                _editableObject.Current.Delete();
                SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.DELETE);
                TypedView.Close();

                if (DeleteComplete != null)
                    DeleteComplete(this, null);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }

        /// <summary>
        /// Печать накладной
        /// </summary>
        /// <param name="sender">Отправитель</param>
        /// <param name="e">Параметры события</param>
        void TypedView_Printing(object sender, EventArgs e)
        {
            // Saved is cleared by every ValueChanged, so a document edited after saving must be
            // saved again before it can be printed.
            if (_editableObject.Current.Saved)
            {
                ICondition condition = new Condition("_id", Comparison.Equal, _editableObject.Current.Id);
                // Fetches the list row for this invoice by Id and uses the first match for the
                // report.
                List<WriteOffInvoiceView> woView = Directory<WriteOffInvoiceView>.Get(Proxy.Instance, condition);
                WorkItem item = new WriteOffReportWorkitem(woView[0], _editableObject.Current.WriteOffReasonId);
                SmartApplication.Instance.TabWorkspace.ShowWorkItem(item);
            }
            else
                MessageBox.Show("Перед печатью неоходимо сохранить документ", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// The result list order is [0] invoice, [1] warehouse divisions, [2] drugs, [3] producers,
        /// [4] HCU organizations. The completion handler depends on this order.
        /// </summary>
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            List<object> listobj = new List<object>();
            WriteOffInvoice invoice;
            if (e.Argument is WriteOffInvoice)
                invoice = (WriteOffInvoice)e.Argument;
            else if (e.Argument is WriteOffInvoiceView)
                invoice = (WriteOffInvoice)((WriteOffInvoiceView)e.Argument).GetExtendEntity();
            else
                throw new ProgramLogicException("Передан неверный тип объекта");

            listobj.Add(invoice);

            // Only a stored invoice gets positions from the database. Each DocumentDrugs entry is
            // converted and stamped with the invoice's OrganizationID.
            if (invoice.Id != null)
            {
                List<DocumentDrugs> listDrugs = Directory<DocumentDrugs>.Get(Proxy.Instance,
                    new Condition("_documentId", Comparison.Equal, invoice.Id));
                // Any positions already on the invoice are discarded before the stored ones are
                // added.
                invoice.WriteOffPositions = new List<WarehouseDrugs>();

                foreach (DocumentDrugs d in listDrugs)
                {
                    WarehouseDrugs w = d.ConvertToWarehouseDrugs();
                    w.OrganizationId = invoice.OrganizationID;
                    invoice.WriteOffPositions.Add(w);
                }
            }

            // A null condition loads every division; the drug list below is loaded the same way.
            List<WarehouseDivision> t1 = Directory<WarehouseDivision>.Get(Proxy.Instance, null);
            listobj.Add(t1);
            List<DrugView> t2 = Directory<DrugView>.Get(Proxy.Instance, null);
            listobj.Add(t2);
            // Producers are filtered on _organizationTypeId, while the HCU list below filters on
            // _organizationType.
            List<OrganizationView> t3 = Directory<OrganizationView>.Get(Proxy.Instance, new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Producer));
            listobj.Add(t3);
            List<Organization> t4 = Directory<Organization>.Get(Proxy.Instance, new Condition("_organizationType",
                Comparison.Equal, OrganizationType.Hcu));
            listobj.Add(t4);

            e.Result = listobj;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Progress is hidden first, so it also goes away when the load failed.
            TypedView.ShowProgress = false;
            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }

            // Indexes 0 to 4 follow the order in which LoadEntityBck_DoWork filled the list.
            WriteOffInvoice current = (WriteOffInvoice)((List<object>)e.Result)[0];
            _editableObject = new EditableObject<WriteOffInvoice>(current);
            // From here on Entity refers to the editable object's current invoice, not to the
            // object that was loaded.
            Entity = _editableObject.Current;

            //Привязка списка подразделений
            TypedView.WarehouseDivisionsBindingSource.DataSource = ((List<object>)e.Result)[1];

            //Привязка списка ЛС
            TypedView.DrugsBindingSource.DataSource = ((List<object>)e.Result)[2];

            TypedView.ProducersBindingSource.DataSource = ((List<object>)e.Result)[3];

            //Привязка причины списания
            TypedView.WriteOffReasonsBindingSource.DataSource = ConstDirectory.Inst.WriteOffType;
            // Reasons and budgets come from ConstDirectory rather than from the background load.
            TypedView.BudgetBindingSource.DataSource = ConstDirectory.Inst.FinSource;
            TypedView.HcuBindingSource.DataSource = ((List<object>)e.Result)[4];


            // ValueChanged is subscribed only after loading, so only later edits clear Saved.
            TypedView.ValueChanged += new EventHandler(TypedView_ValueChanged);

            TypedView.BindingData.DataSource = _editableObject.Current;

            // A stored invoice is marked saved, the view is switched with WriteOff(true), and the
            // new-document setup below is skipped.
            if (_editableObject.Current.Id != null)
            {
                _editableObject.Current.Saved = true;
                TypedView.WriteOff(true);
                return;
            }
            

            // A new invoice starts unsaved, so it cannot be printed until it is saved.
            _editableObject.Current.Saved = false;
            _editableObject.Current.InventoryId = _inventoryId;
            SetWarehouseDrugs(_inputDrugs);
            // The reason list is narrowed to the single entry whose Id equals the invoice's
            // WriteOffReasonId. If no entry matches, the list is left empty.
            if (!_canEditReason)
            {
                List<ByteRef> reasons = new List<ByteRef>();
                foreach (ByteRef r in ConstDirectory.Inst.WriteOffType)
                    if (r.Id == _editableObject.Current.WriteOffReasonId)
                    {
                        reasons.Add(r);
                        break;
                    }
                TypedView.CanEditCountColumn = false;
                TypedView.WriteOffReasonsBindingSource.DataSource = reasons;
            }
            
        }

        /// <summary>
        /// Any edit on the form clears Saved, which blocks printing until the next save.
        /// </summary>
        void TypedView_ValueChanged(object sender, EventArgs e)
        {
            _editableObject.Current.Saved = false;
        }

        /// <summary>
        /// Сохранение записи
        /// </summary>
        /// <param name="sender">Отправитель</param>
        /// <param name="e">Параметры события</param>
        void TypedView_Saving(object sender, EventArgs e)
        {
            ((Control)TypedView).Enabled = false;
            // TryToSaveEntity re-enables the view on every path, including a declined date
            // question and a failed save.
            TryToSaveEntity();
        }

        protected override void TryToSaveEntity()
        {
            // A date earlier than today needs confirmation. No re-enables the view and stops; Yes
            // continues to the save.
            if (!_editableObject.Current.CheckDocumentDate())
            {
                DialogResult drQuest = MessageBox.Show("Указанная дата создания документа меньше текущей даты. Продолжить?",
                    "Внимание!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (drQuest == DialogResult.No)
                {
                    ((Control)TypedView).Enabled = true;
                    return;
                }
            }
            try
            {
                // Captured before Save so the notification below reports ADD for a first save and
                // SAVE afterwards.
                bool isNewInvoice = !_editableObject.Current.Id.HasValue;
                _editableObject.Current.Save();
                // EndEdit runs only after Save succeeds.
                _editableObject.EndEdit();
                _editableObject.Current.Saved = true;
                TypedView.BindingData.ResetBindings(true);

                // The view is switched with WriteOff(true), as it is when a stored invoice is
                // loaded.
                TypedView.WriteOff(true);

                // Other open work items are told about the change before SaveComplete is raised.
                SmartApplication.Instance.UpdateWorkItems(_editableObject.Current,
                    isNewInvoice ? EntityAction.ADD : EntityAction.SAVE);

                if (SaveComplete != null)
                    SaveComplete(this, null);
            }
            catch (Exception ex)
            {
                // On failure the remaining steps, including SaveComplete, are skipped; the view is
                // still re-enabled below.
                OnException(ex);
            }
            ((Control)TypedView).Enabled = true;
        }

        /// <summary>
        /// Adds a position for each input row with a positive CountToReplace, then takes the
        /// header's organization, division and budget from the first position. For example, a row
        /// with CountToReplace 2.5 yields a cloned position whose DecimalCount is 2.5.
        /// </summary>
        private void SetWarehouseDrugs(List<WarehouseDrugs> drugs)
        {
            WarehouseDrugs newWarehouseDrugs;
            foreach (WarehouseDrugs w in drugs)
            {
                // The lifted comparison > 0 is already false for null, so null counts are skipped
                // by its first part.
                if (w.CountToReplace > 0 && w.CountToReplace != null)
                {
                    // A clone is added so that changes to the position are made on the copy rather
                    // than on the InputDrugs row.
                    newWarehouseDrugs = (WarehouseDrugs)w.Clone();
                    newWarehouseDrugs.DecimalCount = (decimal)w.CountToReplace;
                    newWarehouseDrugs.HcuId = w.HcuId;
                    newWarehouseDrugs.WarehouseDivisionID = w.WarehouseDivisionID;
                    _editableObject.Current.WriteOffPositions.Add(newWarehouseDrugs);
                }
            }

            //Если выбранные остатки заполнены, то подставляем подразделение
            if (_editableObject != null && _editableObject.Current != null && _editableObject.Current.WriteOffPositions.Count > 0)
            {
                //Список формируется из остатков одного подразделения, поэтому можно взять тольок первый элемент
                if (_editableObject.Current.WriteOffPositions[0].OrganizationId != ConstDirectory.Inst.WarehouseId)
                {
                    // If the first position belongs to an organization other than the warehouse,
                    // that organization becomes the invoice's organization and the division is
                    // left unchanged.
                    _editableObject.Current.OrganizationID = _editableObject.Current.WriteOffPositions[0].OrganizationId;
                }
                else
                {
                    // For warehouse stock, the division is taken from the first position and the
                    // organization is set to the warehouse Id.
                    _editableObject.Current.WarehouseDivisionId = _editableObject.Current.WriteOffPositions[0].WarehouseDivisionID;
                    _editableObject.Current.OrganizationID = ConstDirectory.Inst.WarehouseId;
                }
                // The budget always follows the first position when any positions exist.
                _editableObject.Current.Budget = _editableObject.Current.WriteOffPositions[0].Budget;
            }

            // ResetBindings(false) refreshes the bound values without signalling a schema change.
            TypedView.BindingData.ResetBindings(false);
        }
    }
}
