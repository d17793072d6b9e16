/*
 * Presenter for a drug transfer document: it loads an InvoiceDocumentWP and its reference lists on
 * a background worker, binds them to the view, and handles saving, accepting, printing, deleting
 * and filtering HCUs by pharmacy. OnViewSet subscribes the view events and starts the load.
 * LoadEntityBck_DoWork returns most lists in one positional list, but stores the HCUs and the
 * pharmacy-to-HCU table straight into fields. LoadEntityBck_RunWorkerCompleted reads that list by
 * index, creates _editableObject, and decides by the user's organization whether the view is
 * editable, read-only or acceptable. Handlers that read _editableObject.Current depend on that
 * completion step having run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using GALBERIX.ValidationErrors;

using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.ConstRefs;
using GALBERIX.DorroDex.Entities.Documents;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.Documents.Purchase;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Warehouse;


namespace Client
{
    /// <summary>
    /// Контроллер документа перемещения ЛС
    /// </summary>
    internal class InvoiceWPPresenter : Presenter<IInvoiceWPView>
    {
        /// <summary>
        /// Created only in LoadEntityBck_RunWorkerCompleted; until then it is null and every
        /// handler that reads Current depends on the load having finished.
        /// </summary>
        protected EditableObject<InvoiceDocumentWP> _editableObject;

        // ХФУ, на которые осуществляется перемещения
        private List<OrganizationView> _hcus = new List<OrganizationView>();

        // Список выбранных ЛС
        private List<WarehouseDrugs> _inputDrugs = new List<WarehouseDrugs>();

        /// <summary>
        /// Pairs of Pharmacy_ID and HCU_ID returned by GetHcuPharmacyReference for the current
        /// user; filled during the background load and null before it.
        /// </summary>
        DataTable _hcuPhReference;

        protected override string GetCaption()
        {
            // Before the load completes there is no document, so only the generic caption can be
            // shown.
            if (_editableObject != null)
                return "Перемещение ЛС №" + _editableObject.Current.DocNumber + " от " +
                    _editableObject.Current.DocDate.ToShortDateString();
            else
                return "Перемещение ЛС";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();

            TypedView.Saving += new EventHandler(TypedView_Saving);
            TypedView.Accept += new EventHandler(TypedView_Accept);
            TypedView.Print += new EventHandler(TypedView_Print);
            TypedView.DeleteDocumen += new EventHandler(TypedView_DeleteDocument);
            TypedView.NewPharmacy += new Action<Guid>(TypedView_NewPharmacy);

            TypedView.ShowProgress = true;

            // DoWork receives Entity as e.Argument, which may be either the document itself or its
            // view row.
            RunAsyncLoad(Entity);
        }

        void TypedView_NewPharmacy(Guid pharmacyId)
        {
            // Without the reference table every loaded HCU is offered.
            if (_hcuPhReference == null)
                TypedView.ToHcuBindingSource.DataSource = _hcus;
            else
            {
                List<OrganizationView> hcuList = new List<OrganizationView>();
                // Keeps each HCU whose id appears next to the chosen pharmacy; e.g. rows (P1,H1),
                // (P1,H2), (P2,H1) with pharmacyId P1 give [H1, H2]. A pair listed twice adds that
                // HCU twice.
                foreach (System.Data.DataRow row in _hcuPhReference.Rows)
                {
                    if ((Guid?)row["Pharmacy_ID"] == pharmacyId)
                    {
                        foreach (OrganizationView hcu in _hcus)
                        {
                            if (hcu.Id == ((Guid?)row["HCU_ID"]).Value)
                                hcuList.Add(hcu);
                        }
                    }
                }
                TypedView.ToHcuBindingSource.DataSource = hcuList;
            }
            // Passing false refreshes the list items only, not the bound property schema.
            TypedView.ToHcuBindingSource.ResetBindings(false);
        }

        /// <summary>
        /// Удаление документа
        /// </summary>
        void TypedView_DeleteDocument(object sender, EventArgs e)
        {
            DialogResult res = MessageBox.Show("Вы действительно хотите удалить документ?", "Удаление",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            // Any answer other than Yes leaves the document untouched.
            if (res != DialogResult.Yes)
                return;

            try
            {
                // If Delete throws, other work items are not notified and the form stays open.
                _editableObject.Current.Delete();
                SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.DELETE);
                TypedView.Close();
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }

        void TypedView_Print(object sender, EventArgs e)
        {
            // A document that has never been saved has no id to look up, so printing does nothing.
            if (!_editableObject.Current.Id.HasValue) return;

            try
            {
                // Reloads the view row by id and takes the first match; an empty result throws and
                // is passed to OnException.
                InvoiceDocumentWPView view = Directory<InvoiceDocumentWPView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, _editableObject.Current.Id))[0];
                // Opens three report tabs in turn, differing only in the extra flag arguments
                // passed to Torg12ReportWorkItem.
                WorkItem wi = new Torg12ReportWorkItem(view);
                SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);

                wi = new Torg12ReportWorkItem(view, true);
                SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);

                wi = new Torg12ReportWorkItem(view, false, true);
                SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }

        private void TypedView_Accept(object sender, EventArgs e)
        {
            ((System.Windows.Forms.Control)TypedView).Enabled = false;

            // Only a pharmacy user whose organization is the document's PharmacyId may accept;
            // everyone else gets the warning. The view is disabled for the whole check and
            // re-enabled on every exit path.
            if (User.Instance.OrganizationTypeId == OrganizationType.Pharmacy && User.Instance.OrganizationId == _editableObject.Current.PharmacyId)
            {
                // When CheckAcceptDate returns false the user confirms; choosing No re-enables the
                // view and stops before Accept.
                if (!_editableObject.Current.CheckAcceptDate())
                {
                    DialogResult result = MessageBox.Show("Указанная дата принятия документа меньше текущей даты. Продолжить?",
                    "Внимание!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (result == DialogResult.No)
                    {
                        ((System.Windows.Forms.Control)TypedView).Enabled = true;
                        return;
                    }
                }

                // Second confirmation, for an accept date earlier than the document date.
                if (_editableObject.Current.AcceptDate < _editableObject.Current.DocDate)
                {
                    DialogResult result = MessageBox.Show("Указанная дата принятия меньше даты создания документа. Продолжить?",
                    "Внимание!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (result == DialogResult.No)
                    {
                        ((System.Windows.Forms.Control)TypedView).Enabled = true;
                        return;
                    }
                }

                try
                {
                    // After acceptance the accept date stays editable, and SaveComplete is raised
                    // as it is after a save.
                    _editableObject.Current.Accept();
                    TypedView.CanEditAcceptDate = true;

                    if (SaveComplete != null) SaveComplete(this, null);
                    MessageBox.Show("Перемещение принято!", "Результат перемещения", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                catch (Exception ex)
                {
                    OnException(ex);
                }
            }
            else
                MessageBox.Show("Нельзя проводить операции с ЛС из другой организации",
                    "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            ((System.Windows.Forms.Control)TypedView).Enabled = true;
        }

        /// <summary>
        /// Обработка запроса на загрузку документа
        /// </summary>
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            // Order matters: 0 document, 1 divisions, 2 drugs, 3 producers, 4 pharmacies, 5
            // purchase types; RunWorkerCompleted reads the results by these indexes.
            List<object> results = new List<object>();

            InvoiceDocumentWP inv;

            // Any other argument type throws ProgramLogicException, which reaches
            // RunWorkerCompleted as e.Error.
            if (e.Argument is InvoiceDocumentWP)
                inv = (InvoiceDocumentWP)e.Argument;
            else if (e.Argument is InvoiceDocumentWPView)
                inv = (InvoiceDocumentWP)((InvoiceDocumentWPView)e.Argument).GetExtendEntity();
            else
                throw new ProgramLogicException("Передан неверный тип объекта");

            results.Add(inv);

            // For a saved document the lines are reloaded and replace WarehouseDrugs; a new
            // document keeps its list, to which SetWarehouseDrugs later appends.
            if (inv.Id != null)
            {
                List<DocumentDrugs> drugs = Directory<DocumentDrugs>.Get(Proxy.Instance, new Condition("_documentId", Comparison.Equal, inv.Id));
                inv.WarehouseDrugs = new List<WarehouseDrugs>();

                foreach (DocumentDrugs docdrug in drugs)
                    inv.WarehouseDrugs.Add(docdrug.ConvertToWarehouseDrugs());
            }

            List<WarehouseDivision> whDivs = Directory<WarehouseDivision>.Get(Proxy.Instance, null);
            results.Add(whDivs);

            List<DrugView> drugsList = Directory<DrugView>.Get(Proxy.Instance, null);
            results.Add(drugsList);

            List<OrganizationView> producers = Directory<OrganizationView>.Get(Proxy.Instance,
                new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Producer));
            results.Add(producers);

            List<OrganizationView> pharms = Directory<OrganizationView>.Get(Proxy.Instance,
                new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Pharmacy));
            results.Add(pharms);

            // Stored in fields rather than in results, so TypedView_NewPharmacy can use them
            // later.
            _hcus = Directory<OrganizationView>.Get(Proxy.Instance,
                new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Hcu));

            _hcuPhReference = Proxy.Instance.GetHcuPharmacyReference(User.Instance.UserId).Tables[0];

            List<PurchaseType> pturs = Directory<PurchaseType>.Get(Proxy.Instance, null);
            results.Add(pturs);

            e.Result = results;
        }

        /// <summary>
        /// Обработка полученных данных
        /// </summary>
        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            TypedView.ShowProgress = false;

            // On error nothing is bound and _editableObject stays unset.
            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }

            InvoiceDocumentWP inv = (InvoiceDocumentWP)(((List<object>)e.Result)[0]);

            _editableObject = new EditableObject<InvoiceDocumentWP>(inv);
            Entity = _editableObject.Current;

            TypedView.WarehouseDivisionsBindingSource.DataSource = ((List<object>)e.Result)[1];
            TypedView.DrugsBindingSource.DataSource = ((List<object>)e.Result)[2];
            TypedView.ProducersBindingSource.DataSource = ((List<object>)e.Result)[3];
            TypedView.OrganizationViewBindingSource.DataSource = ((List<object>)e.Result)[4];
            // The budget list comes from ConstDirectory, not from the background load.
            TypedView.BudgetBindingSource.DataSource = ConstDirectory.Inst.FinSource;

            TypedView.PurchaseTypeBindingSource.DataSource = ((List<object>)e.Result)[5];

            // Существующий документ
            if (_editableObject.Current.Id.HasValue)
            {
                // For a new document this is not called, so the HCU list is not bound here.
                if (_editableObject.Current.PharmacyId != null)
                    TypedView_NewPharmacy(_editableObject.Current.PharmacyId.Value);

                // Accepted: the document's pharmacy may edit only the accept date, others get
                // read-only. Not accepted: the warehouse organization edits; the document's
                // pharmacy gets today's accept date and may accept. Other users get neither flag
                // set here.
                _editableObject.Current.Saved = true;
                if (_editableObject.Current.Accepted)
                {
                    if (User.Instance.OrganizationId == _editableObject.Current.PharmacyId)
                        TypedView.CanEditAcceptDate = true;
                    else
                        TypedView.ReadOnly = true;
                }
                else if (User.Instance.OrganizationId == ConstDirectory.Inst.WarehouseId)
                    TypedView.ReadOnly = false;
                else if (User.Instance.OrganizationId == _editableObject.Current.PharmacyId)
                {
                    _editableObject.Current.AcceptDate = DateTime.Today;
                    TypedView.CanAccept = true;
                }
            }
            // Новый документ
            else
            {
                _editableObject.Current.Saved = false;
                // InputDrugs must be assigned before the load completes to end up in the new
                // document.
                SetWarehouseDrugs(_inputDrugs);
                TypedView.ReadOnly = false;
            }

            TypedView.BindingData.DataSource = _editableObject.Current;

            // Subscribed only after the data source is set; from then on any view change clears
            // Saved.
            TypedView.ValueChanged += new EventHandler(TypedView_ValueChanged);
        }

        void TypedView_ValueChanged(object sender, EventArgs e)
        {
            _editableObject.Current.Saved = false;
        }

        /// <summary>
        /// Raised with null arguments after a successful save or acceptance.
        /// </summary>
        public event EventHandler SaveComplete;

        void TypedView_Saving(object sender, EventArgs e)
        {
            ((System.Windows.Forms.Control)TypedView).Enabled = false;

            TryToSaveEntity();
        }

        protected override void TryToSaveEntity()
        {
            // If CheckDocumentDate fails the user confirms; No re-enables the view and skips
            // saving.
            if (!_editableObject.Current.CheckDocumentDate())
            {
                DialogResult result = MessageBox.Show("Указанная дата создания документа меньше текущей даты. Продолжить?",
                "Внимание!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.No)
                {
                    ((System.Windows.Forms.Control)TypedView).Enabled = true;
                    return;
                }
            }

            try
            {
                // exists is true when the document had no id before Save, which selects ADD;
                // otherwise SAVE. It is read before Save so it reflects the state before saving.
                bool exists = !_editableObject.Current.Id.HasValue;

                _editableObject.Current.Save();

                // Commits the wrapper's edit, then ResetBindings(true) rereads both values and
                // property metadata.
                _editableObject.EndEdit();
                TypedView.BindingData.ResetBindings(true);

                SmartApplication.Instance.UpdateWorkItems(_editableObject.Current,
                    exists ? EntityAction.ADD : EntityAction.SAVE);

                if (SaveComplete != null)
                    SaveComplete(this, null);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }

            ((System.Windows.Forms.Control)TypedView).Enabled = true;
        }

        /// <summary>
        /// Drugs used to fill a new document; read only when the load completes for a document
        /// without an id.
        /// </summary>
        public List<WarehouseDrugs> InputDrugs
        {
            get { return _inputDrugs; }
            set { _inputDrugs = value; }
        }

        /// <summary>
        /// Each line is cloned so the caller's objects are not modified; CountToReplace must have a
        /// value, otherwise .Value throws InvalidOperationException.
        /// </summary>
        private void SetWarehouseDrugs(List<WarehouseDrugs> drugs)
        {
            foreach (WarehouseDrugs drug in drugs)
            {
                WarehouseDrugs wh = (WarehouseDrugs)drug.Clone();
                wh.DecimalCount = drug.CountToReplace.Value;
                _editableObject.Current.WarehouseDrugs.Add(wh);
            }

            // The header budget and division are taken from the first line only; e.g. a first line
            // from division D with budget B sets D and B on the document.
            if (_editableObject != null && _editableObject.Current != null
                    && _editableObject.Current.WarehouseDrugs.Count > 0)
            {
                _editableObject.Current.Budget = _editableObject.Current.WarehouseDrugs[0].Budget;
                _editableObject.Current.WarehouseDivisionId = _editableObject.Current.WarehouseDrugs[0].WarehouseDivisionID;
            }

            TypedView.BindingData.ResetBindings(true);
        }
    }
}
