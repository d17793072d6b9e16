/*
 * Drives the edit form for a document that moves warehouse drug lines from a source pharmacy to a
 * destination pharmacy. OnViewSet wires the view's events and starts a background load:
 * LoadEntityBck_DoWork fetches the document and its lookup lists into a positional list.
 * LoadEntityBck_RunWorkerCompleted unpacks that list by index, wraps the document in an
 * EditableObject and sets edit rights by comparing the user's organization with the source and
 * destination pharmacies. Save and Accept disable the view while they run and raise SaveComplete.
 * _hcuList and _hcu are filled during the load and later used to filter destination HCUs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Documents;
using GALBERIX.DorroDex.ClientProxy;
using System.ComponentModel;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.Person;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Prescriptions;
using GALBERIX.DorroDex.Entities.ConstRefs;

namespace Client
{
	internal class InvoicePPPresenter : Presenter<IInvoicePPView>
	{
		/// <summary>
		/// Stays null until the background load completes; GetCaption checks for that, but the
		/// event handlers assume loading has finished.
		/// </summary>
		protected EditableObject<InvoiceDocumentPP> _editableObject;
		/// <summary>
		/// Backing delegate for SaveComplete. It is raised after a successful Accept, and after a
		/// save only when the user belongs to the source pharmacy.
		/// </summary>
		private event EventHandler _saveComplete;
		/// <summary>
		/// Every pharmacy-to-HCU association, unfiltered. It is loaded on the worker thread and
		/// read by TypedView_DestPharmacyChanged.
		/// </summary>
		private List<HcuPharmacyAssociation> _hcuList;
		private List<OrganizationView> _hcu;
		/// <summary>
		/// Seed lines for a new document. The completion handler reads element zero, so a new
		/// document needs at least one item here.
		/// </summary>
		private List<WarehouseDrugs> _inputDrugs = new List<WarehouseDrugs>();

        /// <summary>
        /// Возвращает название документа
        /// </summary>
        /// <returns></returns>
		protected override string GetCaption()
		{
			// Before loading finishes only the plain title is shown; afterwards the document
			// number and short date are appended.
			if (_editableObject != null)
                return "Перемещение ЛС №" + _editableObject.Current.DocNumber + " от " + _editableObject.Current.DocDate.ToShortDateString();
            else
                return "Перемещение ЛС";
        }

        /// <summary>
        /// Подключение событий
        /// </summary>
		protected override void OnViewSet()
		{
			base.OnViewSet();
			TypedView.Saving += TypedView_Saving;
			TypedView.Accept += TypedView_Accept;
			TypedView.Print += TypedView_Print;
			TypedView.DeleteDocument += TypedView_DeleteDocument;
            TypedView.DestPharmacyChanged += TypedView_DestPharmacyChanged;
            // The progress indicator stays on until LoadEntityBck_RunWorkerCompleted turns it off.
            TypedView.ShowProgress = true;
			RunAsyncLoad(Entity);
		}

        private void TypedView_DestPharmacyChanged(object sender, EventArgs e)
        {
            // The sender carries the selected pharmacy Guid rather than a control, so unboxing
            // fails for any other type.
            Guid pharmacyId = (Guid)sender;
            // With no associations loaded, the destination HCU list keeps its previous contents.
            if (_hcuList.Count > 0)
            {
                List<OrganizationView> lauView = new List<OrganizationView>();
                // For example, if pharmacy P is linked to H1 and H2 and _hcu holds H1, H2 and H3,
                // the list becomes H1, H2. A repeated association adds its HCU twice.
                foreach (HcuPharmacyAssociation hpa in _hcuList)
                {
                    if (hpa.PharmacyId == pharmacyId)
                    {
                        foreach (OrganizationView ov in _hcu)
                        {
                            // HcuId is nullable, and reading Value on an association without an
                            // HCU throws.
                            if (ov.Id == hpa.HcuId.Value)
                            {
                                lauView.Add(ov);
                            }
                        }
                    }
                }
                TypedView.DestHcuBindingSource.DataSource = lauView;
            }
        }

        private void TypedView_DeleteDocument(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("Вы действительно хотите удалить документ?", "Удаление", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.Yes)
            {
                try
                {
                    _editableObject.Current.Delete();
                    // The application is told about the DELETE only after the server call
                    // succeeds; on failure the form stays open.
                    SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.DELETE);
                    TypedView.Close();
                }
                catch (Exception ex)
                {
                    OnException(ex);
                }
            }
        }

        private void TypedView_Print(object sender, EventArgs e)
        {
            // Printing needs a stored Id because the report record is looked up by _id; an unsaved
            // document only gets a message.
            if (_editableObject.Current.Id.HasValue)
            {
                try
                {
                    // Takes the first matching view record; an empty result throws and is handled
                    // by OnException.
                    WorkItem workItem = new Torg12ReportWorkItem(Directory<InvoiceDocumentPPView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, _editableObject.Current.Id))[0]);
                    SmartApplication.Instance.TabWorkspace.ShowWorkItem(workItem);
                }
                catch (Exception ex)
                {
                    OnException(ex);
                }
            }
            else
            {
                MessageBox.Show("Необходимо сохранитьь документ", "Печать", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void TypedView_Accept(object sender, EventArgs e)
        {
            ((System.Windows.Forms.Control)TypedView).Enabled = false;
            // Acceptance is allowed only for a pharmacy user whose organization is the document's
            // destination; anyone else gets the same warning.
            if (User.Instance.OrganizationTypeId == OrganizationType.Pharmacy)
            {
                if (User.Instance.OrganizationId == _editableObject.Current.DestinationPharmacyId)
                {
                    // When CheckAcceptDate returns false the user is asked to confirm, and
                    // answering No aborts without accepting.
                    if (!_editableObject.Current.CheckAcceptDate())
                    {
                        DialogResult result = MessageBox.Show("Указанная дата принятия документа меньше текущей даты. Продолжить?", "Внимание!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (result == DialogResult.No)
                        {
                            ((System.Windows.Forms.Control)TypedView).Enabled = true;
                            return;
                        }
                    }
                    // A second, separate confirmation covers an accept date earlier than the
                    // document date, so both prompts can appear in turn.
                    if (_editableObject.Current.AcceptDate < _editableObject.Current.DocDate)
                    {
                        DialogResult result = MessageBox.Show("Указанная дата принятия меньше даты создания документа. Продолжить?", "Внимание!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (result == DialogResult.No)
                        {
                            ((System.Windows.Forms.Control)TypedView).Enabled = true;
                            return;
                        }
                    }
                    try
                    {
                        _editableObject.Current.Accept();
                        // After acceptance only the accept date stays editable, matching the
                        // accepted-document branch of the load.
                        TypedView.CanEditAcceptDate = true;
                        //Обновление формы приходного документа
                        if (_saveComplete != null)
                            _saveComplete(this, null);
                        MessageBox.Show("Перемещение принято!", "Результат перемещения", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch (Exception ex)
                    {
                        OnException(ex);
                    }
                }
                else
                {
                    MessageBox.Show("Нельзя проводить операции с ЛС из другой организации", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                MessageBox.Show("Нельзя проводить операции с ЛС из другой организации", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            ((System.Windows.Forms.Control)TypedView).Enabled = true;
        }

        /// <summary>
        /// Загрузка формы
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
		{
            // Runs on a worker thread. The result list is positional: 0 document, 1 drugs, 2
            // producers, 3 pharmacies, 4 releasing employees, 5 accepting employees, 6 HCUs. That
            // order must match the indexes read in LoadEntityBck_RunWorkerCompleted.
            List<object> TypedData = new List<object>();
            InvoiceDocumentPP findDocument = null;
            // The argument must be either the full document or its view, which is expanded through
            // GetExtendEntity.
            if (e.Argument is InvoiceDocumentPP)
            {
                findDocument = (InvoiceDocumentPP)e.Argument;
            }
            else if (e.Argument is InvoiceDocumentPPView)
            {
                List<Condition> listCondition = new List<Condition>();
                listCondition.Add(new Condition("_id", Comparison.Equal, ((InvoiceDocumentPPView)e.Argument).Id));
                findDocument = (InvoiceDocumentPP)((InvoiceDocumentPPView)e.Argument).GetExtendEntity();
            }
            TypedData.Add(findDocument);

            // A stored document gets its drug lines from DocumentDrugs by _documentId, converted
            // and appended to WarehouseDrugs.
            if (findDocument.Id.HasValue)
            {
                List<DocumentDrugs> drugs = Directory<DocumentDrugs>.Get(Proxy.Instance, new Condition("_documentId", Comparison.Equal, findDocument.Id));
                foreach (DocumentDrugs dd in drugs)
                {
                    findDocument.WarehouseDrugs.Add(dd.ConvertToWarehouseDrugs());
                }
            }

            // These shared fields are written here off the UI thread, before the view can raise
            // DestPharmacyChanged from bound data.
            _hcuList = Directory<HcuPharmacyAssociation>.Get(Proxy.Instance, null);
            _hcu = Directory<OrganizationView>.Get(Proxy.Instance, new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Hcu));
			//static data
			List<DrugView> listDrug = Directory<DrugView>.Get(Proxy.Instance, null);
            List<OrganizationView> listProducer = Directory<OrganizationView>.Get(Proxy.Instance, new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Producer));
            List<OrganizationView> listOrg = Directory<OrganizationView>.Get(Proxy.Instance, new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Pharmacy));

            TypedData.Add(listDrug);
            TypedData.Add(listProducer);
            TypedData.Add(listOrg);
            // Releasing employees come from the source pharmacy, or from the user's own
            // organization when no source is set yet, as on a new document.
            List<Employee> listEmpl = Directory<Employee>.Get(Proxy.Instance, new Condition("_organizationId", Comparison.Equal, (findDocument.SourcePharmacyId.HasValue ? findDocument.SourcePharmacyId.Value : User.Instance.OrganizationId)));
            TypedData.Add(listEmpl);
            List<Employee> listEmpl2 = null;
            // For example, if the user belongs to the source pharmacy and no destination is
            // chosen, the user's own employees are loaded. If neither condition holds, index 5
            // stays null.
            if (findDocument.DestinationPharmacyId != null || ((findDocument.SourcePharmacyId != null) && (User.Instance.OrganizationId == findDocument.SourcePharmacyId)))
            {
                listEmpl2 = Directory<Employee>.Get(Proxy.Instance, new Condition("_organizationId", Comparison.Equal, (findDocument.DestinationPharmacyId != null ? findDocument.DestinationPharmacyId.Value : User.Instance.OrganizationId)));
            }
            TypedData.Add(listEmpl2);
            // The same HCU query as above is repeated so the view receives its own list at index
            // 6.
            List<OrganizationView> hcuList = Directory<OrganizationView>.Get(Proxy.Instance, new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Hcu));
            TypedData.Add(hcuList);

            e.Result = TypedData;
        }

        /// <summary>
        /// Подготовка документа
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            TypedView.ShowProgress = false;
            // A load error stops here, before _editableObject is created, so it remains null.
            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }
            List<object> result = (List<object>)e.Result;
            InvoiceDocumentPP invDoc = (InvoiceDocumentPP)result[0];
            _editableObject = new EditableObject<InvoiceDocumentPP>(invDoc);
            // Entity is replaced so the caption and the base presenter see the loaded document.
            Entity = _editableObject.Current;
            TypedView.DrugsBindingSource.DataSource = result[1];
            TypedView.ProducersBindingSource.DataSource = result[2];
            TypedView.OrganizationViewBindingSource.DataSource = result[3];
            TypedView.BudgetBindingSource.DataSource = ConstDirectory.Inst.FinSource;
            List<Employee> listEmpl = (List<Employee>)result[4];
            List<Employee> listEmpl2 = (List<Employee>)result[5];
            TypedView.ReleaseEmployeeBindingSource.DataSource = listEmpl;
            TypedView.AcceptedEmployeeBindingSource.DataSource = listEmpl2;
            TypedView.SourceHcuBindingSource.DataSource = result[6];
            if (_editableObject.Current.Id != null)
            {
                _editableObject.Current.Saved = true;
                // An accepted document is read-only except that the destination pharmacy may still
                // edit the accept date.
                if (_editableObject.Current.Accepted == true)
                {
                    if (User.Instance.OrganizationId == _editableObject.Current.DestinationPharmacyId)
                        TypedView.CanEditAcceptDate = true;
                    else
                        TypedView.ReadOnly = true;
                }
                else
                {
                    // For an unaccepted document, the source pharmacy edits everything except the
                    // destination HCU. A user from any other organization gets no extra rights.
                    if ((User.Instance.OrganizationId == _editableObject.Current.SourcePharmacyId))
                    {
                        TypedView.ReadOnly = false;
                        TypedView.CanEditDestinationHCU = false;
                    }
                    else if ((User.Instance.OrganizationId == _editableObject.Current.DestinationPharmacyId))
                    {
                        // The destination user gets today's accept date. Their organization equals
                        // DestinationPharmacyId here, so listEmpl2 was loaded and is not null.
                        _editableObject.Current.AcceptDate = DateTime.Today;
						if(!_editableObject.Current.Accepted && listEmpl2.Find(new Predicate<Employee>(EmployeeMatch))!=null)
							_editableObject.Current.AcceptedEmployeeID = User.Instance.EmployeeId;
                        TypedView.CanAccept = true;
                        TypedView.CanEditDestinationHCU = true;
                    }
                }
            }
            else
            {
				// A new document takes its source HCU from the first input line and copies all
				// input lines into the document.
				TypedView.SourceHCUEditValue = InputDrugs[0].HcuId;
				SetWarehouseDrugs(InputDrugs);
				TypedView.ReadOnly = false;
                TypedView.CanEditDestinationHCU = false;
                _editableObject.Current.Saved = false;
                // The releasing employee is preset to the current user only if that employee
                // belongs to the source organization's list.
                if (listEmpl.Find(new Predicate<Employee>(EmployeeMatch)) != null)
				    _editableObject.Current.ReleaseEmployeeID = User.Instance.EmployeeId;
            }
            TypedView.BindingData.DataSource = _editableObject.Current;
			// Subscribing only after setup means the line additions above do not clear Saved.
			TypedView.DrugChanged += TypedView_ValueChanged;
        }

		/// <summary>
		/// Predicate used with List.Find to check whether the current user's employee is in a
		/// loaded list.
		/// </summary>
		private bool EmployeeMatch(Employee employee)
		{
			if (employee.Id == User.Instance.EmployeeId)
				return true;
			else
				return false;
		}

		private void TypedView_ValueChanged(object sender, EventArgs e)
		{
            // Any drug change marks the document unsaved again.
            _editableObject.Current.Saved = false;
		}

		/// <summary>
		/// Explicit accessors over the private delegate let the presenter null-check and invoke it
		/// directly.
		/// </summary>
		public event EventHandler SaveComplete
		{
			add
			{
				_saveComplete += value;
			}
			remove
			{
				_saveComplete -= value;
			}
		}

		/// <summary>
		/// Сохранение документа
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void TypedView_Saving(object sender, EventArgs e)
		{
			((System.Windows.Forms.Control)TypedView).Enabled = false;
			// The view is re-enabled inside TryToSaveEntity on every path, including a declined
			// date prompt.
			TryToSaveEntity();
		}

		/// <summary>
		/// Проверка документа и сохранение
		/// </summary>
		protected override void TryToSaveEntity()
		{
			try
			{
				// When CheckDocumentDate returns false the user must confirm, and answering No
				// cancels the save.
				if (!_editableObject.Current.CheckDocumentDate())
				{
					DialogResult result = MessageBox.Show("Указанная дата создания документа меньше текущей даты. Продолжить?", "Внимание!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					if (result == DialogResult.No)
					{
						((System.Windows.Forms.Control)TypedView).Enabled = true;
						return;
					}
				}
				// This is read before Save so the work-item action reflects whether the document
				// had an Id when saving began: ADD if not, SAVE otherwise.
				bool isNew = _editableObject.Current.Id == null;
				_editableObject.Current.Save();
				// Commits the edit on the wrapper and refreshes the bound controls with the stored
				// values.
				_editableObject.EndEdit();
				TypedView.BindingData.ResetBindings(false);
				// Work items are updated and SaveComplete is raised only for the source pharmacy;
				// saves by other organizations complete silently.
				if (User.Instance.OrganizationId == _editableObject.Current.SourcePharmacyId)
				{
					if (isNew)
						SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.ADD);
					else
						SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.SAVE);
                    if (_saveComplete != null)
                        _saveComplete(this, null);
				}
			}
			catch (Exception ex)
			{
				OnException(ex);
			}
			((System.Windows.Forms.Control)TypedView).Enabled = true;
		}

		/// <summary>
		/// Must be filled before the load completes for a new document, since the completion
		/// handler reads it then.
		/// </summary>
		public List<WarehouseDrugs> InputDrugs
		{
			get { return _inputDrugs; }
			set { _inputDrugs = value; }
		}

		/// <summary>
		/// Each input line is cloned, and its quantity is taken from CountToReplace, which must
		/// have a value. For example, a line with CountToReplace 5 becomes a document line with
		/// DecimalCount 5.
		/// </summary>
		private void SetWarehouseDrugs(List<WarehouseDrugs> drugs)
		{
			WarehouseDrugs drug;
			foreach (WarehouseDrugs p in drugs)
			{
				drug = (WarehouseDrugs)p.Clone();
				drug.DecimalCount = p.CountToReplace.Value;
				_editableObject.Current.WarehouseDrugs.Add(drug);
			}
			if (_editableObject != null && _editableObject.Current != null && _editableObject.Current.WarehouseDrugs.Count > 0)
			{
				// Source pharmacy and budget come from the first line, so all input lines are
				// expected to share them.
				_editableObject.Current.SourcePharmacyId = _editableObject.Current.WarehouseDrugs[0].OrganizationId;
				_editableObject.Current.Budget = _editableObject.Current.WarehouseDrugs[0].Budget;
			}
			TypedView.BindingData.ResetBindings(false);
		}
    }
}
