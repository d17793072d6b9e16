/*
 * Drives the editor for an InvoiceDocumentPHCU. Setting the view subscribes the save, delete and
 * print handlers and starts a background load. LoadEntityBck_DoWork fetches the document's lines,
 * the HCUs associated with its pharmacy, all drugs and all producers, and returns them as a
 * positional list. LoadEntityBck_RunWorkerCompleted unpacks that list into the view's binding
 * sources. The document is wrapped in an EditableObject whose Current is also the presenter's
 * Entity, and its Saved flag tracks unsaved edits. Saving, deleting and printing all work on that
 * Current object and notify other work items through SmartApplication.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities.ConstRefs;
using GALBERIX.DorroDex.Entities.Documents;
using GALBERIX.DorroDex.Entities.Prescriptions;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.Organizations;


namespace Client
{
    class InvoicePHCUPresenter : Presenter<IInvoicePHCUView>
    {
        /// <summary>
        /// This is created only when the background load completes; until then it is null, which
        /// GetCaption checks for.
        /// </summary>
        protected EditableObject<InvoiceDocumentPHCU> _editableObject;
        protected override string GetCaption()
        {
            // For example, DocNumber 15 gives the base caption followed by "№15 от " and the
            // document date in the culture's short date format.
            if  (_editableObject != null)
                return "Перемещение ЛС по ЛПУ в аптеке №" + _editableObject.Current.DocNumber + " от " + _editableObject.Current.DocDate.ToShortDateString();
            return "Перемещение ЛС по ЛПУ в аптеке";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.Saving += new EventHandler(TypedView_Saving);
            TypedView.Delete += new EventHandler(TypedView_DeleteDocument);
            TypedView.Print += new EventHandler(TypedView_Print);
            TypedView.ShowProgress = true;
            // Entity may be an InvoiceDocumentPHCU or an InvoiceDocumentPHCUView, because the
            // worker accepts either.
            RunAsyncLoad(Entity);
        }

        void TypedView_Print(object sender, EventArgs e)
        {            
            WorkItem wi;
            // Printing needs a stored Id, because the report is built from the
            // InvoiceDocumentPHCUView row read back by that Id.
            if (_editableObject.Current.Id.HasValue)
            {
                try
                {
                    // Takes the first row matched on _id and opens a Torg12ReportWorkItem for it
                    // in the tab workspace; a failed query or an empty result is reported through
                    // OnException.
                    wi = new Torg12ReportWorkItem(Directory<InvoiceDocumentPHCUView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, _editableObject.Current.Id))[0]);
                    SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
                }
                catch (Exception exc)
                {
                    OnException(exc);
                }
            }
            else
            {
                MessageBox.Show("Необходимо сохранить документ", "Печать", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        List<WarehouseDrugs> _inputDrugs = new List<WarehouseDrugs>();
        /// <summary>
        /// Holds the stock lines chosen before a new document is opened. The background load reads
        /// them to pick the pharmacy, and RunWorkerCompleted copies them into the new document, so
        /// they must be assigned before that load starts.
        /// </summary>
        public List<WarehouseDrugs> InputDrugs
        {
            get { return _inputDrugs; }
            set { _inputDrugs = value; }
        }
        /// <summary>
        /// Runs on the BackgroundWorker thread, so it only queries the proxy and packs results, and
        /// the view is touched in RunWorkerCompleted. A view argument is expanded to its full
        /// entity through GetExtendEntity.
        /// </summary>
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            List<object> data_list = new List<object>();
            InvoiceDocumentPHCU invoice = null;
            if (e.Argument is InvoiceDocumentPHCU)
            {
                invoice = (InvoiceDocumentPHCU)e.Argument;
            }
            else
                if (e.Argument is InvoiceDocumentPHCUView)
                {
                    invoice = (InvoiceDocumentPHCU)((InvoiceDocumentPHCUView)e.Argument).GetExtendEntity();
                }

            // A saved document gets its stored lines converted to WarehouseDrugs. Otherwise the
            // bare else binds to the following if, so the pharmacy is chosen for new documents
            // only. Pharmacy users get their own organization, and users holding
            // DocumentsVieW_WithAllHcu get the organization of the first input drug. Anyone else
            // leaves PharmacyId as it was.
            if (invoice.Id.HasValue)
            {
                List<DocumentDrugs> documentDrugs = Directory<DocumentDrugs>.Get(Proxy.Instance, new Condition("_documentId", Comparison.Equal, invoice.Id));
                foreach (DocumentDrugs d in documentDrugs)
                {
                    invoice.WarehouseDrugs.Add(d.ConvertToWarehouseDrugs());
                }
            }
            else
            
            if (User.Instance.OrganizationTypeId == OrganizationType.Pharmacy)
            {
                invoice.PharmacyId = User.Instance.OrganizationId;
            }
            else if (User.Instance.Actions.Contains(ActionCode.DocumentsVieW_WithAllHcu) && InputDrugs.Count>0)
            {
                invoice.PharmacyId = InputDrugs[0].OrganizationId.Value;
            }
            // Runs for saved and new documents alike: it collects the HCU ids associated with
            // PharmacyId, then loads those organizations for the HCU list.
            List<HcuPharmacyAssociation> connect_tmp = Directory<HcuPharmacyAssociation>.Get(Proxy.Instance, new Condition("_pharmacyId", Comparison.Equal, invoice.PharmacyId));
            List<Guid> org_id_tmp = new List<Guid>();
            foreach (HcuPharmacyAssociation hpa in connect_tmp)
                org_id_tmp.Add(hpa.HcuId.Value);
            List<OrganizationView> hcu_tmp = Directory<OrganizationView>.Get(Proxy.Instance, new Condition("_id", Comparison.In, org_id_tmp));
            // The order matters: index 0 is the invoice, 1 is all drugs, 2 is the producers and 3
            // is the associated HCUs, exactly as RunWorkerCompleted reads them.
            data_list.Add(invoice);
            // A null condition fetches every drug.
            List<DrugView> drugs = Directory<DrugView>.Get(Proxy.Instance, null);            
            List<OrganizationView> producers = Directory<OrganizationView>.Get(Proxy.Instance, new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Producer));      
            data_list.Add(drugs);
            data_list.Add(producers);
            data_list.Add(hcu_tmp);
            e.Result = data_list;
        }

        /// <summary>
        /// Runs back on the UI thread. On error, the exception goes to OnException and nothing is
        /// wrapped or bound, so _editableObject keeps its previous value.
        /// </summary>
        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            TypedView.ShowProgress = false;
            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }
            
            List<object> data_list = (List<object>)e.Result;
            InvoiceDocumentPHCU invoice = (InvoiceDocumentPHCU)data_list[0];
            this._editableObject = new EditableObject<InvoiceDocumentPHCU>(invoice);            
            this.Entity = _editableObject.Current;
            
            TypedView.DrugsBindingSource.DataSource = data_list[1];
            TypedView.ProducersBindingSource.DataSource = data_list[2];
            // The budget list comes from the shared ConstDirectory rather than from the worker's
            // results.
            TypedView.BudgetBindingSource.DataSource = ConstDirectory.Inst.FinSource;
            TypedView.HcuBindingSource.DataSource = data_list[3];

            // A stored document starts clean. A new one receives the input lines, becomes editable
            // and starts marked unsaved.
            if (_editableObject.Current.Id.HasValue)
            {
                _editableObject.Current.Saved = true;
            }
            else
            {
                SetWarehouseDrugs(_inputDrugs);
                TypedView.ReadOnly = false;
                _editableObject.Current.Saved = false;
            }
            TypedView.BindingData.DataSource = _editableObject.Current;
            // Any DrugChanged raised after this point marks the document unsaved.
            this.TypedView.DrugChanged += new EventHandler(TypedView_ValueChanged);
        }

        private void TypedView_ValueChanged(object sender, EventArgs e)
        {            
                _editableObject.Current.Saved = false;            
        }

        /// <summary>
        /// Asks for confirmation, deletes the current document, tells other work items it was
        /// removed and closes the view. On failure, the view stays open and the error goes to
        /// OnException.
        /// </summary>
        void TypedView_DeleteDocument(object sender, EventArgs e)
        {
            DialogResult question_result = MessageBox.Show("Вы действительно хотите удалить документ?", "Удаление", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (question_result == DialogResult.Yes)
            {
                try
                {
                    _editableObject.Current.Delete();
                    SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, GALBERIX.DorroDex.Entities.EntityAction.DELETE);
                    TypedView.Close();
                }
                catch (Exception ex)
                {
                    OnException(ex);
                }
            }
        }

        public event EventHandler SaveComplete = null;
        /// <summary>
        /// The view control stays disabled for the whole save; TryToSaveEntity re-enables it on
        /// every path, including cancellation.
        /// </summary>
        void TypedView_Saving(object sender, EventArgs e)
        {
            ((System.Windows.Forms.Control)TypedView).Enabled = false;
            TryToSaveEntity();
        }

        protected override void TryToSaveEntity()
        {
            try
            {
                // CheckDocumentDate returning false means, per the message, a date before today.
                // If the user declines, the view is re-enabled and nothing is saved.
                if (!_editableObject.Current.CheckDocumentDate())
                {
                    DialogResult dr = MessageBox.Show("Указанная дата создания документа меньше текущей даты. Продолжить?", "Внимание!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dr == DialogResult.No)
                    {
                        ((System.Windows.Forms.Control)TypedView).Enabled = true;
                        return;
                    }
                }
                // This is decided before Save, so the notification can tell ADD for a document
                // without an Id from SAVE for an existing one.
                bool is_new_entity = false;
                if (!_editableObject.Current.Id.HasValue)
                    is_new_entity = true;

            _editableObject.Current.Save();
            // After a successful save, EndEdit commits the EditableObject's edit, then
            // ResetBindings refreshes every bound control.
            _editableObject.EndEdit();
            TypedView.BindingData.ResetBindings(false);
            if (is_new_entity)
                SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.ADD);
            else
                SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.SAVE);

            // SaveComplete fires only after a successful save, and with null event arguments, so
            // listeners must not read them.
            if (SaveComplete != null)
                SaveComplete(this, null);
            }
            catch (Exception ex)
            {
                // Failures are reported but not rethrown, and the view is still re-enabled below.
                OnException(ex);
            }
            ((System.Windows.Forms.Control)TypedView).Enabled = true;
        }
        /// <summary>
        /// Adds each input line to the document as a clone whose DecimalCount is that line's
        /// CountToReplace. For example, lines with CountToReplace 5 and 2 become document lines
        /// counting 5 and 2, so CountToReplace must have a value. The document's pharmacy and
        /// budget are then taken from the first line; an empty list leaves them unchanged.
        /// </summary>
        void SetWarehouseDrugs(List<WarehouseDrugs> drugs)
        {
            foreach (WarehouseDrugs wd in drugs)
            {
                WarehouseDrugs new_item = (WarehouseDrugs)wd.Clone();
                new_item.DecimalCount = wd.CountToReplace.Value;
                _editableObject.Current.WarehouseDrugs.Add(new_item);
            }
            if (_editableObject != null && _editableObject.Current != null && _editableObject.Current.WarehouseDrugs.Count > 0)
            {
                _editableObject.Current.PharmacyId = _editableObject.Current.WarehouseDrugs[0].OrganizationId;
                _editableObject.Current.Budget = _editableObject.Current.WarehouseDrugs[0].Budget;
            }
            TypedView.BindingData.ResetBindings(false);
        }
    }
}
