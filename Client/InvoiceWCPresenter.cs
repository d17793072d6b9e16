/*
 * Drives the view for returning drugs to a supplier with the same load-then-bind flow. OnViewSet
 * starts a background load, LoadEntityBck_DoWork gathers the document, its stored lines and four
 * reference lists, and LoadEntityBck_RunWorkerCompleted binds them. A document without an Id is
 * seeded from ContractorId and InputDrugs, so both must be set before the load completes. Saving
 * disables the view, optionally confirms the document date, persists the document, notifies other
 * work items and raises SaveComplete, then enables the view again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using GALBERIX.ValidationErrors;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Directories;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Documents;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.ConstRefs;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Warehouse;


using System.IO;

namespace Client
{
    class InvoiceWCPresenter : Presenter<IInvoiceWCView>
    {
        /// <summary>
        /// Объект, за которым мы следим
        /// </summary>
        protected EditableObject<InvoiceDocumentWC> _editableObject;
        protected override string GetCaption()
        {
            if (_editableObject != null)
                return "Возврат ЛС поставщику №" + _editableObject.Current.DocNumber + " от " + _editableObject.Current.DocDate.ToShortDateString();
            else
                return "Возврат ЛС поставщику";
        }
        /// <summary>
        /// Wires save and print, shows progress and starts the background load with the current
        /// Entity.
        /// </summary>
        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.Saving += this.TypedView_Saving;
            TypedView.Print += new EventHandler(TypedView_Print);
            TypedView.ShowProgress = true;
            RunAsyncLoad(Entity);
        }

        /// <summary>
        /// Only acts on a stored document. It fetches the document view by Id again for each of
        /// three Torg12 reports, opened in turn with different constructor flags. If the lookup
        /// returns nothing, [0] throws and OnException reports it, and any report already opened
        /// stays open.
        /// </summary>
        void TypedView_Print(object sender, EventArgs e)
        {
            WorkItem wi;
            if (_editableObject.Current.Id != null)
            {
                try
                {
                    wi = new Torg12ReportWorkItem(Directory<InvoiceDocumentWCView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, _editableObject.Current.Id))[0]);
                    SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
                    wi = new Torg12ReportWorkItem(Directory<InvoiceDocumentWCView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, _editableObject.Current.Id))[0], true);
                    SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
                    wi = new Torg12ReportWorkItem(Directory<InvoiceDocumentWCView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, _editableObject.Current.Id))[0], false, true);
                    SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
                }
                catch (Exception ex)
                {
                    OnException(ex);
                }
            }
        }

        /// <summary>
        /// Any other argument type throws ProgramLogicException. The background worker hands that
        /// to RunWorkerCompleted as e.Error, where OnException reports it. Result order: 0
        /// document, 1 warehouses, 2 drugs, 3 producers, 4 vendors.
        /// </summary>
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            List<object> result = new List<object>();
            InvoiceDocumentWC document;
            if (e.Argument is InvoiceDocumentWC)
                document = (InvoiceDocumentWC)e.Argument;
            else if (e.Argument is InvoiceDocumentWCView)
                document = (InvoiceDocumentWC)((InvoiceDocumentWCView)e.Argument).GetExtendEntity();
            else
                throw new ProgramLogicException("Передан неверный тип объекта");

            result.Add(document);

            //Если открываем существующий документ - прогрузим строки из БД
            if (document.Id != null)
            {
                List<DocumentDrugs> dd = Directory<DocumentDrugs>.Get(Proxy.Instance, new Condition("_documentId", Comparison.Equal, document.Id));
                // Replaces whatever lines the entity carried with the converted stored
                // DocumentDrugs rows.
                document.WarehouseDrugs = new List<WarehouseDrugs>();
                foreach (DocumentDrugs wd in dd)
                    document.WarehouseDrugs.Add(wd.ConvertToWarehouseDrugs());
            }

            List<WarehouseDivision> sourceWarehouseDivision = Directory<WarehouseDivision>.Get(Proxy.Instance, null);
            result.Add(sourceWarehouseDivision);

            List<DrugView> drugs = Directory<DrugView>.Get(Proxy.Instance, null);
            result.Add(drugs);
            
            List<OrganizationView> producers = Directory<OrganizationView>.Get(Proxy.Instance, new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Producer));
            result.Add(producers);
	    
	          List<OrganizationView> vendors = Directory<OrganizationView>.Get(Proxy.Instance, new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Vendor));
            result.Add(vendors);
            

            e.Result = result;
        }
        /// <summary>
        /// Progress is hidden first so that it is cleared on the error path too. On error nothing
        /// is bound and _editableObject stays null.
        /// </summary>
        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            TypedView.ShowProgress = false;
            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }
            InvoiceDocumentWC doc = (InvoiceDocumentWC)((List<object>)e.Result)[0];
            _editableObject = new EditableObject<InvoiceDocumentWC>(doc);
            Entity = _editableObject.Current;
            TypedView.WarehouseDivisionsBindingSource.DataSource = ((List<object>)e.Result)[1];
            TypedView.DrugsBindingSource.DataSource = ((List<object>)e.Result)[2];
            TypedView.ProducersBindingSource.DataSource = ((List<object>)e.Result)[3];
	    TypedView.OrganizationViewBindingSource.DataSource = ((List<object>)e.Result)[4];
        TypedView.BudgetBindingSource.DataSource = ConstDirectory.Inst.FinSource;

        TypedView.ValueChanged += new EventHandler(TypedView_ValueChanged);
        // The preset contractor is applied only to a new document, so a stored one keeps its own.
        if (_editableObject.Current.Id == null)
            _editableObject.Current.ContractorId = _contractorId;
            TypedView.BindingData.DataSource = _editableObject.Current;
            TypedView.ValueChanged += TypedView_ValueChanged;
            // A stored document starts as saved with the view in its completed state. A new one
            // starts unsaved and receives lines from InputDrugs.
            if (_editableObject.Current.Id != null)
            {
                _editableObject.Current.Saved = true;
                TypedView.WCComplete(true);
            }
            else
            {
                _editableObject.Current.Saved = false;

                SetWarehouseDrugs(_inputDrugs);
                
            }
        }



        void TypedView_ValueChanged(object sender, EventArgs e)
        {
            _editableObject.Current.Saved = false;
        }
        private EventHandler _saveComplete;

	//Что-то происходит после завершении сохранения
	public event EventHandler SaveComplete {
		add {
			_saveComplete = (EventHandler)System.Delegate.Combine(_saveComplete, value);
		}
		remove {
			_saveComplete = (EventHandler)System.Delegate.Remove(_saveComplete, value);
		}
	} 
        /// <summary>
        /// The view stays disabled while saving, and TryToSaveEntity enables it again on every
        /// path, including when the user cancels at the date prompt.
        /// </summary>
        private void TypedView_Saving(object sender, EventArgs e)
        {
            ((Control)TypedView).Enabled = false;

            TryToSaveEntity();
        }


        /// <summary>
        /// When CheckDocumentDate fails the user is asked to confirm, and No returns without
        /// saving. isNew is read before Save, so other work items get ADD for a document that had
        /// no Id and SAVE otherwise. Any exception from saving, notifying or SaveComplete handlers
        /// goes to OnException and skips WCComplete, and the view is enabled again either way.
        /// </summary>
        protected override void TryToSaveEntity()
        {
            if (!_editableObject.Current.CheckDocumentDate())
            {
                System.Windows.Forms.DialogResult dlr = MessageBox.Show("Указанная дата создания документа меньше текущей даты. Продолжить?",
                                "Внимание!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dlr == System.Windows.Forms.DialogResult.No)
                {
                    ((Control)TypedView).Enabled = true;
                    return;
                }
            }

            try
            {
                bool isNew = _editableObject.Current.Id == null;

                _editableObject.Current.Save();
                _editableObject.EndEdit();
                TypedView.BindingData.ResetBindings(true);


                SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, isNew ? EntityAction.ADD : EntityAction.SAVE);

                if (_saveComplete != null)
                    _saveComplete(this, null);

                TypedView.WCComplete(true);
            }
            catch (Exception e)
            {
                OnException(e);
            }

            ((Control)TypedView).Enabled = true;
        }

        /// <summary>
        /// Drugs used to seed lines for a new document. They are read once, when the load
        /// completes.
        /// </summary>
        List<WarehouseDrugs> _inputDrugs = new List<WarehouseDrugs>();


        public List<WarehouseDrugs> InputDrugs
        {
            get { return _inputDrugs; }
            set
            {

                _inputDrugs = value;
                
                
            }
        }
        
        
        /// <summary>
        /// Contractor assigned to a new document when the load completes. It is ignored for a
        /// stored one.
        /// </summary>
        private Guid? _contractorId;
        
        public Guid? ContractorId
        {
            get { return _contractorId; }
            set { _contractorId = value; }
        }
        
        
        /// <summary>
        /// Appends a clone of each input drug with DecimalCount set to its CountToReplace. A null
        /// CountToReplace makes .Value throw InvalidOperationException, which this method does not
        /// catch. If any lines exist afterwards, the document's Budget and WarehouseDivisionId come
        /// from the first one: lines from division A then B give A.
        /// </summary>
        private void SetWarehouseDrugs(List<WarehouseDrugs> drugs)
        {
            WarehouseDrugs _wd;
            foreach (WarehouseDrugs _dd in drugs)
            {
                _wd = (WarehouseDrugs)_dd.Clone();
                _wd.DecimalCount = _dd.CountToReplace.Value;
                _editableObject.Current.WarehouseDrugs.Add(_wd);
            }

            if (_editableObject != null && _editableObject.Current != null && _editableObject.Current.WarehouseDrugs.Count > 0)
            {
                _editableObject.Current.Budget = _editableObject.Current.WarehouseDrugs[0].Budget;
                _editableObject.Current.WarehouseDivisionId = _editableObject.Current.WarehouseDrugs[0].WarehouseDivisionID;
            }
            TypedView.BindingData.ResetBindings(false);

        }
    }
}
