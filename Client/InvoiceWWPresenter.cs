/*
 * Drives the edit form for a drug transfer document. Once the view is attached, a background load
 * fetches the document, its drug lines and the lookup lists, and the completion handler binds them
 * to the view. The two load methods pass data as a positional List<object> (document, divisions,
 * drugs, producers, employees), so they must agree on its order. _editableObject exists only after
 * loading completes, so Print and Save rely on the load having finished. A new document is
 * editable and filled from InputDrugs, while a stored one opens read-only and can be printed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;


using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Documents;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Person;
using GALBERIX.DorroDex.Entities.Warehouse;

namespace Client
{
    /// <summary>
    /// Uses TypedView, Entity, RunAsyncLoad and OnException from Presenter, and overrides its
    /// background load handlers.
    /// </summary>
    class InvoiceWWPresenter : Presenter<IInvoiceWWView>
    {
        /// <summary>
        /// Stays null until the load completion handler runs, so GetCaption falls back to the plain
        /// title before then.
        /// </summary>
        protected EditableObject<InvoiceDocumentWW> _editableObject;

        protected override string GetCaption()
        {
            if (_editableObject != null)
                return "Перемещение ЛС №" + _editableObject.Current.DocNumber +
                    " от " + _editableObject.Current.DocDate.ToShortDateString();
            else
                return "Перемещение ЛС";
        }

        /// <summary>
        /// Save and Print are hooked before the load starts, and the progress indicator stays on
        /// until the completion handler clears it. Entity is the worker's argument, which may be
        /// either a document or its view row.
        /// </summary>
        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.Saving += new EventHandler(TypedView_Saving);
            TypedView.Print += new EventHandler(TypedView_Print);
            TypedView.ShowProgress = true;
            RunAsyncLoad(Entity);
        }

        private void TypedView_Print(object sender, EventArgs e)
        {
            // Only a stored document is printed, because the report reads its view row by id; the
            // [0] index expects that query to return the row.
            if (_editableObject.Current.Id != null)
            {
                try
                {
                    #region ReportWorkItem

                    InvoiceDocumentWWView invoice = Directory<InvoiceDocumentWWView>.Get(Proxy.Instance,
                        new Condition("_id", Comparison.Equal, _editableObject.Current.Id))[0];

                    // Each report opens as a work item in the tab workspace.
                    WorkItem workItem = new Client.Torg12ReportWorkItem(invoice);
                    ((Workspace)SmartApplication.Instance.TabWorkspace).ShowWorkItem(workItem);

                    // A second report, built with the extra true flag, opens only when the source
                    // division id equals 1.
                    if (_editableObject.Current.WarehouseDivisionFromId == 1 &&
                        _editableObject.Current.WarehouseDivisionFromId != null)
                    {
                        workItem = new Client.Torg12ReportWorkItem(invoice, true);
                        ((Workspace)SmartApplication.Instance.TabWorkspace).ShowWorkItem(workItem);

                    };
                    #endregion
                }
                catch (Exception ex)
                {
                    // Lookup or report failures go to the base error handler instead of escaping
                    // the event.
                    OnException(ex);
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread and touches no controls; everything it loads goes back through
        /// e.Result.
        /// </summary>
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            List<object> list = new List<object>();

            InvoiceDocumentWW invoice = null;
            // A view row is expanded to the full document through GetExtendEntity; the code
            // expects the argument to be one of these two types.
            if (e.Argument is InvoiceDocumentWW)
                invoice = (InvoiceDocumentWW)e.Argument;
            else if (e.Argument is InvoiceDocumentWWView)
                invoice = (InvoiceDocumentWW)((InvoiceDocumentWWView)e.Argument).GetExtendEntity();

            // This is index 0 of the result list, and the completion handler reads entries back by
            // position, so any change to the order must be made in both methods.
            list.Add(invoice);

            // Only a stored document has drug lines on the server, and each row is converted into
            // the document's own WarehouseDrugs collection.
            if (invoice.Id != null)
            {
                List<DocumentDrugs> drugs = Directory<DocumentDrugs>.Get(Proxy.Instance,
                    new Condition("_documentId", Comparison.Equal, invoice.Id));

                foreach (DocumentDrugs drug in drugs)
                {
                    invoice.WarehouseDrugs.Add(drug.ConvertToWarehouseDrugs());
                }
            }

            //Получение справочников

            List<WarehouseDivision> div = Directory<WarehouseDivision>.Get(Proxy.Instance, null);
            list.Add(div);
            List<DrugView> drg = Directory<DrugView>.Get(Proxy.Instance, null);
			list.Add(drg);

            // Only organizations of producer type are offered as producers.
            List<OrganizationView> pr = Directory<OrganizationView>.Get(Proxy.Instance,
                new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Producer));
            list.Add(pr);

            // The list stays empty when the user has no warehouse divisions, which leaves the
            // release-employee list blank.
            List<Employee> employee = new List<Employee>();
            
            if (User.Instance.WarehouseDivisionList.Count > 0)
            {
                // Employees are limited to the warehouse organization. A new document made by a
                // warehouse user is further narrowed to that user's subdivisions, and a stored
                // document to the subdivision of its source division; any other case is not
                // narrowed.
                LogicalOperation cond = new LogicalOperation(LogicalOperationType.And);

                cond.Conditions.Add(new Condition("_organizationId", Comparison.Equal,
                    GALBERIX.DorroDex.Entities.ConstRefs.ConstDirectory.Inst.WarehouseId));

                if (invoice.Id == null && User.Instance.OrganizationId == GALBERIX.DorroDex.Entities.ConstRefs.ConstDirectory.Inst.WarehouseId)
                    cond.Conditions.Add(new Condition("_subdivisionId", Comparison.In,
                        User.Instance.SubdivisionList));
                else
                    if (invoice.Id != null)
                    {
                        List<WarehouseDivision> warehouseDivisions = Directory<WarehouseDivision>.Get(Proxy.Instance,
                            new Condition("_id", Comparison.Equal, invoice.WarehouseDivisionFromId));
                        cond.Conditions.Add(new Condition("_subdivisionId", Comparison.Equal,
                            warehouseDivisions[0].SubdivisionId));
                    }

                employee = Directory<Employee>.Get(Proxy.Instance, cond);

            }
            list.Add(employee);
    		
            e.Result = list;
        }

        /// <summary>
        /// Runs on the UI thread; on error it reports the exception and returns, leaving
        /// _editableObject null.
        /// </summary>
        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            TypedView.ShowProgress = false;
            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }

            // Each position matches the order in which LoadEntityBck_DoWork added its items.
            InvoiceDocumentWW invoice = (e.Result as List<object>)[0] as InvoiceDocumentWW;
            _editableObject = new EditableObject<InvoiceDocumentWW>(invoice);
            Entity = _editableObject.Current;

            //Setup справочников
            TypedView.WarehouseDivisionsBindingSource.DataSource = (e.Result as List<object>)[1];
            TypedView.DrugsBindingSource.DataSource = (e.Result as List<object>)[2];
            TypedView.ProducersBindingSource.DataSource = (e.Result as List<object>)[3];
            // The budget list comes from the shared constant directory, not from the worker.
            TypedView.BudgetBindingSource.DataSource = GALBERIX.DorroDex.Entities.ConstRefs.ConstDirectory.Inst.FinSource;
            List<Employee> employee = (e.Result as List<object>)[4] as List<Employee>;
            TypedView.ReleaseEmployeeBindingSource.DataSource = employee;

            
            // A stored document opens saved and read-only. A new one gets the current user as
            // release employee only if that user appears in the loaded employee list, and its
            // lines are filled from InputDrugs.
            if (_editableObject.Current.Id != null)
            {
                _editableObject.Current.Saved = true;
                TypedView.CanEdit = false;
            }
            else
            {
                if (employee.Find(EmployeeMatch) != null)
                    _editableObject.Current.ReleaseEmployeeID = User.Instance.EmployeeId;

                _editableObject.Current.Saved = false;
                SetWarehouseDrugs(_inputDrugs);
            }

            TypedView.BindingData.DataSource = _editableObject.Current;
            // Any later edit in the view clears the Saved flag.
            TypedView.ValueChanged += new EventHandler(TypedView_ValueChanged);
        }

        bool EmployeeMatch(Employee employee)
        {
            if(employee.Id == User.Instance.EmployeeId)
                return true;

            return false;
        }

        private void TypedView_ValueChanged(object sender, EventArgs e)
        {
            _editableObject.Current.Saved = false;
        }

        /// <summary>
        /// Raised after a successful save with null EventArgs.
        /// </summary>
        public event EventHandler SaveComplete;

        /// <summary>
        /// The view is disabled during the save, and TryToSaveEntity re-enables it on every path,
        /// including a declined date prompt and a failed save.
        /// </summary>
        private void TypedView_Saving(object sender, EventArgs e)
        {
            ((Control)TypedView).Enabled = false;
            TryToSaveEntity();
        }

        protected override void TryToSaveEntity()
        {
            // A failed date check asks the user to confirm, and answering No re-enables the view
            // and abandons the save.
            if (!_editableObject.Current.CheckDocumentDate())
            {
                DialogResult res = MessageBox.Show("Указанная дата создания документа меньше текущей даты. Продолжить?",
                "Внимание!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (res == DialogResult.No)
                {
                    ((Control)TypedView).Enabled = true;
                    return;
                }
            }

            try
            {
                // Whether the id was null is recorded before Save, and other work items are then
                // told of an ADD or a SAVE accordingly.
                bool add = _editableObject.Current.Id == null ? true : false;
                _editableObject.Current.Save();
                // Commits the edit wrapper, then refreshes the bindings so the view shows the
                // saved values before editing is locked.
                _editableObject.EndEdit();
                TypedView.BindingData.ResetBindings(true);
                TypedView.CanEdit = false;

                if (add)
                    SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.ADD);
                else
                    SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.SAVE);

                if (SaveComplete != null)
                    SaveComplete(this, null);
            }
            catch (Exception e)
            {
                OnException(e);
            }
            ((Control)TypedView).Enabled = true;
        }

        /// <summary>
        /// Lines handed in by the caller before loading; they are used only when the document is
        /// new.
        /// </summary>
        private List<WarehouseDrugs> _inputDrugs = new List<WarehouseDrugs>();
        public List<WarehouseDrugs> InputDrugs
        {
            get { return _inputDrugs; }
            set { _inputDrugs = value; }
        }

        /// <summary>
        /// Adds a clone of each input line rather than the line itself, with DecimalCount set to
        /// CountToReplace truncated to int, e.g. 2.7 becomes 2.
        /// </summary>
        private void SetWarehouseDrugs(List<WarehouseDrugs> drugs)
        {
            foreach (WarehouseDrugs drug in drugs)
            {
                WarehouseDrugs wd = (WarehouseDrugs)drug.Clone();
                wd.DecimalCount = (int)drug.CountToReplace.Value;
                _editableObject.Current.WarehouseDrugs.Add(wd);
            }

            // Budget and source division are taken from the first line only, so later lines do not
            // affect them.
            if (_editableObject != null && _editableObject.Current != null && _editableObject.Current.WarehouseDrugs.Count > 0)
            {
                _editableObject.Current.Budget = _editableObject.Current.WarehouseDrugs[0].Budget;
                _editableObject.Current.WarehouseDivisionFromId = _editableObject.Current.WarehouseDrugs[0].WarehouseDivisionID;
            }

            // False refreshes the bound values without rereading the schema.
            TypedView.BindingData.ResetBindings(false);
        }
    }
}
