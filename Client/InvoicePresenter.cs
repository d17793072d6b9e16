/*
 * Drives the editing window for an incoming drug invoice: it loads the document and all lookup
 * lists in a background step, binds them to the view, and then reacts to view events.
 * LoadEntityBck_DoWork gathers the data into a positional list that
 * LoadEntityBck_RunWorkerCompleted unpacks by index; the completion step also wraps the document
 * in an EditableObject and wires up change tracking. The document's Saved flag is the shared
 * state: edits and list changes clear it, and a successful save or loading an existing document
 * sets it. Printing and the write-off commands require it. Changing the purchase or budget can
 * clear the entered positions after confirmation, and the three write-off handlers each build
 * warehouse positions for quantities not yet written off and open a write-off window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Documents;
using GALBERIX.DorroDex.Entities.Documents.Purchase;
using GALBERIX.DorroDex.Entities.Documents.WriteOff;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Warehouse;
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities.ConstRefs;

namespace Client
{
    /// <summary>
    /// Presenter for the invoice view; every handler reads or changes the document through
    /// _editableObject.Current, so all of them assume the background load has completed.
    /// </summary>
    class InvoicePresenter : Presenter<IInvoiceView>
    {
        /// <summary>
        /// Wraps the loaded document for editing. It stays null until
        /// LoadEntityBck_RunWorkerCompleted runs, which is why GetCaption checks it and falls back
        /// to the plain caption.
        /// </summary>
        protected EditableObject<InvoiceDocumentCW> _editableObject;
        /// <summary>
        /// Full list of non-deleted drugs from the last load or reload. TypedView_BudgetChanged
        /// filters it, and Current_DrugCreated replaces it.
        /// </summary>
        private List<DrugView> _allDrugs = new List<DrugView>();
        /// <summary>
        /// Builds the window caption from the document number and short date once the document is
        /// loaded.
        /// </summary>
        protected override string GetCaption()
        {
            if (_editableObject != null)
                return "Поступление ЛС №" + _editableObject.Current.DocNumber + " от " +
                       _editableObject.Current.DocDate.ToShortDateString();
            return "Поступление ЛС";
        }

        /// <summary>
        /// Attaches every view event before starting the load, then shows the progress indicator;
        /// LoadEntityBck_RunWorkerCompleted turns the indicator off again.
        /// </summary>
        protected override void OnViewSet()
        {
            base.OnViewSet();

            TypedView.Saving += TypedView_Saving;
            TypedView.Print += TypedView_Print;
            TypedView.AddCertificate += TypedView_AddCertificate;
            TypedView.BudgetChanged += TypedView_BudgetChanged;

            TypedView.DeductAnalysis += TypedView_DeductAnalysis;
            TypedView.DeductBreak += TypedView_DeductBreak;
            TypedView.DeductOtherReason += TypedView_DeductOtherReason;

            TypedView.ViewCertificate += TypedView_ViewCertificate;
            TypedView.PurchaseViewChanged += TypedView_PurchaseViewChanged;

            TypedView.Closing += TypedView_Closing;
            TypedView.WriteOffClick += TypedView_WriteOffClick;
            TypedView.AddPurchase += TypedView_AddPurchase;
            TypedView.ShowProgress = true;
            // Starts the asynchronous load of the current entity and its lookup lists.
            RunAsyncLoad(Entity);
        }

        /// <summary>
        /// Opens a window for creating a purchase under the document's current budget and listens
        /// for its save so the new purchase can be selected here.
        /// </summary>
        void TypedView_AddPurchase(object sender, EventArgs e)
        {
            // The budget is read from the document, so this handler needs the load to have
            // finished.
            WorkItem wi = new TmpPurchaseWorkItem(_editableObject.Current.Budget);
            ((TmpPurchasePresenter)wi.Presenter).SaveComplete += TemporaryInvoicePresenter_AddPurchaseComplete;
            SmartApplication.Instance.WindowWorkspace.ShowWorkItem(wi);
        }

        /// <summary>
        /// Fetches the saved purchase by id as a PurchaseView, appends it to the list behind the
        /// purchase combo, and selects it.
        /// </summary>
        private void TemporaryInvoicePresenter_AddPurchaseComplete(object sender, PurchaseEventArgs e)
        {
            // Index 0 assumes the lookup by id returns at least one row.
            PurchaseView p = Directory<PurchaseView>.Get(Proxy.Instance, new Condition("_id",
                GALBERIX.DorroDex.Entities.Directories.Framework.Comparison.Equal, e.Purchase.Id))[0];

            ((List<PurchaseView>)TypedView.PurchaseViewBindingSource.DataSource).Add(p);
            // Setting the edit value selects the newly added purchase in the view.
            TypedView.PurchaseEditValue = e.Purchase.Id.Value;
        }

        /// <summary>
        /// Recomputes which write-off commands are enabled each time the write-off menu is clicked,
        /// so the flags reflect quantities already written off on the server.
        /// </summary>
        void TypedView_WriteOffClick(object sender, EventArgs e)
        {
            SetWriteOffPermission();
        }

        /// <summary>
        /// Closes the window, then releases the document lock if one is held. The document can
        /// arrive either as the full InvoiceDocumentCW or as an InvoiceCWView that must be expanded
        /// first.
        /// </summary>
        void TypedView_Closing(object sender, EventArgs e)
        {
            Close();
            InvoiceDocumentCW entity = null;
            if (Entity is InvoiceDocumentCW)
            {
                entity = (InvoiceDocumentCW)Entity;
            }

            if (Entity is InvoiceCWView)
            {
                // GetExtendEntity turns the list view row into the full document so its lock state
                // can be checked.
                entity = (InvoiceDocumentCW)((InvoiceCWView)Entity).GetExtendEntity();
            }

            if (entity != null && entity.IsLock)
            {
                entity.UnLock();
            }
        }

        /// <summary>
        /// Handles selection of a purchase; sender carries the selected purchase id. It copies the
        /// purchase's order id, purchase type and budget into the document, then loads that
        /// purchase's positions.
        /// </summary>
        void TypedView_PurchaseViewChanged(object sender, EventArgs e)
        {
            // Operator precedence makes this "DBNull or null or (an order is set and equals the
            // selection)", so the handler stops when nothing is selected or when the same purchase
            // is chosen again.
            if (sender == DBNull.Value || sender == null || _editableObject.Current.OrderId.HasValue && _editableObject.Current.OrderId.Value == (int)sender)
                return;

            // Asks for confirmation only when positions exist and the loaded purchase positions
            // belong to the document's current order, since those positions would no longer match
            // the new purchase.
            if (_editableObject.Current.DocumentDrugItems.Count > 0 && TypedView.PurchasePositionBindingSource.Count > 0
                && ((PurchasePosition)TypedView.PurchasePositionBindingSource.List[0]).PurchaseId == _editableObject.Current.OrderId)
            {
                DialogResult result = MessageBox.Show("При изменении закупки будут удалены все введенные позиции приходной накладной. Продолжить?",
                                                        "Внимание!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                if (result == DialogResult.Yes)
                {
                    // Confirming drops every entered position, and ResetBindings(true) refreshes
                    // the grid, including its metadata.
                    _editableObject.Current.DocumentDrugItems.Clear();
                    TypedView.DocumentDrugItemBindingSource.ResetBindings(true);
                }
                else
                {
                    // Declining puts the view's selection back to the document's current order, so
                    // the view and document stay in step.
                    TypedView.Purchase = _editableObject.Current.OrderId;
                    return;
                }
            }

            // Looks up the chosen purchase in the list bound to the combo; if the id is not in
            // that list, nothing is copied and no positions are loaded.
            List<PurchaseView> views = (List<PurchaseView>)TypedView.PurchaseViewBindingSource.List;
            foreach (PurchaseView purchaseView in views)
            {
                if (purchaseView.Id == (int)sender)
                {
                    _editableObject.Current.OrderId = purchaseView.Id;
                    _editableObject.Current.PurchaseTypeID = purchaseView.PurchaseTypeId;
                    _editableObject.Current.Budget = purchaseView.Budget;
                    // The view's budget is set along with the document's so the budget control
                    // shows the purchase's budget.
                    TypedView.Budget = purchaseView.Budget;
                    break;
                }
            }

            // Loads the purchase positions by the chosen id; these positions are what the
            // confirmation check above compares against on the next change.
            foreach (PurchaseView view in views)
            {
                if (view.Id == (int)sender)
                {
                    TypedView.PurchasePositionBindingSource.DataSource =
                        Directory<PurchasePosition>.Get(Proxy.Instance, new Condition("_purchaseId",
                                                                                      GALBERIX.DorroDex.Entities.
                                                                                          Directories.Framework.
                                                                                          Comparison.Equal, view.Id));
                    break;
                }
            }
        }

        /// <summary>
        /// Opens the chosen certificate in its own window, then reloads the certificate journal.
        /// </summary>
        void TypedView_ViewCertificate(object sender, EventArgs e)
        {
            CertificateView view = (CertificateView) sender;
            WorkItem w = new CertificateWorkItem(view);
            SmartApplication.Instance.WindowWorkspace.ShowWorkItem(w);
            // The cache is cleared before the Get, so the journal is filled from a fresh query
            // rather than from cached rows.
            Directory<CertificateView>.ClearCache();
            List<CertificateView> list = Directory<CertificateView>.Get(Proxy.Instance, null);
            TypedView.CertificateJournal.SetData(list);
        }

        /// <summary>
        /// Collects the "other reason" write-off quantities that remain for each position and opens
        /// a write-off window for them. The document must be saved first, because the positions
        /// carry its id and position ids.
        /// </summary>
        void TypedView_DeductOtherReason(object sender, EventArgs e)
        {
            if (!_editableObject.Current.Saved)
            {
                MessageBox.Show("Сначало необходимо сохранить документ.", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            List<WarehouseDrugs> positions = new List<WarehouseDrugs>();
            // For each position, the remaining quantity is the position's OtherWriteOffCount minus
            // an existing write-off with the same position id and reason. Example: 10 requested
            // and one record of 4 gives 6 to write off.
            foreach (InvoiceCWDrugItem drugItem in _editableObject.Current.DocumentDrugItems)
            {
                LogicalOperation op = new LogicalOperation(LogicalOperationType.And);
                op.Conditions.Add(new Condition("_invoicePositionId", Comparison.Equal, drugItem.InvoicePositionId));
                op.Conditions.Add(new Condition("_writeOffReasonID", Comparison.Equal, WriteOffReason.Other));
                List<WriteOffByInvoicePosition> writeOff = Directory<WriteOffByInvoicePosition>.Get(Proxy.Instance, op);

                decimal q = drugItem.OtherWriteOffCount;
                // Only a single matching record is subtracted; with no record, or with several,
                // the full requested count is used.
                if (writeOff.Count == 1)
                {
                    q -= writeOff[0].Count;
                }

                // Positions with nothing left, or with a negative remainder, are skipped.
                if (q > 0)
                {
                    // The unit price is the position's total divided by its count, for example
                    // 1200 / 12 = 100. A count of zero would throw a DivideByZeroException,
                    // because these are decimals.
                    WarehouseDrugs writeOffPosition = new WarehouseDrugs(Proxy.Instance)
                    {
                        Price = drugItem.SummTotal/drugItem.Count,
                        Series = drugItem.Series,
                    };
                    if (drugItem.CertificateId != null)
                    {
                        writeOffPosition.CertificateId = drugItem.CertificateId.Value;
                        writeOffPosition.CertificateNumber = drugItem.CertificateNumber;
                    }
                    if (drugItem.AnalysisDate != null)
                    {
                        writeOffPosition.AnalysisDate = drugItem.AnalysisDate;
                    }
                    writeOffPosition.AnalysisNumber = drugItem.AnalysisNumber;
                    writeOffPosition.Budget = _editableObject.Current.Budget;
                    if (drugItem.CertificateId != null)
                    {
                        writeOffPosition.CertificateId = drugItem.CertificateId.Value;
                    }
                    // CountToReplace carries the remaining quantity computed above, not the full
                    // requested count.
                    writeOffPosition.CountToReplace = q;
                    if (_editableObject.Current.Id != null)
                    {
                        writeOffPosition.DocumentId = _editableObject.Current.Id.Value;
                    }
                    writeOffPosition.DocumentNumber = _editableObject.Current.DocNumber;
                    writeOffPosition.DrugId = drugItem.DrugId;
                    writeOffPosition.DrugCode = drugItem.Drug.Code;
                    writeOffPosition.DrugDosage = drugItem.Dosage;
                    writeOffPosition.ExpirationDate = drugItem.ExpirationDate;
                    if (_editableObject.Current.InputDocDate != null)
                    {
                        writeOffPosition.InputDocumentDate = _editableObject.Current.InputDocDate.Value;
                    }
                    writeOffPosition.InputDocumentNumber = _editableObject.Current.InputDocNum;
                    writeOffPosition.InvoiceCreatedDate = _editableObject.Current.DocDate;
                    writeOffPosition.InvoicePositionState = drugItem.InvoicePositionState;
                    writeOffPosition.Vat = drugItem.Vat;
                    if (_editableObject.Current.WarehouseDivisionId != null)
                    {
                        writeOffPosition.WarehouseDivisionID = _editableObject.Current.WarehouseDivisionId;
                    }
                    if (drugItem.InvoicePositionId != null)
                    {
                        writeOffPosition.InvoicePositionId = drugItem.InvoicePositionId.Value;
                    }
                    positions.Add(writeOffPosition);
                }
            }
            // The write-off window opens only if at least one position has a positive remainder;
            // otherwise the click does nothing visible.
            if (positions.Count > 0)
            {
                WorkItem writeOffInvoice = new WriteOffInvoiceWorkItem(positions, (byte)WriteOffReason.Other);
                SmartApplication.Instance.WindowWorkspace.ShowWorkItem(writeOffInvoice);
            }
        }

        /// <summary>
        /// Works like the "other reason" handler, but for breakage: it uses BreakCount and the
        /// Breakage reason, and it also copies the document's purchase type when one is set.
        /// </summary>
        void TypedView_DeductBreak(object sender, EventArgs e)
        {
            if (!_editableObject.Current.Saved)
            {
                MessageBox.Show("Сначало необходимо сохранить документ.", "Внимание!", MessageBoxButtons.OK);
                return;
            }

            List<WarehouseDrugs> positions = new List<WarehouseDrugs>();
            foreach (InvoiceCWDrugItem drugItem in _editableObject.Current.DocumentDrugItems)
            {
                LogicalOperation op = new LogicalOperation(LogicalOperationType.And);
                op.Conditions.Add(new Condition("_invoicePositionId", Comparison.Equal, drugItem.InvoicePositionId));
                op.Conditions.Add(new Condition("_writeOffReasonID", Comparison.Equal, WriteOffReason.Breakage));
                List<WriteOffByInvoicePosition> writeOff = Directory<WriteOffByInvoicePosition>.Get(Proxy.Instance, op);

                // Remainder example: BreakCount 5 with one existing breakage record of 5 gives 0,
                // so the position is skipped.
                decimal q = drugItem.BreakCount;
                if (writeOff.Count == 1)
                {
                    q -= writeOff[0].Count;
                }

                if (q > 0)
                {
                    WarehouseDrugs writeOffPosition = new WarehouseDrugs(Proxy.Instance)
                    {
                        Price = drugItem.SummTotal/drugItem.Count,
                        Series = drugItem.Series,
                    };
                    if (drugItem.CertificateId != null)
                    {
                        writeOffPosition.CertificateId = drugItem.CertificateId.Value;
                        writeOffPosition.CertificateNumber = drugItem.CertificateNumber;
                    }
                    if (drugItem.AnalysisDate != null)
                    {
                        writeOffPosition.AnalysisDate = drugItem.AnalysisDate;
                    }
                    writeOffPosition.AnalysisNumber = drugItem.AnalysisNumber;
                    writeOffPosition.Budget = _editableObject.Current.Budget;
                    if (drugItem.CertificateId != null)
                    {
                        writeOffPosition.CertificateId = drugItem.CertificateId.Value;
                    }
                    writeOffPosition.CountToReplace = q;
                    if (_editableObject.Current.Id != null)
                    {
                        writeOffPosition.DocumentId = _editableObject.Current.Id.Value;
                    }
                    writeOffPosition.DocumentNumber = _editableObject.Current.DocNumber;
                    writeOffPosition.DrugId = drugItem.DrugId;
                    writeOffPosition.DrugCode = drugItem.Drug.Code;
                    writeOffPosition.DrugDosage = drugItem.Dosage;
                    writeOffPosition.ExpirationDate = drugItem.ExpirationDate;
                    if (_editableObject.Current.InputDocDate != null)
                    {
                        writeOffPosition.InputDocumentDate = _editableObject.Current.InputDocDate.Value;
                    }
                    writeOffPosition.InputDocumentNumber = _editableObject.Current.InputDocNum;
                    writeOffPosition.InvoiceCreatedDate = _editableObject.Current.DocDate;
                    writeOffPosition.InvoicePositionState = drugItem.InvoicePositionState;
                    // PurchaseTypeID is nullable, so it is copied only when the document has one.
                    if (_editableObject.Current.PurchaseTypeID != null)
                    {
                        writeOffPosition.PurchaseTypeId = _editableObject.Current.PurchaseTypeID.Value;
                    }
                    writeOffPosition.Vat = drugItem.Vat;
                    if (_editableObject.Current.WarehouseDivisionId != null)
                    {
                        writeOffPosition.WarehouseDivisionID = _editableObject.Current.WarehouseDivisionId;
                    }
                    if (drugItem.InvoicePositionId != null)
                    {
                        writeOffPosition.InvoicePositionId = drugItem.InvoicePositionId.Value;
                    }

                    positions.Add(writeOffPosition);
                }
            }
            // Opens the write-off window for breakage only when some position still has quantity
            // to write off.
            if (positions.Count > 0)
            {
                WorkItem writeOffInvoice = new WriteOffInvoiceWorkItem(positions, (byte)WriteOffReason.Breakage);
                SmartApplication.Instance.WindowWorkspace.ShowWorkItem(writeOffInvoice);
            }
        }

        /// <summary>
        /// Works like the other two write-off handlers, but for quantities taken for analysis: it
        /// uses AnalysisCount and the Analysis reason.
        /// </summary>
        void TypedView_DeductAnalysis(object sender, EventArgs e)
        {
            if (!_editableObject.Current.Saved)
            {
                MessageBox.Show("Сначало необходимо сохранить документ.", "Внимание!", MessageBoxButtons.OK);
                return;
            }

            List<WarehouseDrugs> positions = new List<WarehouseDrugs>();
            foreach (InvoiceCWDrugItem drugItem in _editableObject.Current.DocumentDrugItems)
            {
                LogicalOperation op = new LogicalOperation(LogicalOperationType.And);
                op.Conditions.Add(new Condition("_invoicePositionId", Comparison.Equal, drugItem.InvoicePositionId));
                op.Conditions.Add(new Condition("_writeOffReasonID", Comparison.Equal, WriteOffReason.Analysis));
                List<WriteOffByInvoicePosition> writeOff = Directory<WriteOffByInvoicePosition>.Get(Proxy.Instance, op);

                // Requested analysis quantity, reduced below by a single existing analysis
                // write-off for the same position.
                decimal q = drugItem.AnalysisCount;
                if (writeOff.Count == 1)
                {
                    q -= writeOff[0].Count;
                }

                if (q > 0)
                {
                    WarehouseDrugs writeOffPosition = new WarehouseDrugs(Proxy.Instance)
                    {
                        Price = drugItem.SummTotal/drugItem.Count,
                        Series = drugItem.Series,
                    };
                    if (drugItem.CertificateId != null)
                    {
                        writeOffPosition.CertificateId = drugItem.CertificateId.Value;
                        writeOffPosition.CertificateNumber = drugItem.CertificateNumber;
                    }
                    if (drugItem.AnalysisDate != null)
                    {
                        writeOffPosition.AnalysisDate = drugItem.AnalysisDate;
                    }
                    writeOffPosition.AnalysisNumber = drugItem.AnalysisNumber;
                    writeOffPosition.Budget = _editableObject.Current.Budget;
                    if (drugItem.CertificateId != null)
                    {
                        writeOffPosition.CertificateId = drugItem.CertificateId.Value;
                    }
                    writeOffPosition.CountToReplace = q;
                    if (_editableObject.Current.Id != null)
                    {
                        writeOffPosition.DocumentId = _editableObject.Current.Id.Value;
                    }
                    writeOffPosition.DocumentNumber = _editableObject.Current.DocNumber;
                    writeOffPosition.DrugId = drugItem.DrugId;
                    writeOffPosition.DrugCode = drugItem.Drug.Code;
                    writeOffPosition.DrugDosage = drugItem.Dosage;
                    writeOffPosition.ExpirationDate = drugItem.ExpirationDate;
                    if (_editableObject.Current.InputDocDate != null)
                    {
                        writeOffPosition.InputDocumentDate = _editableObject.Current.InputDocDate.Value;
                    }
                    writeOffPosition.InputDocumentNumber = _editableObject.Current.InputDocNum;
                    writeOffPosition.InvoiceCreatedDate = _editableObject.Current.DocDate;
                    writeOffPosition.InvoicePositionState = drugItem.InvoicePositionState;
                    writeOffPosition.Vat = drugItem.Vat;
                    if (drugItem.InvoicePositionId != null)
                    {
                        writeOffPosition.InvoicePositionId = drugItem.InvoicePositionId.Value;
                    }
                    if (_editableObject.Current.WarehouseDivisionId != null)
                    {
                        writeOffPosition.WarehouseDivisionID = _editableObject.Current.WarehouseDivisionId;
                    }
                    positions.Add(writeOffPosition);
                }
            }
            // Passes the collected positions and the Analysis reason code to a new write-off
            // window.
            if (positions.Count > 0)
            {
                WorkItem writeOffInvoice = new WriteOffInvoiceWorkItem(positions, (byte)WriteOffReason.Analysis);
                SmartApplication.Instance.WindowWorkspace.ShowWorkItem(writeOffInvoice);
            }
        }

        /// <summary>
        /// Reacts to a budget change. It confirms that existing positions may be cleared, filters
        /// the drug list by budget, and reloads the purchases for that budget.
        /// </summary>
        void TypedView_BudgetChanged(object sender, EventArgs e)
        {
            List<DrugView> drugs = new List<DrugView>();
            DialogResult result;
            // When the view has no budget, all filtering is skipped and the full drug list is
            // shown.
            if ((int?)TypedView.Budget != null)
            {
                // Confirmation is needed only when positions exist and the new budget differs from
                // the document's current one.
                if (_editableObject.Current.DocumentDrugItems.Count > 0 && TypedView.Budget != _editableObject.Current.Budget)
                {
                    result = MessageBox.Show("При изменении бюджета будут удалены все введенные позиции приходной накладной. Продолжить?",
                        "Внимание!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                    if (result == DialogResult.Yes)
                    {
                        if ((int?) TypedView.Budget != null)
                            _editableObject.Current.Budget = (byte) TypedView.Budget;

                        _editableObject.Current.DocumentDrugItems.Clear();
                        TypedView.DocumentDrugItemBindingSource.ResetBindings(true);
                    }
                    else
                    {
                        // The Saved flag is kept as it was around the reset of the view's budget,
                        // so declining the change does not leave the document marked as edited.
                        bool wasSaved = _editableObject.Current.Saved;
                        TypedView.Budget = _editableObject.Current.Budget;
                        _editableObject.Current.Saved = wasSaved;
                        return;
                    }
                }
                // Budget 2 keeps drugs of type 2 or 3, and budget 1 keeps types 1 or 3. Any other
                // budget value leaves the filtered list empty.
                foreach (DrugView drug in _allDrugs)
                {
                    if (TypedView.Budget == 2 && TypedView.Budget != null)
                    {
                        if (drug.Type == 2 || drug.Type == 3)
                            drugs.Add(drug);
                    }
                    else if (TypedView.Budget == 1 && TypedView.Budget != null)
                    {
                        if (drug.Type == 1 || drug.Type == 3)
                            drugs.Add(drug);
                    }
                }
            }

            if ((int?) TypedView.Budget != null)
            {
                // The filtered list is bound even if it is empty, and the purchase combo is
                // reloaded with purchases whose budget equals the selected one.
                TypedView.DrugsBindingSource.DataSource = drugs;

                List<PurchaseView> purchaseViews = Directory<PurchaseView>.Get(Proxy.Instance, new Condition("_budget",
                                                                    GALBERIX.DorroDex.Entities.Directories.Framework.Comparison.Equal,
                                                                                                    TypedView.Budget));
                TypedView.PurchaseViewBindingSource.DataSource = purchaseViews;
            }
            else
            {
                // With no budget selected, the drug combo falls back to every loaded drug.
                TypedView.DrugsBindingSource.DataSource = _allDrugs;
            }
        }

        /// <summary>
        /// Opens a window for creating a certificate with the entered number, then rebinds the
        /// certificate combo and journal from the directory.
        /// </summary>
        void TypedView_AddCertificate(AddCertificateEventArgs e)
        {
            WorkItem w = new CertificateWorkItem(e.Number);
            SmartApplication.Instance.WindowWorkspace.ShowWorkItem(w);
            TypedView.CertificatesBindingSource.DataSource =
                Directory<CertificateView>.Get(Proxy.Instance, null);
            TypedView.CertificateJournal.SetData(Directory<CertificateView>.Get(Proxy.Instance, null));
        }

        /// <summary>
        /// Runs in the background worker. It builds a list whose slot order is a contract with
        /// LoadEntityBck_RunWorkerCompleted: 0 document, 1 vendors, 2 warehouse divisions, 3
        /// non-deleted drugs, 4 certificates, 5 producers, 7 purchase views, 8 drug names.
        /// Inserting or reordering an entry shifts every index read there.
        /// </summary>
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            List<object> results = new List<object>();

            InvoiceDocumentCW document = null;
            // A journal row (InvoiceCWView) is expanded to the full document, and its drug
            // positions are loaded by document id; a document passed directly is used as it is.
            if (e.Argument is InvoiceCWView)
            {
                document = (InvoiceDocumentCW)((InvoiceCWView)e.Argument).GetExtendEntity();
                LogicalOperation opIPCW = new LogicalOperation(LogicalOperationType.And);
                opIPCW.Conditions.Add(new Condition("_documentId",
                    GALBERIX.DorroDex.Entities.Directories.Framework.Comparison.Equal, document.Id));
                document.DocumentDrugItems = Directory<InvoiceCWDrugItem>.Get(Proxy.Instance, opIPCW);
                foreach (InvoiceCWDrugItem drugItem in document.DocumentDrugItems)
                {
                    // Each position loaded from the server is flagged as belonging to this
                    // invoice.
                    drugItem.IsInvoiceElement = true;
                }
            }
            else if (e.Argument is InvoiceDocumentCW)
            {
                document = (InvoiceDocumentCW)e.Argument;
            }
            // Slot 0 is read back as the document; if the argument was neither type, null is
            // stored here.
            results.Add(document);

            // Slot 1: organizations of vendor type, bound as contractors.
            List<OrganizationView> organizations = Directory<OrganizationView>.Get(Proxy.Instance,
                                                                                   new Condition(
                                                                                       "_organizationTypeId",
                                                                                               GALBERIX.DorroDex.Entities.Directories.Framework.Comparison.Equal,
                                                                                       OrganizationType.Vendor));
            results.Add(organizations);

            List<WarehouseDivision> warehouseDivisions = Directory<WarehouseDivision>.Get(Proxy.Instance, null);
            results.Add(warehouseDivisions);

            // Slot 3: drugs not marked deleted. This becomes _allDrugs, which the budget filter
            // works from.
            List<DrugView> drugs = Directory<DrugView>.Get(Proxy.Instance,
                                                                new Condition("_deleted",
                                                                               GALBERIX.DorroDex.Entities.Directories.Framework.Comparison.Equal, false));
            results.Add(drugs);

            List<CertificateView> certificates = Directory<CertificateView>.Get(Proxy.Instance, null);
            results.Add(certificates);

            // Slot 5: organizations of producer type.
            List<OrganizationView> producerts = Directory<OrganizationView>.Get(Proxy.Instance,
                                                                                   new Condition(
                                                                                       "_organizationTypeId",
                                                                                               GALBERIX.DorroDex.Entities.Directories.Framework.Comparison.Equal,
                                                                                       OrganizationType.Producer));
            results.Add(producerts);

            List<PurchaseType> purchaseTypes = null;
            results.Add(purchaseTypes);

            // Slot 7: every purchase, unfiltered; the budget handler later replaces it with a
            // budget-filtered list.
            List<PurchaseView> purchaseViews = Directory<PurchaseView>.Get(Proxy.Instance, null);
            results.Add(purchaseViews);

            List<DrugName> drugNames = Directory<DrugName>.Get(Proxy.Instance, null);
            results.Add(drugNames); 

            e.Result = results;
        }

        /// <summary>
        /// Runs after the background load. It hides progress, reports a load error and stops, or
        /// else unpacks the results by slot index and binds them to the view.
        /// </summary>
        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            TypedView.ShowProgress = false;

            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }

            InvoiceDocumentCW document = (InvoiceDocumentCW)((List<object>)e.Result)[0];
            // Wraps the document for editing and makes it the presenter's Entity, so later
            // handlers and Closing work on the same instance.
            _editableObject = new EditableObject<InvoiceDocumentCW>(document);
            Entity = _editableObject.Current;
            // Listening for newly created drugs lets Current_DrugCreated refresh the drug lists.
            _editableObject.Current.DrugCreated += Current_DrugCreated;

            TypedView.ContractorsBindingSource.DataSource = ((List<object>)e.Result)[1];
            TypedView.WarehouseDivisionsBindingSource.DataSource = ((List<object>)e.Result)[2];
            // Keeps the unfiltered drug list for later budget filtering while showing all of it at
            // first.
            _allDrugs = (List<DrugView>)((List<object>) e.Result)[3];
            TypedView.DrugsBindingSource.DataSource = _allDrugs;
            TypedView.DocumentDrugItemBindingSource.DataSource = _editableObject.Current.DocumentDrugItems;
            // ListChanged is attached after the DataSource is set, so the initial binding is not
            // reported as an edit; later adds, removals and edits clear Saved.
            TypedView.DocumentDrugItemBindingSource.ListChanged += DocumentDrugItemBindingSource_ListChanged;
            TypedView.CertificatesBindingSource.DataSource = ((List<object>)e.Result)[4];
            // The certificate list in slot 4 feeds both the combo and the journal.
            TypedView.CertificateJournal.SetData((List<CertificateView>)((List<object>)e.Result)[4]);
            TypedView.DrugStateBindingSource.DataSource = ConstDirectory.Inst.DrugStateToInvoiceCW;
            TypedView.ProducersBindingSource.DataSource = ((List<object>)e.Result)[5];
            TypedView.PurchaseTypeBindingSource.DataSource = ((List<object>)e.Result)[6];
            TypedView.BudgetBindingSource.DataSource = ConstDirectory.Inst.FinSource;
            TypedView.PurchaseViewBindingSource.DataSource = ((List<object>)e.Result)[7];
            TypedView.ProtocolNumberPurchaseViewBindingSource.DataSource = ((List<object>)e.Result)[7];
            TypedView.DrugNameBindingSource.DataSource = ((List<object>)e.Result)[8];

            TypedView.ValueChanged += TypedView_ValueChanged;
            // Binding the document to the view is the last binding step; Saved is set explicitly
            // below, which overrides any change events raised while binding.
            TypedView.BindingData.DataSource = _editableObject.Current;

            // A document with an id already exists on the server: it is treated as saved,
            // printable and available for write-offs.
            if (document.Id != null)
            {
                TypedView_PurchaseViewChanged(_editableObject.Current.OrderId, null);

                foreach (InvoiceCWDrugItem drugItem in _editableObject.Current.DocumentDrugItems)
                {
                    // Any certified position turns off header editing (CanEditShapka). The
                    // position stays editable only if every warehouse record for its drug belongs
                    // to the configured warehouse.
                    if (drugItem.InvoicePositionState == (byte) InvoicePositionState.Certified)
                    {
                        TypedView.CanEditShapka(false);
                        LogicalOperation op =
                            new LogicalOperation(LogicalOperationType.And);
                        op.Conditions.Add(new Condition("_drugId", Comparison.Equal, drugItem.DrugId));
                        List<WarehouseDrugs> positions = Directory<WarehouseDrugs>.Get(Proxy.Instance, op);
                        bool flag = true;
                        foreach (var warehouseDrugse in positions)
                        {
                            // One record from another organization, or with no organization,
                            // excludes the position; a drug with no warehouse records keeps flag
                            // true and stays editable.
                            if (warehouseDrugse.OrganizationId != ConstDirectory.Inst.WarehouseId || warehouseDrugse.OrganizationId == null)
                            {
                                flag = false;
                                break;
                            }
                        }
                        if (flag == true)
                        {
                            TypedView.EditableActivePositions.Add(drugItem);
                        }
                    }
                }

                _editableObject.Current.Saved = true;
                TypedView.EnablePrintButton = true;
                TypedView.CanDeduct = true;
            }
            else
            {
                // A new document keeps its header editable, starts unsaved and cannot be printed
                // until saved.
                TypedView.CanEditShapka(true);
                _editableObject.Current.Saved = false;
                TypedView.EnablePrintButton = false;
            }
        }

        /// <summary>
        /// Any edit in the view marks the document as unsaved, which blocks printing and write-offs
        /// until the next save.
        /// </summary>
        void TypedView_ValueChanged(object sender, EventArgs e)
        {
            _editableObject.Current.Saved = false;
        }

        /// <summary>
        /// Adding, removing or changing positions also marks the document unsaved.
        /// </summary>
        void DocumentDrugItemBindingSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            _editableObject.Current.Saved = false;
        }

        /// <summary>
        /// Printing works only for a saved document. It reloads the document's journal row by id
        /// and opens three Torg12 report tabs built with different flag arguments.
        /// </summary>
        void TypedView_Print(object sender, EventArgs e)
        {
            if (_editableObject.Current.Saved)
            {
                // Index 0 assumes the saved document is found by its id.
                List<InvoiceCWView> views = Directory<InvoiceCWView>.Get(Proxy.Instance, new Condition("_id",
                                                                Comparison.Equal, _editableObject.Current.Id));
                WorkItem w = new Torg12ReportWorkItem(views[0]);
                SmartApplication.Instance.TabWorkspace.ShowWorkItem(w);
                w = new Torg12ReportWorkItem(views[0], false, true, true);
                SmartApplication.Instance.TabWorkspace.ShowWorkItem(w);
                w = new Torg12ReportWorkItem(views[0], false, true, false);
                SmartApplication.Instance.TabWorkspace.ShowWorkItem(w);
            }
        }

        /// <summary>
        /// The save button goes through the same path as TryToSaveEntity.
        /// </summary>
        void TypedView_Saving(object sender, EventArgs e)
        {
            TryToSaveEntity();
        }

        /// <summary>
        /// Saves the document, then rebinds, marks it saved, notifies other windows and updates the
        /// print and write-off flags. Any exception is passed to OnException, so none of the flags
        /// after Save change when saving fails.
        /// </summary>
        protected override void TryToSaveEntity()
        {
            try
            {
                // A document date that fails CheckDocumentDate needs confirmation; declining
                // re-enables the view control and leaves the document unsaved.
                if (!_editableObject.Current.CheckDocumentDate())
                {
                    DialogResult result = MessageBox.Show("Указанная дата создания документа меньше текущей даты. Продолжить?",
                                                            "Внимание!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.No)
                    {
                        ((Control)(object)TypedView).Enabled = true;
                        return;
                    }
                }

                // Checked before Save, so other windows are told ADD for a first save and SAVE for
                // later ones.
                bool isNew = _editableObject.Current.Id == null;

                // The distribution-department flag is set only when the user's subdivisions
                // include this fixed identifier and the user also holds the matching action; both
                // must be true.
                _editableObject.Current.IsSaveInDistributionDepartment = (
                    User.Instance.SubdivisionList.Contains(new Guid("34C81201-F106-42F8-8BFD-8E2E18C453F7"))
                    && User.Instance.Actions.Contains(ActionCode.EditInvoiceInDistributionDepartment));

                // EndEdit follows Save, so the edited state is committed only after the server
                // call succeeds.
                _editableObject.Current.Save();
                _editableObject.EndEdit();

                // Rebinding picks up the positions list the document holds after saving;
                // ResetBindings(false) refreshes values without rebuilding the columns.
                TypedView.DocumentDrugItemBindingSource.DataSource = _editableObject.Current.DocumentDrugItems;
                TypedView.DocumentDrugItemBindingSource.ResetBindings(false);
                TypedView.BindingData.ResetBindings(false);

                _editableObject.Current.Saved = true;
                SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, isNew ? EntityAction.ADD : EntityAction.SAVE);
                TypedView.EnablePrintButton = true;

                // Write-offs are enabled only when every position is certified; this step enables
                // them but never disables them.
                if (_editableObject.Current.AllPositionCertified)
                {
                    TypedView.CanDeduct = true;
                }
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }

        /// <summary>
        /// Enables each write-off command only if some position still has quantity left for that
        /// reason.
        /// </summary>
        private void SetWriteOffPermission()
        {
            TypedView.CanWriteOffBreak = CheckWriteOffByReason(WriteOffReason.Breakage);
            TypedView.CanWriteOffAnalysis = CheckWriteOffByReason(WriteOffReason.Analysis);
            TypedView.CanWriteOffOtherReason = CheckWriteOffByReason(WriteOffReason.Other);
        }

        /// <summary>
        /// Returns true at the first position whose requested quantity for the reason, minus a
        /// single existing write-off with that reason, is still positive. Example: AnalysisCount 3
        /// and a record of 1 leaves 2, so it returns true.
        /// </summary>
        private bool CheckWriteOffByReason(WriteOffReason reason)
        {
            foreach (InvoiceCWDrugItem drugItem in _editableObject.Current.DocumentDrugItems)
            {
                decimal q = 0;

                // Any reason other than these three leaves q at 0, so the method returns false for
                // it.
                switch (reason)
                {
                    case WriteOffReason.Analysis:
                        q = drugItem.AnalysisCount;
                        break;
                    case WriteOffReason.Breakage:
                        q = drugItem.BreakCount;
                        break;
                    case WriteOffReason.Other:
                        q = drugItem.OtherWriteOffCount;
                        break;
                }

                // The server is queried only for positions that request a positive quantity, which
                // saves a query per position with nothing to write off.
                if (q > 0)
                {
                    LogicalOperation op = new LogicalOperation(LogicalOperationType.And);
                    op.Conditions.Add(new Condition("_invoicePositionId", Comparison.Equal, drugItem.InvoicePositionId));
                    op.Conditions.Add(new Condition("_writeOffReasonID", Comparison.Equal, reason));
                    List<WriteOffByInvoicePosition> writeOff = Directory<WriteOffByInvoicePosition>.Get(Proxy.Instance, op);

                    if (writeOff.Count == 1)
                    {
                        q -= writeOff[0].Count;
                    }
                    if (q > 0)
                        return true;
                }
            }
            // An empty positions list, or no remaining quantity anywhere, disables the command.
            return false;
        }

        /// <summary>
        /// Refreshes the drug lists after a new drug is created from the document. Both directory
        /// caches are cleared first, so the Get returns the new drug.
        /// </summary>
        private void Current_DrugCreated(object sender, EventArgs e)
        {
            try
            {
                Directory<DrugView>.ClearCache();
                Directory<DrugDirectory>.ClearCache();

                List<DrugView> drugs = Directory<DrugView>.Get(Proxy.Instance,
                                                                new Condition("_deleted",
                                                                               GALBERIX.DorroDex.Entities.Directories.Framework.Comparison.Equal, false));

                // Replacing _allDrugs means the next budget change filters the refreshed list.
                _allDrugs = drugs;

                // The combo gets the full refreshed list, not one filtered by budget, until the
                // budget changes again.
                TypedView.DrugsBindingSource.DataSource = drugs;
                TypedView.DrugsBindingSource.ResetBindings(true);
                TypedView.BindingData.ResetBindings(true);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }
    }
}
