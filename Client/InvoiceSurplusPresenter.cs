/*
 * Drives the view for editing a surplus act. OnViewSet wires the view's events and starts a
 * background load. LoadEntityBck_DoWork fetches the document and its reference lists into a
 * positional result list, and LoadEntityBck_RunWorkerCompleted binds them; a document without an
 * Id is filled from InputPositions. The Saved flag on the current document is the shared state:
 * loading a stored document or saving sets it, any view edit or drug-line change clears it, and
 * printing only proceeds while it is set. TryToSaveEntity persists the document, locks the
 * warehouse choice and raises SaveComplete, while deleting asks for confirmation and raises
 * DeleteComplete.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using GALBERIX.ValidationErrors;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Documents;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.Directories;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.ConstRefs;
using GALBERIX.DorroDex.Entities.Warehouse;
using GALBERIX.DorroDex.Entities.Inventory;
using GALBERIX.DorroDex.Entities.Organizations;

namespace Client
{
    class InvoiceSurplusPresenter : Presenter<IInvoiceSurplusView>
    {
        private EventHandler _saveComplete;
        private EventHandler _deleteComplete;
        /// <summary>
        /// Wraps the document being edited. It stays null until the background load completes,
        /// which is why GetCaption checks it before reading Current.
        /// </summary>
        protected EditableObject<InvoiceDocumentSurplus> _editableObject;
        /// <summary>
        /// Inventory positions turned into surplus lines, but only when the loaded document has no
        /// Id, so the list must be assigned before the background load finishes.
        /// </summary>
        private List<InventoryPosition> _positions = new List<InventoryPosition>();
        public List<InventoryPosition> InputPositions
        {
            get { return _positions; }
            set { _positions = value; }
        }

        /// <summary>
        /// Shows the act's number and date once the document is loaded, and the plain title before
        /// that.
        /// </summary>
        protected override string GetCaption()
        {
            if (_editableObject != null)
                return "Акт излишков №" + _editableObject.Current.DocNumber + " от " + _editableObject.Current.DocDate.ToShortDateString();
            else
                return "Акт излишков";
        }

        /// <summary>
        /// The progress indicator turned on here is turned off at the start of
        /// LoadEntityBck_RunWorkerCompleted, on both the success and error paths.
        /// </summary>
        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.Saving += new EventHandler(TypedView_Saving);
            TypedView.Print += new EventHandler(TypedView_Print);
            TypedView.AddCertificate += new EventHandler(TypedView_AddCertificate);
            TypedView.Delete += new EventHandler(TypedView_Delete);
            TypedView.ShowProgress = true;
            RunAsyncLoad(Entity);
        }
	
        /// <summary>
        /// After showing the certificate work item, the whole certificate directory is fetched
        /// again for both the binding source and the journal, so both lists reflect any certificate
        /// added there.
        /// </summary>
        void TypedView_AddCertificate(object sender, EventArgs e)
        {
            WorkItem wi = new CertificateWorkItem();
            SmartApplication.Instance.WindowWorkspace.ShowWorkItem(wi);

            TypedView.CertificatesBindingSource.DataSource = Directory<CertificateView>.Get(Proxy.Instance, null);
            TypedView.CertificateJournal.SetData(Directory<CertificateView>.Get(Proxy.Instance, null));
        }
        /// <summary>
        /// Does not touch the view, only the proxy. A view argument is expanded to the full entity
        /// and its stored drug lines are rebuilt as InvoiceCWDrugItem objects, while a document
        /// argument is used as is. The order of Result is a contract with RunWorkerCompleted: 0
        /// document, 1 warehouses, 2 drugs, 3 certificates, 4 producers.
        /// </summary>
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            List<object> Result = new List<object>();

            InvoiceDocumentSurplus invoice = null;
            if (e.Argument is InvoiceDocumentSurplusView)
            {
                invoice = (InvoiceDocumentSurplus)((InvoiceDocumentSurplusView)e.Argument).GetExtendEntity();
                List<DocumentDrugs> dd = Directory<DocumentDrugs>.Get(Proxy.Instance, new Condition("_documentId", Comparison.Equal, invoice.Id));
                // Any lines the expanded entity already carried are replaced by the ones read from
                // DocumentDrugs for this document Id.
                invoice.DocumentDrugItems = new List<InvoiceCWDrugItem>();
                InvoiceCWDrugItem iitem;
                foreach (DocumentDrugs wd in dd)
                {
                    iitem = new InvoiceCWDrugItem();

                    iitem.AnalysisDate = wd.AnalysisDate;
                    iitem.AnalysisNumber = wd.AnalysisNumber;
                    iitem.Count = wd.DecimalCount;
                    iitem.DrugId = wd.DrugId;
                    iitem.Series = wd.Series;
                    iitem.SummTotal = wd.SumPrice;
                    iitem.Vat = wd.Vat;

                    invoice.DocumentDrugItems.Add(iitem);
                }
            }
            else if (e.Argument is InvoiceDocumentSurplus)
                invoice = (InvoiceDocumentSurplus)e.Argument;

            // If the argument is neither a document nor its view, invoice is still null here and
            // null is stored at index 0.
            Result.Add(invoice);


            List<WarehouseDivision> warehouse = Directory<WarehouseDivision>.Get(Proxy.Instance, null);
            Result.Add(warehouse);

            List<DrugView> drugs = Directory<DrugView>.Get(Proxy.Instance, null);
            Result.Add(drugs);
           
	    List<CertificateView> certificates = Directory<CertificateView>.Get(Proxy.Instance, null);
	    Result.Add(certificates);
	    // список производителей по условию
            List<OrganizationView> producers = Directory<OrganizationView>.Get(Proxy.Instance, new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Producer));
            Result.Add(producers);
	   // Результат выполнения работы
            e.Result = Result;
        }

        /// <summary>
        /// On a load error the handler reports it and returns, leaving _editableObject null and no
        /// data bound.
        /// </summary>
        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            TypedView.ShowProgress = false;
            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }
            InvoiceDocumentSurplus doc = (InvoiceDocumentSurplus)((List<object>)e.Result)[0];
            _editableObject = new EditableObject<InvoiceDocumentSurplus>(doc);
            Entity = _editableObject.Current;
	    //в 1-ый индекс сохраняется коллекция складов
            TypedView.WarehouseDivisionsBindingSource.DataSource = ((List<object>)e.Result)[1]; 
	    //Во2-ой индекс заносятся препараты
            TypedView.DrugsBindingSource.DataSource = ((List<object>)e.Result)[2];
            TypedView.DocumentDrugItemBindingSource.DataSource = _editableObject.Current.DocumentDrugItems;
            // Subscribed only after DataSource is set. From then on any change to the drug lines
            // clears Saved, including the reset raised by SetPositions.
            TypedView.DocumentDrugItemBindingSource.ListChanged += new ListChangedEventHandler(DocumentDrugItemBindingSource_ListChanged);

            TypedView.CertificatesBindingSource.DataSource = ((List<object>)e.Result)[3];
            TypedView.CertificateJournal.SetData((List<CertificateView>)((List<object>)e.Result)[3]);

            TypedView.DrugStateBindingSource.DataSource = ConstDirectory.Inst.DrugStateToInvoiceCW;	
            TypedView.ProducersBindingSource.DataSource = ((List<object>)e.Result)[4];
            TypedView.BudgetBindingSource.DataSource = ConstDirectory.Inst.FinSource;

            // Any field edit reported by the view marks the document unsaved, which blocks
            // printing until the next successful save.
            TypedView.ValueChanged += new EventHandler(TypedView_ValueChanged);
            TypedView.BindingData.DataSource = _editableObject.Current;

            // A document with an Id came from storage, so it starts as saved, printable and with
            // its warehouse division locked. A new one starts unsaved, cannot be printed yet and
            // receives lines built from InputPositions.
            if (_editableObject.Current.Id != null)
            {
                _editableObject.Current.Saved = true;
                TypedView.EnablePrintButton = true;
                TypedView.EnableWarehoudeDivision = false;
            }
            else
            {
                _editableObject.Current.Saved = false;
                TypedView.EnablePrintButton = false;

                SetPositions(_positions);
            }
        }

	
        /// <summary>
        /// For each inventory position, fetches the invoice lines matching its InvoicePositionId
        /// and clones the first one. The clone's CountForSurplus becomes the position's Difference,
        /// its SummTotal is rescaled by the source line's unit price, and its warehouse division is
        /// taken from the position. Any exception, including list[0] on an empty lookup, goes to
        /// OnException and stops the remaining positions, while lines already added stay in the
        /// document.
        /// </summary>
        void SetPositions(List<InventoryPosition> positions)
        {
            try
            {
                List<InvoiceCWDrugItem> list;
                InvoiceCWDrugItem _di;
                foreach (InventoryPosition ip in positions)
                {
                    list = Directory<InvoiceCWDrugItem>.Get(Proxy.Instance, new Condition("_invoicePositionId", Comparison.Equal, ip.InvoicePositionId));

                    decimal kef;
                    _di = (InvoiceCWDrugItem)list[0].Clone();
                    // Unit price of the source line: a SummTotal of 300 over a Count of 6 gives
                    // 50. A Count of 0 gives a price of 0, so the rebuilt total is 0 instead of a
                    // division error.
                    kef = _di.Count == 0 ? 0 : _di.SummTotal / _di.Count;
                    _di.CountForSurplus = ip.Difference;
                    // The total is rebuilt from the surplus quantity. For example, a surplus of
                    // 2 × 50 gives 100.
                    _di.SummTotal = _di.CountForSurplus * kef;
                    _di.WarehouseDivisionId = ip.WarehouseDivisionId;
                    _editableObject.Current.DocumentDrugItems.Add(_di);

                }
                // Makes the grid show the appended lines. The resulting ListChanged event also
                // clears Saved.
                TypedView.DocumentDrugItemBindingSource.ResetBindings(false);
            }
            catch (Exception e)
            {
                OnException(e);
            }
        }

        void TypedView_ValueChanged(object sender, EventArgs e)
        {
            _editableObject.Current.Saved = false;
        }
	
	//Здесь записан обработчик соответствующего события
        void DocumentDrugItemBindingSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            _editableObject.Current.Saved = false;
        }

        /// <summary>
        /// Printing is silently skipped while there are unsaved changes. Otherwise a Torg12 report
        /// for the current document is opened in a tab.
        /// </summary>
        void TypedView_Print(object sender, EventArgs e)
        {
            if (_editableObject.Current.Saved)
            {
                WorkItem wi = new Torg12ReportWorkItem(_editableObject.Current, true);
                SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
            }
        }

        /// <summary>
        /// On Yes the document is deleted, other work items are told with DELETE and the view
        /// closes. A failure is reported through OnException and the view stays open.
        /// </summary>
        void TypedView_Delete(object sender, EventArgs e)
        {
            //Удаляем документ
            DialogResult dlr = MessageBox.Show("Вы действительно хотите удалить документ?", "Удаление",
                                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dlr == DialogResult.Yes)
            {
                try
                {
                    _editableObject.Current.Delete();
                    SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.DELETE);
                    TypedView.Close();
                }
                catch (Exception ex)
                {
                    OnException(ex);
                }
            }

            if (_deleteComplete != null)
                _deleteComplete(this, null);
        }
	//Что-то делается после завершения сохранения
	public event EventHandler SaveComplete {
		// Handlers are combined into _saveComplete, which TryToSaveEntity invokes with null event
		// args after a successful save.
		add {
			_saveComplete = (EventHandler)System.Delegate.Combine(_saveComplete, value);
		}
		remove {
			_saveComplete = (EventHandler)System.Delegate.Remove(_saveComplete, value);
		}
	}          
	/// <summary>
	/// Handlers are kept in _deleteComplete, which TypedView_Delete invokes with null event args.
	/// </summary>
	public event EventHandler DeleteComplete {
		add {
			_deleteComplete = (EventHandler)System.Delegate.Combine(_deleteComplete, value);
		}
		remove {
			_deleteComplete = (EventHandler)System.Delegate.Remove(_deleteComplete, value);
		}
	}
        private void TypedView_Saving(object sender, EventArgs e)
        {
            TryToSaveEntity();
        }
       	
        /// <summary>
        /// If Save throws, the error is reported, progress is hidden and the method returns. In
        /// that case Saved, the buttons and the warehouse lock stay as they were, and SaveComplete
        /// is not raised.
        /// </summary>
        protected override void TryToSaveEntity()
        {
            TypedView.ShowProgress = true;
            int r;
            // This is checked before Save, so a record that has no Id yet is reported as Create,
            // and one that already has an Id is reported as Modify.
            if (_editableObject.Current.Id != null)
            {
                r = 0;
            }
            else
            {
                r = 1;
            }
            try
            {
                _editableObject.Current.Save();
		
            }
            catch (Exception ex)
            {
                OnException(ex);
                TypedView.ShowProgress = false;
                return;
            }
            bool isNew = r != 0;
            // Runs only after Save succeeded. It is followed by marking the document saved, which
            // re-enables printing.
            _editableObject.EndEdit();
            _editableObject.Current.Saved = true;
            TypedView.ShowProgress = false;
            TypedView.BindingData.ResetBindings(true);
            TypedView.EnablePrintButton = true;
            TypedView.EnableWarehoudeDivision = false;

            // New records are announced to other work items as ADD and existing ones as SAVE,
            // before SaveComplete subscribers run.
            if (isNew)
            {
                SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.ADD);
                
            }
            else
            {
                SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.SAVE);        
                
            }

            if (_saveComplete != null)
                _saveComplete(this, null);
        }
    }
}
