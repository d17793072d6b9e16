/*
 * Runs the edit form for a drug transfer invoice. It loads the document and its lookup lists in
 * the background, binds them to the view, and handles saving, accepting, printing and deleting.
 * OnViewSet wires the view events and starts the load. The worker packs its results into a list by
 * position, and the completion handler unpacks them by the same indexes and wraps the document in
 * an EditableObject. The Saved flag on the document is set on load, cleared by view edits and
 * committed through Save. InputDrugs must be assigned before the load completes, because its lines
 * are copied into a new document only at that point.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Documents;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.ConstRefs;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Person;
using GALBERIX.DorroDex.Entities.Warehouse;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.ClientProxy;

namespace Client
{
    /// <summary>
    /// Presenter for the transfer invoice view, built on the shared Presenter base with a typed
    /// IInvoicePWView.
    /// </summary>
    internal class InvoicePWPresenter : Presenter<IInvoicePWView>
    {
        /// <summary>
        /// Stays null until the background load completes, so the handlers that dereference it
        /// depend on the load having finished.
        /// </summary>
        protected EditableObject<InvoiceDocumentPW> _editableObject;
        /// <summary>
        /// Source lines that are cloned into a new, unsaved document when loading completes.
        /// </summary>
        private List<WarehouseDrugs> _inputDrugs = new List<WarehouseDrugs>();
        /// <summary>
        /// Holds the document's warehouse division for the WDMatch predicate, which cannot take it
        /// as a parameter.
        /// </summary>
        private int _drugWarehouseDivisionId;

        #region Event SaveComplete
        /// <summary>
        /// Raised with null event args after a successful save and after a successful accept.
        /// </summary>
        public event EventHandler SaveComplete;
        #endregion

        protected override string GetCaption()
        {
            // A saved or loaded document gets its number and short date in the caption; before the
            // load completes, only the generic title is shown.
            if (_editableObject != null)
                return "Перемещение ЛС №" + _editableObject.Current.DocNumber + " от " + _editableObject.Current.DocDate.ToShortDateString();
            return "Перемещение ЛС";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();

            this.TypedView.Saving += new EventHandler(TypedView_Saving);
            this.TypedView.Accept += new EventHandler(TypedView_Accept);
            this.TypedView.Print += new EventHandler(TypedView_Print);
            this.TypedView.DeleteDocument += new EventHandler(TypedView_DeleteDocument);
            this.TypedView.ShowProgress = true;

            // Entity may be an InvoiceDocumentPW or an InvoiceDocumentPWView; LoadEntityBck_DoWork
            // accepts either.
            this.RunAsyncLoad(Entity);
        }

        #region Действия с документом
        private void TypedView_DeleteDocument(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Вы действительно хотите удалить документ?", "Удаление", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {
                try
                {
                    _editableObject.Current.Delete();
                    // The workspace is told about the deletion before the view closes, so other
                    // open work items can react to it.
                    SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.DELETE);
                    this.TypedView.Close();
                }
                catch (Exception exc)
                {
                    OnException(exc);
                }
            }
        }

        private void TypedView_Print(object sender, EventArgs e)
        {
            // Printing needs a stored Id, because the report is built from the view record fetched
            // by that Id, and the first match is taken.
            if (_editableObject.Current.Id.HasValue)
            {
                try
                {
                    WorkItem item = new Torg12ReportWorkItem(Directory<InvoiceDocumentPWView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, _editableObject.Current.Id))[0] as Entity);
                    SmartApplication.Instance.TabWorkspace.ShowWorkItem(item);
                }
                catch(Exception exc)
                {
                    OnException(exc);
                }
            }
            else
                MessageBox.Show("Необходимо сохранить документ", "Печать", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// Predicate for List.Find that matches the division id stored in _drugWarehouseDivisionId.
        /// </summary>
        private bool WDMatch(int id)
        {
            if (id == _drugWarehouseDivisionId)
                return true;
            return false;
        }

        private void TypedView_Accept(object sender, EventArgs e)
        {
            ((Control)TypedView).Enabled = false;

            // Accepting needs at least one division on the current user; otherwise only a warning
            // is shown.
            if (User.Instance.WarehouseDivisionList.Count > 0)
            {
                // Warns when the acceptance day is before today. For example, AcceptDate yesterday
                // at 15:00 compares as a date below today, and answering No re-enables the view
                // and stops.
                if (_editableObject.Current.AcceptDate != null && _editableObject.Current.AcceptDate.Value.Date < DateTime.Now.Date)
                {
                    DialogResult result = MessageBox.Show("Указанная дата принятия документа меньше текущей даты. Продолжить?",
                                                          "Внимание!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (result == DialogResult.No)
                    {
                        ((Control)TypedView).Enabled = true;
                        return;
                    }
                }

                // With a null AcceptDate the lifted comparison is false, so no prompt appears.
                if (_editableObject.Current.AcceptDate < _editableObject.Current.DocDate)
                {
                    DialogResult result = MessageBox.Show("Указанная дата принятия меньше даты создания документа. Продолжить?", 
                                                          "Внимание!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (result == DialogResult.No)
                    {
                        ((Control)TypedView).Enabled = true;
                        return;
                    }
                }

                // Must be assigned before the Find below, because WDMatch reads this field.
                _drugWarehouseDivisionId = _editableObject.Current.WarehouseDivisionId.Value;

                // Find returns the matching id, or 0 when none matches. Only a user of the
                // warehouse organization whose divisions include the document's division may
                // accept.
                if (User.Instance.OrganizationId == ConstDirectory.Inst.WarehouseId &&
                    User.Instance.WarehouseDivisionList.Find(WDMatch) != 0)
                {
                    try
                    {
                        _editableObject.Current.Accept();
                        TypedView.Accepted = true;

                        // Subscribers are notified before the confirmation box is shown.
                        if (SaveComplete != null) SaveComplete(this, null);
                        MessageBox.Show("Перемещение принято!", "Результат перемещения",
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch (Exception exc)
                    {
                        OnException(exc);
                    }

                }
                else
                    MessageBox.Show("Нельзя проводить операции с ЛС из другого отдела склада",
                                    "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
                MessageBox.Show("Невозможно принять перемещение, так как не указано подразделение пользователя",
                                "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            ((Control)TypedView).Enabled = true;
        }
        #endregion

        #region Background логики
        /// <summary>
        /// Runs on the worker thread and returns results in a fixed order: 0 invoice, 1 divisions,
        /// 2 drugs, 3 producers, 4 pharmacies, 5 releasing employees, 6 accepting employees. The
        /// completion handler reads them by these indexes, so the order must not change.
        /// </summary>
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            List<object> result = new List<object>();

            #region Получение InvoiceDocumentPW
            InvoiceDocumentPW invoice = null;
            if (e.Argument is InvoiceDocumentPW)
            {
                invoice = e.Argument as InvoiceDocumentPW;
            }
            else if (e.Argument is InvoiceDocumentPWView)
            {
                // A view record is expanded into the full document entity.
                invoice = (e.Argument as InvoiceDocumentPWView).GetExtendEntity() as InvoiceDocumentPW;
            }

            // A saved document's lines are loaded by its Id and converted into warehouse drug
            // entries added to the invoice.
            result.Add(invoice);

            //Получение списка медикаментов
            if (invoice.Id != null)
            {
                List<DocumentDrugs> documentDrugsList = Directory<DocumentDrugs>.Get(
                     Proxy.Instance, new Condition("_documentId", Comparison.Equal, invoice.Id));

                foreach (DocumentDrugs documentDrugs in documentDrugsList)
                    invoice.WarehouseDrugs.Add(documentDrugs.ConvertToWarehouseDrugs());
            }
            #endregion

            //Получение списка подразделений
            List<WarehouseDivision> warehouseDivisionList = Directory<WarehouseDivision>.Get(Proxy.Instance, null);
            result.Add(warehouseDivisionList);

            //Получение списка медикаментов
            List<DrugView> drugViewList = Directory<DrugView>.Get(Proxy.Instance, null);
            result.Add(drugViewList);

            //Получение списка фирм-производителей
            List<OrganizationView> producerList = Directory<OrganizationView>.Get(Proxy.Instance,
                 new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Producer));
            result.Add(producerList);

            //Получение списка аптек
            List<OrganizationView> pharmacyList = Directory<OrganizationView>.Get(Proxy.Instance,
                        new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Pharmacy));
            result.Add(pharmacyList);

            //Получение списка сотрудников аптеки
            List<Employee> releaseEmployees = Directory<Employee>.Get(Proxy.Instance,
                new Condition("_organizationId", Comparison.Equal, invoice.PharmacyId != null ? invoice.PharmacyId.Value : User.Instance.OrganizationId));
            result.Add(releaseEmployees);

            //Получение списка сотрудников склада
            List<Employee> acceptedEmployees = Directory<Employee>.Get(Proxy.Instance,
                 new Condition("_organizationId", Comparison.Equal, ConstDirectory.Inst.WarehouseId));
            // Accepting employees are always staff of the warehouse organization.
            result.Add(acceptedEmployees);

            e.Result = result;
        }
        
        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The progress indicator is hidden whether the load failed or succeeded.
            TypedView.ShowProgress = false;

            if (e.Error != null)
                OnException(e.Error);
            else
            {
                InvoiceDocumentPW document = (e.Result as List<object>)[0] as InvoiceDocumentPW;
                // The editable wrapper is created here, and Entity is pointed at its current
                // object so the base class works with the same instance.
                _editableObject = new EditableObject<InvoiceDocumentPW>(document);
                Entity = _editableObject.Current;

                TypedView.WarehouseDivisionsBindingSource.DataSource = (e.Result as List<object>)[1];
                TypedView.DrugsBindingSource.DataSource = (e.Result as List<object>)[2];
                TypedView.ProducersBindingSource.DataSource = (e.Result as List<object>)[3];
                TypedView.OrganizationViewBindingSource.DataSource = (e.Result as List<object>)[4];
                // The budget list comes from the constant directory on the UI thread rather than
                // from the worker results.
                TypedView.BudgetBindingSource.DataSource = ConstDirectory.Inst.FinSource;

                List<Employee> releaseEmployees = (e.Result as List<object>)[5] as List<Employee>;
                List<Employee> acceptedEmployees = (e.Result as List<object>)[6] as List<Employee>;

                TypedView.ReleaseEmployeeBindingSource.DataSource = releaseEmployees;
                TypedView.AcceptedEmployeeBindingSource.DataSource = acceptedEmployees;

                // A non-null Id marks a stored document, which starts as saved until the view
                // reports an edit.
                if (_editableObject.Current.Id != null)
                {
                    _editableObject.Current.Saved = true;

                    // Only users of the warehouse organization may accept.
                    if (User.Instance.OrganizationId == ConstDirectory.Inst.WarehouseId)
                    {
                        TypedView.CanAccept = true;

                        // For warehouse users, each load of a saved, unaccepted document resets
                        // AcceptDate to today, whatever value was stored.
                        if (!_editableObject.Current.Accepted)
                            _editableObject.Current.AcceptDate = DateTime.Today;
                        // The current user is pre-filled as the accepting employee only when the
                        // document is still unaccepted and the user is among the warehouse staff.
                        if (!_editableObject.Current.Accepted && acceptedEmployees.Find(EmployeeMatch) != null)
                            _editableObject.Current.AcceptedEmployeeID = User.Instance.EmployeeId;
                    }
                    else
                        TypedView.CanAccept = false;

                    if (_editableObject.Current.Accepted)
                        TypedView.Accepted = true;
                }
                else
                {
                    // A new document receives the pending input drugs and cannot be accepted until
                    // it is saved and reopened.
                    _editableObject.Current.Saved = false;

                    SetWarehouseDrugs(_inputDrugs);
                    TypedView.CanAccept = false;

                    // The current user is pre-filled as the releasing employee when found among
                    // that organization's staff.
                    if (releaseEmployees.Find(EmployeeMatch) != null)
                        _editableObject.Current.ReleaseEmployeeID = User.Instance.EmployeeId;
                }

                TypedView.BindingData.DataSource = _editableObject.Current;
                // This subscription is made only after a successful load; from then on, any change
                // reported by the view clears Saved.
                TypedView.ValueChanged += new EventHandler(TypedView_ValueChanged);
            }
        }

        /// <summary>
        /// Predicate for List.Find that matches the current user's employee id.
        /// </summary>
        private bool EmployeeMatch(Employee employee)
        {
            if (employee.Id == User.Instance.EmployeeId)
                return true;
            return false;
        }

        private void TypedView_ValueChanged(object sender, EventArgs e)
        {
            _editableObject.Current.Saved = false;
        }
        #endregion

        #region Сохранение
        /// <summary>
        /// The view is disabled here, and TryToSaveEntity re-enables it on every path, including a
        /// declined prompt and an exception.
        /// </summary>
        private void TypedView_Saving(object sender, EventArgs e)
        {
            ((Control)TypedView).Enabled = false;
            TryToSaveEntity();
        }

        protected override void TryToSaveEntity()
        {            
            // CheckDocumentDate returning false prompts for confirmation; answering No aborts
            // without saving.
            if (!_editableObject.Current.CheckDocumentDate())
            {
                DialogResult result = MessageBox.Show("Указанная дата создания документа меньше текущей даты. Продолжить?",
                                                          "Внимание!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (result == DialogResult.No)
                {
                    ((Control)TypedView).Enabled = true;
                    return;
                }
            }

            try
            {
                // Taken before Save, so the workspace is told ADD for a first save and SAVE for
                // later ones.
                bool isNew = _editableObject.Current.Id == null;
                _editableObject.Current.Save();
                // Commits the edit state after a successful save, then refreshes the bindings,
                // including the schema, from the saved object.
                _editableObject.EndEdit();
                TypedView.BindingData.ResetBindings(true);

                if (isNew)
                    SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.ADD);
                else
                    SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.SAVE);

                if (SaveComplete != null) SaveComplete(this, null);
            }
            catch (Exception exc)
            {
                OnException(exc);
            }

            ((Control)TypedView).Enabled = true;
        }
        #endregion

        #region Свойства и методы
        /// <summary>
        /// Set by the caller before the view loads; the list is read only when a new document
        /// finishes loading.
        /// </summary>
        public List<WarehouseDrugs> InputDrugs
        {
            get { return _inputDrugs; }
            set { _inputDrugs = value; }
        }

        /// <summary>
        /// Each source line is cloned, and the clone's DecimalCount takes the source's
        /// CountToReplace. For example, a line with CountToReplace 5 becomes a clone with
        /// DecimalCount 5, and the source line is left unchanged.
        /// </summary>
        private void SetWarehouseDrugs(List<WarehouseDrugs> drugs)
        {
            foreach (WarehouseDrugs drug in drugs)
            {
                WarehouseDrugs newDrug = drug.Clone() as WarehouseDrugs;
                newDrug.DecimalCount = drug.CountToReplace.Value;

                _editableObject.Current.WarehouseDrugs.Add(newDrug);
            }

            // The header budget and pharmacy are taken from the first line only; with an empty
            // list the header is left as it was.
            if (_editableObject != null && _editableObject.Current != null && _editableObject.Current.WarehouseDrugs.Count > 0)
            {
                _editableObject.Current.Budget = _editableObject.Current.WarehouseDrugs[0].Budget;
                _editableObject.Current.PharmacyId = _editableObject.Current.WarehouseDrugs[0].OrganizationId;
            }

            // Refreshes the bound values without re-reading the schema, so the added lines and
            // header fields appear in the view.
            TypedView.BindingData.ResetBindings(false);
        }
        #endregion
    }
}
