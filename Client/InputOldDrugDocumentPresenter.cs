/*
 * Drives a form for entering a document of opening drug stock balances: it loads the document
 * together with the vendor, warehouse, drug, certificate, producer and purchase lists it needs,
 * binds them to the view, and saves or deletes the document. Loading runs in two steps. A
 * background step gathers everything into one positional list, and a completion step unpacks it by
 * index and wires the bindings, so the two steps must agree on the order. Changing the document's
 * budget refilters which drugs and purchases can be picked. Edits to fields or rows clear the
 * document's Saved flag, and printing only goes ahead for a stored, saved document. Before saving,
 * rows whose producer differs from the chosen drug's are repointed to a matching drug or to a
 * newly created copy of it.
 */
namespace Client
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    using GALBERIX.DorroDex.Entities;
    using GALBERIX.DorroDex.Entities.ConstRefs;
    using GALBERIX.DorroDex.Entities.Directories.Framework;
    using GALBERIX.DorroDex.Entities.Documents;
    using GALBERIX.DorroDex.Entities.Documents.Purchase;
    using GALBERIX.DorroDex.Entities.Drug;
    using GALBERIX.DorroDex.Entities.Drug.Directory;
    using GALBERIX.DorroDex.Entities.Organizations;
    using GALBERIX.DorroDex.Entities.Warehouse;
    using GALBERIX.DorroDex.ClientProxy;
    using GALBERIX.ValidationErrors;


    internal class InputOldDrugDocumentPresenter : Presenter<IInputOldDrugDocumentView>
    {
        /// <summary>
        /// Holds the document being edited. It stays null until the load completes, and the event
        /// handlers below read it through Current, so they rely on the load having finished.
        /// </summary>
        protected EditableObject<InputOldDrugDocument> _editableObject;

        protected override string GetCaption()
        {
            // Before the load has set _editableObject, only the plain title is returned;
            // afterwards the document number and short date are appended.
            if (this._editableObject != null)
            {
                return "Ввод первичных остатков №" + this._editableObject.Current.DocNumber
                                              + " от " + this._editableObject.Current.DocDate.ToShortDateString();
            }
            return "Ввод первичных остатков";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            this.TypedView.Saving += new System.EventHandler(TypedView_Saving);
            this.TypedView.Print += new System.EventHandler(TypedView_Print);
            this.TypedView.AddCertificate += new System.EventHandler(TypedView_AddCertificate);
            this.TypedView.BudgetChanged += new System.EventHandler(TypedView_BudgetChanged);
            this.TypedView.ViewCertificate += new System.EventHandler(TypedView_ViewCertificate);
            this.TypedView.DeleteDocument += new System.EventHandler(TypedView_DeleteDocument);
            this.TypedView.AddPurchase += new System.EventHandler(TypedView_AddPurchase);

            // Progress is switched on here and switched off again at the start of
            // LoadEntityBck_RunWorkerCompleted, whether the load failed or not.
            this.TypedView.ShowProgress = true;
            this.RunAsyncLoad(this.Entity);
        }

        private void TypedView_AddPurchase(object sender, System.EventArgs e)
        {
            // Opens a purchase editor for the document's current budget and listens for its save,
            // so that a purchase created there is added to this form's list and selected.
            WorkItem wi = new TmpPurchaseWorkItem(this._editableObject.Current.Budget);
            TmpPurchasePresenter presenter = (TmpPurchasePresenter) wi.Presenter;
            presenter.SaveComplete += new System.EventHandler<PurchaseEventArgs>(AddPurchaseComplete);
            SmartApplication.Instance.WindowWorkspace.ShowWorkItem(wi);
        }

        void AddPurchaseComplete(object sender, PurchaseEventArgs e)
        {
            // The saved purchase is re-read as a PurchaseView by its id and appended to the list
            // already bound. The load and the budget-change handler both set that list as a
            // List<PurchaseView>. Setting PurchaseEditValue then selects the new purchase.
            PurchaseView p = Directory<PurchaseView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, e.Purchase.Id))[0];
            ((List<PurchaseView>)this.TypedView.PurchaseViewBindingSource.DataSource).Add(p);
            this.TypedView.PurchaseEditValue = e.Purchase.Id.Value;
        }

        void TypedView_DeleteDocument(object sender, System.EventArgs e)
        {
            // Only a Yes answer deletes. After a successful delete, the other open work items are
            // told of the removal and the form closes; a failure is reported and leaves the form
            // open.
            DialogResult result = MessageBox.Show("Вы действительно хотите удалить документ?", "Удаление", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                try
                {
                    this._editableObject.Current.Delete();
                    SmartApplication.Instance.UpdateWorkItems(this._editableObject.Current, EntityAction.DELETE);
                    TypedView.CloseView();
                }
                catch (System.Exception ex)
                {
                    this.OnException(ex);
                }
            }
        }

        
        void TypedView_ViewCertificate(object sender, System.EventArgs e)
        {
            // The sender is the certificate to open, not the view.
            CertificateView cert = (CertificateView)sender;
            WorkItem wi = new CertificateWorkItem(cert);
            SmartApplication.Instance.WindowWorkspace.ShowWorkItem(wi);

            // After the certificate editor is shown, the directory cache is cleared and the full
            // certificate list is reread into the journal.
            Directory<CertificateView>.ClearCache();
            List<CertificateView> c = Directory<CertificateView>.Get(Proxy.Instance, null);
            this.TypedView.CertificateJournal.SetData(c);
        }

        /// <summary>
        /// Decides whether the new budget may stand with the rows already entered, then refreshes
        /// the purchase and drug lists for it. Only the first row's drug is checked, as the
        /// representative of all rows.
        /// </summary>
        void TypedView_BudgetChanged(object sender, System.EventArgs e)
        {
            bool allow = false;
            if (this._editableObject.Current.DocumentDrugItems.Count > 0)
            {
                // If the first row's drug is not in _allDrugs, no branch sets allow. The purchases
                // are still refilled, but the drug list stays as it was.
                foreach (DrugView drug in this._allDrugs)
                {
                    if (drug.Id == this._editableObject.Current.DocumentDrugItems[0].DrugId)
                    {
                        // A cleared budget is not checked against the rows.
                        if (TypedView.Budget == null || drug.Type == TypedView.Budget.Value || drug.Type == 3)
                        {
                            allow = true;
                            break;
                        }
                        // Example: budget 1 is chosen while the first row's drug has type 2, so
                        // the user is asked. Yes clears every row and stores the new budget on the
                        // document; No keeps the rows.
                        DialogResult dr = MessageBox.Show(
                            "Уже введенные позиции документа соответствуют другому типу бюджета. При изменении бюджета они будут удалены. Продолжить?", 
                            "Выбор бюджета",
                            MessageBoxButtons.YesNo, 
                            MessageBoxIcon.Question);
                        if (dr == DialogResult.Yes)
                        {
                            this._editableObject.Current.DocumentDrugItems.Clear();
                            this._editableObject.Current.Budget = TypedView.Budget.Value;
                            this.TypedView.DocumentDrugItemBindingSource.ResetBindings(true);
                            allow = true;
                        }
                        // Rebinding the form makes it re-read its values from the document, after
                        // either answer.
                        this.TypedView.BindingData.ResetBindings(true);
                        break;
                    }
                }
            }
            else
            {
                allow = true;
            }

            if (TypedView.Budget != null)
            {
                // Purchases are refiltered by the new budget even when the change was declined. A
                // cleared budget leaves the purchase list as it was.
                List<PurchaseView> purchaseViews = Directory<PurchaseView>.Get(Proxy.Instance, new Condition("_budget", Comparison.Equal, this.TypedView.Budget));
                this.TypedView.PurchaseViewBindingSource.DataSource = purchaseViews;
            }
            if (allow == false)
            {
                return;
            }
            // Budget 2 lists drugs of types 2 and 3, and budget 1 lists types 1 and 3. A cleared
            // budget or any other value yields an empty list, so type 3 drugs appear under both
            // budgets.
            List<DrugView> drugs = new List<DrugView>();
            if (TypedView.Budget != null)
            {
                foreach (DrugView drug in this._allDrugs)
                {
                    if (this.TypedView.Budget == 2)
                    {
                        if (drug.Type == 2 || drug.Type == 3)
                        {
                            drugs.Add(drug);
                        }
                    }
                    else if (this.TypedView.Budget == 1)
                    {
                        if (drug.Type == 1 || drug.Type == 3)
                        {
                            drugs.Add(drug);
                        }
                    }
                }
            }
            this.TypedView.DrugsBindingSource.DataSource = drugs;
        }

        void TypedView_AddCertificate(object sender, System.EventArgs e)
        {
            // Opens an empty certificate editor, then reloads the certificate list into both the
            // certificate picker and the journal.
            WorkItem wi = new CertificateWorkItem();
            SmartApplication.Instance.WindowWorkspace.ShowWorkItem(wi);


            Directory<CertificateView>.ClearCache();
            List<CertificateView> cc = Directory<CertificateView>.Get(Proxy.Instance, null);
            this.TypedView.CertificatesBindingSource.DataSource = cc;
            this.TypedView.CertificateJournal.SetData(
                Directory<CertificateView>.Get(Proxy.Instance, null));
        }

        #region LoadEntity

        /// <summary>
        /// Builds its result as a list whose positions the completion handler reads: 0 is the
        /// document, 1 vendors, 2 warehouse divisions, 3 non-deleted drugs, 4 certificates, 5
        /// producers and 6 all purchases. Adding, removing or reordering an entry here needs the
        /// same change there.
        /// </summary>
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            List<object> list = new List<object>();
            InputOldDrugDocument entity = null;
            // A document arriving as a view is re-queried by id, so one deleted in the meantime
            // fails the load with a business error. That error reaches the completion handler as
            // e.Error. A document object passed directly is used as is.
            if (e.Argument is InputOldDrugDocumentView)
            {

                List<InputOldDrugDocumentView> l = Directory<InputOldDrugDocumentView>.Get(Proxy.Instance,
                    new Condition("_id", Comparison.Equal, ((InputOldDrugDocumentView)e.Argument).Id));

                if (l.Count == 0)
                {
                    throw new BusinessLogicException("Документ удален!");
                }
                entity = (InputOldDrugDocument)((InputOldDrugDocumentView)e.Argument).GetExtendEntity();
                // Rows are fetched separately by document id and attached to the extended entity.
                entity.DocumentDrugItems = Directory<InvoiceCWDrugItem>.Get(Proxy.Instance, new Condition("_documentId", Comparison.Equal, entity.Id));
            }
            else if (e.Argument is InputOldDrugDocument)
            {
                entity = (InputOldDrugDocument)e.Argument;
            }
            list.Add(entity);

            List<OrganizationView> organizations = Directory<OrganizationView>.Get(Proxy.Instance,
                new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Vendor));
            list.Add(organizations);

            List<WarehouseDivision> wd = Directory<WarehouseDivision>.Get(Proxy.Instance, null);
            list.Add(wd);

            List<GALBERIX.DorroDex.Entities.Drug.Directory.DrugView> drugs = Directory<DrugView>.Get(Proxy.Instance,
                new Condition("_deleted", Comparison.Equal, false));


            // Each row gets the producer of its drug from the non-deleted drug list; a row whose
            // drug is not in that list keeps its stored producer. This seeds DrugProducerId, which
            // TryToSaveEntity later compares with the drug's producer.
            foreach (InvoiceCWDrugItem item in entity.DocumentDrugItems)
            {
                foreach (DrugView drug in drugs)
                {
                    if (drug.Id == item.DrugId.Value)
                    {
                        item.DrugProducerId = drug.ProducerId;
                    }
                }
            }
 
            list.Add(drugs);

            List<CertificateView> vv = Directory<CertificateView>.Get(Proxy.Instance, null);
            list.Add(vv);

            List<OrganizationView> producers = Directory<OrganizationView>.Get(Proxy.Instance,
                new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Producer));

            list.Add(producers);

            List<PurchaseView> pViews = Directory<PurchaseView>.Get(Proxy.Instance, null);
            list.Add(pViews);

            e.Result = list;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.TypedView.ShowProgress = false;
            // On a failed load, the error is reported, a fresh empty document flagged as saved is
            // installed as the entity, and the form is closed.
            if (e.Error != null)
            {
                this.OnException(e.Error);
                this._editableObject = new EditableObject<InputOldDrugDocument>(new InputOldDrugDocument(Proxy.Instance));
                base.Entity = this._editableObject.Current;
                this._editableObject.Current.Saved = true;
                this.TypedView.CloseView();
                return;
            }

            // Entries are read back by the positions in which LoadEntityBck_DoWork added them.
            InputOldDrugDocument entity = (InputOldDrugDocument)((List<object>)e.Result)[0];

            this._editableObject = new EditableObject<InputOldDrugDocument>(entity);
            base.Entity = this._editableObject.Current;

            //Подгрузить зависимые сущности
            this.TypedView.ContractorsBindingSource.DataSource = ((List<object>)e.Result)[1];
            this.TypedView.WarehouseDivisionsBindingSource.DataSource = ((List<object>)e.Result)[2];
            // The full drug list is kept in _allDrugs, because budget filtering replaces the drug
            // picker's list with subsets built from it.
            this._allDrugs = (List<DrugView>)((List<object>)e.Result)[3];
            this.TypedView.DrugsBindingSource.DataSource = _allDrugs;
            // The grid is bound to the document's own row list, so row edits go straight into the
            // document. The ListChanged handler is attached only after this assignment, so the
            // reset raised by binding does not mark the document unsaved.
            this.TypedView.DocumentDrugItemBindingSource.DataSource = this._editableObject.Current.DocumentDrugItems;
            // выставлять признак сохранения по ListChanged
            this.TypedView.DocumentDrugItemBindingSource.ListChanged += new ListChangedEventHandler(DocumentDrugItemBindingSource_ListChanged);

            this.TypedView.CertificatesBindingSource.DataSource = ((List<object>)e.Result)[4];
            this.TypedView.CertificateJournal.SetData((List<CertificateView>)((List<object>)e.Result)[4]);
            this.TypedView.DrugStateBindingSource.DataSource = ConstDirectory.Inst.DrugStateToInvoiceCW;
            this.TypedView.ProducersBindingSource.DataSource = ((List<object>)e.Result)[5];

            this.TypedView.BudgetBindingSource.DataSource = ConstDirectory.Inst.FinSource;
            this.TypedView.PurchaseViewBindingSource.DataSource = ((List<object>)e.Result)[6];
            // ValueChanged is hooked before the main binding below, so values pushed while binding
            // may clear Saved; the final block sets it again.
            this.TypedView.ValueChanged += new System.EventHandler(TypedView_ValueChanged);

            //теперь подключаем биндинги
            this.TypedView.BindingData.DataSource = this._editableObject.Current;

            // Runs last, so its Saved value wins over any clearing during binding. A stored
            // document starts saved and printable; a new one starts unsaved with printing off.
            if (this._editableObject.Current.Id.HasValue)
            {
                this._editableObject.Current.Saved = true;
                this.TypedView.EnablePrintButton = true;
            }
            else
            {
                this._editableObject.Current.Saved = false;
                this.TypedView.EnablePrintButton = false;
            }
        }

        #endregion

        void TypedView_ValueChanged(object sender, System.EventArgs e)
        {
            // Any field edit marks the document unsaved, which blocks printing until it is saved
            // again.
            this._editableObject.Current.Saved = false;
        }

        void DocumentDrugItemBindingSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            this._editableObject.Current.Saved = false;
        }

        void TypedView_Print(object sender, System.EventArgs e)
        {
            // Printing is skipped without a message unless the document has an id and no edits
            // since the last save.
            if (this._editableObject.Current.Id.HasValue && this._editableObject.Current.Saved == true)
            {
                try
                {
                    List<InputOldDrugDocumentView> ddv = Directory<InputOldDrugDocumentView>.Get(Proxy.Instance,
                        new Condition("_id", Comparison.Equal, this._editableObject.Current.Id));

                    // The report gets the document re-read as a view by id. An empty result or any
                    // other failure is reported through OnException.
                    WorkItem wi = new InputOldDrugsReportWorkItem(ddv[0]);
                    SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
                }
                catch (System.Exception ex)
                {
                    this.OnException(ex);
                }
            }
        }

        void TypedView_Saving(object sender, System.EventArgs e)
        {
            this.TryToSaveEntity();
        }

        /// <summary>
        /// Checks the date, fills in the organization and resolves each row's drug against its
        /// producer, then saves and notifies the other work items. Any exception along the way is
        /// reported through OnException.
        /// </summary>
        protected override void TryToSaveEntity()
        {
            try
            {
                if (this._editableObject.Current.CheckDocumentDate() == false)
                {
                    DialogResult dr = MessageBox.Show(
                        "Указанная дата создания документа меньше текущей даты. Продолжить?", "Внимание!", 
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    // Declining re-enables the view and stops before anything on the document is
                    // changed.
                    if (dr == DialogResult.No)
                    {
                        ((Control)(object)this.TypedView).Enabled = true;
                        return;
                    }
                }
                // A document without an organization, whether null or an empty Guid, takes the
                // current user's organization.
                if (_editableObject.Current.OrganizationId == null || _editableObject.Current.OrganizationId == System.Guid.Empty)
                {
                    _editableObject.Current.OrganizationId = User.Instance.OrganizationId;
                }
                //Проверка наименований препаратов для создания новых препаратов
                bool changed = false;
                bool drugHasRight;
                DrugView oldDrugView;
                // Example: a row that chose drug X from producer A but has producer B set becomes
                // the existing X of B if one exists. Otherwise a copy of X with producer B is
                // created.
                foreach (InvoiceCWDrugItem item in this._editableObject.Current.DocumentDrugItems)
                {
                    drugHasRight = false;
                    oldDrugView = null;
                    foreach (DrugView drug in this._allDrugs)
                    {
                        if (drug.Id == item.DrugId.Value)
                        {
                            oldDrugView = drug;
                            break;
                        }
                    }

                    // Look for an existing drug with the same name as the chosen one and the
                    // producer set on the row; if found, the row is repointed to it and no new
                    // drug is created. A row whose DrugId matches no entry in _allDrugs is left
                    // as it was.
                    if (oldDrugView == null)
                    {
                        continue;
                    }
                    foreach (DrugView drug in this._allDrugs)
                    {
                        // A row without a producer matches a same-named drug whose producer is
                        // also null. When the producer is unchanged, the chosen drug itself
                        // matches.
                        if (drug.Name == oldDrugView.Name && item.DrugProducerId == drug.ProducerId)
                        {
                            item.DrugId = drug.Id;
                            drugHasRight = true;
                            break;
                        }
                    }

                    if (!drugHasRight)
                    {
                        foreach (DrugView drug in this._allDrugs)
                        {
                            if (drug.Id == item.DrugId.Value)
                            {
                                // A copy is made only when the row names a producer different from
                                // the drug's; a row without a producer is left pointing at its
                                // drug.
                                if (item.DrugProducerId != null
                                    && item.DrugProducerId != drug.ProducerId)
                                {
                                    // The drug's directory record is read by id, and its fields
                                    // are copied onto a new record that differs only in producer.
                                    // Nothing is created unless exactly one record comes back.
                                    List<DrugDirectory> color = Directory<DrugDirectory>.Get(Proxy.Instance,
                                        new Condition("_id", Comparison.Equal, drug.Id));
                                    if (color.Count == 1)
                                    {
                                        DrugDirectory dd = new DrugDirectory(Proxy.Instance);
                                        dd.GroupId = color[0].GroupId;
                                        dd.Code = color[0].Code;
                                        dd.CountryId = color[0].CountryId;
                                        dd.Dosage = color[0].Dosage;
                                        dd.DosageFormID = color[0].DosageFormID;
                                        dd.Name = color[0].Name;
                                        dd.NameId = color[0].NameId;
                                        dd.Packing = color[0].Packing;
                                        dd.PackingNameId = color[0].PackingNameId;
                                        dd.PartCount = color[0].PartCount;
                                        dd.PharmacologicalGroupId = color[0].PharmacologicalGroupId;
                                        dd.ProducerId = item.DrugProducerId;
                                        dd.Type = color[0].Type;
                                        // If saving the new drug fails, the error is reported and
                                        // the row keeps its old drug; the loop and the document
                                        // save carry on.
                                        try
                                        {
                                            dd.Save();
                                            item.DrugId = dd.Id;
                                            changed = true;
                                        }
                                        catch (System.Exception ex)
                                        {
                                            this.OnException(ex);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // When new drugs were created, the drug list is reread and rebound, so the rows'
                // new DrugIds resolve in the drug picker and the budget filter sees them.
                if (changed == true)
                {
                    Directory<DrugView>.ClearCache();
                    List<DrugView> drugs = Directory<DrugView>.Get(
                        Proxy.Instance, new Condition("_deleted", Comparison.Equal, false));
                    this._allDrugs = drugs;
                    this.TypedView.DrugsBindingSource.DataSource = drugs;
                    this.TypedView.DrugsBindingSource.ResetBindings(true);
                    this.TypedView.BindingData.ResetBindings(true);
                }
                // Read before Save, so it records whether the document was new. It chooses ADD or
                // SAVE for the notification to the other work items.
                bool isNew = this._editableObject.Current.Id.HasValue == false;
                this._editableObject.Current.Save();
                // The flag is set only after a successful Save, which re-enables printing; EndEdit
                // then commits the edit on the wrapper.
                this._editableObject.Current.Saved = true;
                this._editableObject.EndEdit();
                TypedView.BindingData.ResetBindings(true);

                this.TypedView.EnablePrintButton = true;
                this.TypedView.EnablePrintButton = true;
                if (isNew)
                {
                    SmartApplication.Instance.UpdateWorkItems(this._editableObject.Current, EntityAction.ADD);
                }
                else
                {
                    SmartApplication.Instance.UpdateWorkItems(this._editableObject.Current, EntityAction.SAVE);
                }
            }
            catch (System.Exception ex)
            {
                this.OnException(ex);
            }
        }

        private List<PurchaseView> _purchaseViews = new List<PurchaseView>();
        /// <summary>
        /// Holds the non-deleted drugs from the load, and is replaced after a save that created
        /// drugs. Both the budget filter and the producer matching in TryToSaveEntity search it.
        /// </summary>
        private List<DrugView> _allDrugs = new List<DrugView>();
    }
}
