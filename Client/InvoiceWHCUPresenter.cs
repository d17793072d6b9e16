/*
 * Edits one warehouse transfer document ("Перемещение ЛС") together with its drug lines, and lets
 * the user save, print or delete it. OnViewSet wires the view's save, print and delete events and
 * starts an asynchronous load of Entity. On the worker thread the document and four lookup lists
 * are packed into one list in a fixed order, and the completion handler unpacks them by position
 * into the view's binding sources. _editableObject is assigned only when that load completes, so
 * the caption and the edit handlers rely on the load having run first. Any edit marks the document
 * unsaved, and saving checks the date, persists the document and notifies other work items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.ConstRefs;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Documents;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Warehouse;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.ValidationErrors;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace Client
{
    internal class InvoiceWHCUPresenter : Presenter<IInvoiceWHCUView>
    {
        #region Поля
        /// <summary>
        /// Holds the document being edited. It stays null until LoadEntityBck_RunWorkerCompleted
        /// succeeds, which is why GetCaption checks it.
        /// </summary>
        protected EditableObject<InvoiceDocumentWHCU> _editableObject;
        #endregion

        #region Методы Presenter
        protected override string GetCaption()
        {
            // While loading there is no document yet, so the caption falls back to the bare title
            // without number and date.
            if (_editableObject != null)
            {
                return "Перемещение ЛС №" + _editableObject.Current.DocNumber + " от " + _editableObject.Current.DocDate.ToShortDateString();
            }
            return "Перемещение ЛС";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.Saving += new EventHandler(TypedView_Saving);
            TypedView.Print += new EventHandler(TypedView_Print);
            TypedView.DeleteDocumen += new EventHandler(TypedView_DeleteDocument);
            TypedView.ShowProgress = true;
            // Entity becomes e.Argument in LoadEntityBck_DoWork and must be either an
            // InvoiceDocumentWHCU or an InvoiceDocumentWHCUView.
            RunAsyncLoad(Entity);
        }
        #endregion

        #region Обработчики событий формы
        private void TypedView_DeleteDocument(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Вы действительно хотите удалить документ?",
                                    "Удаление", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // Any answer other than Yes leaves the document untouched.
            if(result != DialogResult.Yes)
                return;
            try
            {
                // The document is deleted first and other work items are told through
                // UpdateWorkItems with DELETE; if either step throws, the view stays open and the
                // error goes to OnException.
                _editableObject.Current.Delete();
                SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.DELETE);
                TypedView.Close();
            }
            catch(Exception ex)
            {
                OnException(ex);
            }
        }

        private void TypedView_Print(object sender, EventArgs e)
        {
            // Only a saved document, one with an Id, can be printed; for an unsaved one the click
            // does nothing.
            if (_editableObject.Current.Id.HasValue)
            {
                try
                {
                    // Re-reads the document's view row by id and takes the first match; an empty
                    // result makes [0] throw, which ends up in OnException.
                    InvoiceDocumentWHCUView view = Directory<InvoiceDocumentWHCUView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal,
                        _editableObject.Current.Id.Value))[0];

                    // Opens three Torg12 report tabs from the same view row: one with the default
                    // constructor and two with the flag pairs (false, true) and (true, true).
                    WorkItem wrkitem = new Torg12ReportWorkItem(view);
                    ((TabWorkspace)SmartApplication.Instance.TabWorkspace).ShowWorkItem(wrkitem);

                    wrkitem = new Torg12ReportWorkItem(view, false, true);
                    ((TabWorkspace)SmartApplication.Instance.TabWorkspace).ShowWorkItem(wrkitem);

                    wrkitem = new Torg12ReportWorkItem(view, true, true);
                    ((TabWorkspace)SmartApplication.Instance.TabWorkspace).ShowWorkItem(wrkitem);
                }
                catch (Exception ex)
                {
                    OnException(ex);
                }
            }
        }
        #endregion

        #region Обработка асинхронной загрузки формы
        /// <summary>
        /// Runs on the background worker, so it only fetches data and never touches the view.
        /// </summary>
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            //Результат
            List<object> resultObjects = new List<object>();

            //Получаем объект перемещения
            InvoiceDocumentWHCU documents;
            // A null argument fails both type tests and reaches the throw below.
            if (e.Argument is InvoiceDocumentWHCU)
            {
                documents = (InvoiceDocumentWHCU)e.Argument;
            }
            else
                if (e.Argument is InvoiceDocumentWHCUView)
                {
                    // A view row is turned into the full document through GetExtendEntity.
                    documents = (InvoiceDocumentWHCU)((InvoiceDocumentWHCUView)e.Argument).GetExtendEntity();
                }
                else
                {
                    // Exceptions thrown here come back as e.Error in the completion handler.
                    throw new ProgramLogicException("Передан неверный тип объекта");
                }
           
            // Position 0 holds the document. The completion handler reads positions 0–4 by index,
            // so the order of these Adds must not change.
            resultObjects.Add(documents);            

            //Если перемещение не новое, то подгружаем спецификацию
            if (documents.Id.HasValue)
            {
                // Only a saved document has stored lines. Each DocumentDrugs row is converted and
                // collected into a fresh list that replaces whatever WarehouseDrugs the document
                // already had.
                List<DocumentDrugs> docDrugs = Directory<DocumentDrugs>.Get(Proxy.Instance, new Condition("_documentId",
                    Comparison.Equal, documents.Id.Value));
                documents.WarehouseDrugs = new List<WarehouseDrugs>();
                foreach (DocumentDrugs docDrug in docDrugs)
                {
                    documents.WarehouseDrugs.Add(docDrug.ConvertToWarehouseDrugs());
                }
            }

            //Подразделения
            List<WarehouseDivision> warehouseDivision = Directory<WarehouseDivision>.Get(Proxy.Instance, null);
            // Position 1 holds all warehouse divisions, fetched unfiltered because the condition
            // is null.
            resultObjects.Add(warehouseDivision);

            //Список всех лекарств
            List<DrugView> drugsAll = Directory<DrugView>.Get(Proxy.Instance, null);
            // Position 2 holds the full drug list.
            resultObjects.Add(drugsAll);

            //Организации производители
            List<OrganizationView> organizationProducer = Directory<OrganizationView>.Get(Proxy.Instance,
                new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Producer));
            // Position 3 holds organizations of type Producer.
            resultObjects.Add(organizationProducer);

            //Организации HСУ
            List<OrganizationView> organizationHCU = Directory<OrganizationView>.Get(Proxy.Instance,
                new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Hcu));
            // Position 4 holds organizations of type Hcu.
            resultObjects.Add(organizationHCU);

            e.Result = resultObjects;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {            
            // Progress is hidden before the outcome is checked, so it also disappears on error.
            TypedView.ShowProgress = false;
            if (e.Error != null)
            {
                OnException(e.Error);
            }
            else
            {
                InvoiceDocumentWHCU document = (InvoiceDocumentWHCU)((List<object>)e.Result)[0];
                // Entity is pointed at the wrapped document so later use of Entity sees the same
                // instance the view edits.
                _editableObject = new EditableObject<InvoiceDocumentWHCU>(document);
                this.Entity = _editableObject.Current;
                TypedView.WarehouseDivisionsBindingSource.DataSource = ((List<object>)e.Result)[1];
                TypedView.DrugsBindingSource.DataSource = ((List<object>)e.Result)[2];
                TypedView.ProducersBindingSource.DataSource = ((List<object>)e.Result)[3];
                TypedView.OrganizationViewBindingSource.DataSource = ((List<object>)e.Result)[4];
                // Budgets come from the constant directory rather than from the load.
                TypedView.BudgetBindingSource.DataSource = ConstDirectory.Inst.FinSource;
                TypedView.ValueChanged += new EventHandler(TypedView_ValueChanged);
                // The document is bound after every lookup source is set, so its combo boxes can
                // resolve their values.
                TypedView.BindingData.DataSource = _editableObject.Current;

                TypedView.ValueChanged += new EventHandler(TypedView_ValueChanged);
                // A stored document starts as saved. A new one starts unsaved and is prefilled
                // from InputDrugs.
                if (_editableObject.Current.Id.HasValue)
                {
                    _editableObject.Current.Saved = true;
                }
                else
                {
                    _editableObject.Current.Saved = false;
                    SetWarehouseDrugs(_inputDrugs);
                }
            }
        }

        void TypedView_ValueChanged(object sender, EventArgs e)
        {
            // Any edit in the view clears the Saved flag.
            _editableObject.Current.Saved = false;
        }
        #endregion

        #region Методы сохранения формы
        /// <summary>
        /// Raised with null arguments, and only after a save that did not throw.
        /// </summary>
        public event EventHandler SaveComplete;
        private void TypedView_Saving(object sender, EventArgs e)
        {
            ((System.Windows.Forms.Control)TypedView).Enabled = false;
            TryToSaveEntity();
        }

        protected override void TryToSaveEntity()
        {
            // If CheckDocumentDate fails, the user must confirm. Answering No re-enables the view
            // and skips the save.
            if (!_editableObject.Current.CheckDocumentDate())
            {
                DialogResult dr = MessageBox.Show("Указанная дата создания документа меньше текущей даты. Продолжить?",
                    "Внимание!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (dr == DialogResult.No)
                {
                    ((System.Windows.Forms.Control)TypedView).Enabled = true;
                    return;
                }
            }
            try
            {
                //если объект новый, то выставляем признак
                bool isNew = _editableObject.Current.Id == null;
                _editableObject.Current.Save();
                // EndEdit commits the editable wrapper, and the bindings are then reset to show
                // the values as saved.
                _editableObject.EndEdit();
                TypedView.BindingData.ResetBindings(true);
                SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, isNew ? EntityAction.ADD : EntityAction.SAVE);
                if (SaveComplete != null)
                    SaveComplete(this, null);
            }
            catch (Exception ex)
            {
                // On failure neither UpdateWorkItems nor SaveComplete is called, but the view is
                // still re-enabled below.
                OnException(ex);
            }
            ((System.Windows.Forms.Control)TypedView).Enabled = true;
        }
        #endregion

        #region Остатки медикаментов        
        /// <summary>
        /// Stock lines supplied from outside before loading finishes. They are applied only when
        /// the loaded document is new.
        /// </summary>
        private List<WarehouseDrugs> _inputDrugs = new List<WarehouseDrugs>();
        public List<WarehouseDrugs> InputDrugs
        {
            get { return _inputDrugs; }
            set
            {
                _inputDrugs = value;
            }
        }

        /// <summary>
        /// Each line must have CountToReplace set, or .Value throws. For example, lines with
        /// CountToReplace 5 and 3 become clones with DecimalCount 5 and 3.
        /// </summary>
        private void SetWarehouseDrugs(List<WarehouseDrugs> drugs)
        {
            // This local list shadows the _inputDrugs field, so InputDrugs keeps the caller's
            // originals and only the clones go to the document.
            List<WarehouseDrugs> _inputDrugs = new List<WarehouseDrugs>();
            WarehouseDrugs w;
            foreach (WarehouseDrugs d in drugs)
            {
                w = (WarehouseDrugs)d.Clone();
                w.DecimalCount = d.CountToReplace.Value;
                _inputDrugs.Add(w);
            }
            // With no lines the document is left as it is. Otherwise its budget and division are
            // taken from the first line, and the clones become its lines.
            if (_editableObject != null && _editableObject.Current != null && _inputDrugs.Count > 0)
            {
                _editableObject.Current.Budget = _inputDrugs[0].Budget;
                _editableObject.Current.WarehouseDivisionId = _inputDrugs[0].WarehouseDivisionID;
                _editableObject.Current.WarehouseDrugs = _inputDrugs;
            }
            // The bindings are reset even when nothing was applied.
            TypedView.BindingData.ResetBindings(true);
        }
        #endregion
    }
}
