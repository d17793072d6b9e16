/*
 * Drives the editor for a drug declaration (certificate) record. When the view is attached, it
 * wires the view's events and starts a background load that fetches the certificate and two
 * organization lists: declarators and registering organizations. The load's completion wraps the
 * certificate in an editable object and binds the certificate and both lists to the view. Adding
 * or editing an organization opens an organization work item, then re-reads the matching row from
 * the directory into the relevant binding source. A second worker fetches the invoice drug items
 * linked to a saved certificate. Saving persists the record, notifies other work items, clears the
 * certificate view cache and closes the view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GALBERIX.ValidationErrors;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.Organizations;
using System.ComponentModel;

namespace Client
{
    /// <summary>
    /// Event data carrying a certificate number, set once through the constructor and read-only
    /// afterwards.
    /// </summary>
    public class AddCertificateEventArgs : EventArgs
    {
        private string _number;
        public string Number
        {
            get { return _number; }
        }

        public AddCertificateEventArgs(string number)
        {
            _number = number;
        }
    }

    class CertificatePresenter : Presenter<ICertificateView>
    {
        /// <summary>
        /// Holds the certificate being edited. It stays null until LoadEntityBck_RunWorkerCompleted
        /// runs, so GetCaption falls back to the new-record caption, and the save and invoice
        /// handlers assume loading has finished.
        /// </summary>
        protected GALBERIX.DorroDex.Entities.EditableObject<GALBERIX.DorroDex.Entities.Drug.Certificate> _editableObject;

        protected override string GetCaption()
        {
            // For a loaded certificate with number 123 the caption is the declaration prefix
            // followed by 123.
            return _editableObject != null ? "Декларация №" + _editableObject.Current.Number : "Новая декларация";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            base.TypedView.Saving += new EventHandler(TypedView_Saving);
            base.TypedView.FindInvoiceDrugItem += new EventHandler(TypedView_FindInvoiceDrugItem);
            base.TypedView.AddNewCertOrgan += new EventHandler(TypedView_AddNewCertOrgan);
            base.TypedView.AddNewDeclarant += new EventHandler(TypedView_AddNewDeclarant);
            base.TypedView.EditCertOrgan += new EventHandler(TypedView_EditCertOrgan);
            base.TypedView.EditDeclarant += new EventHandler(TypedView_EditDeclarant);
            // The invoice-item worker gets its handlers here, and they must be in place before
            // TypedView_FindInvoiceDrugItem starts it.
            _bw.DoWork+=new DoWorkEventHandler(FindInvoiceDrugItem_DoWork);
            _bw.RunWorkerCompleted+=new RunWorkerCompletedEventHandler(FindInvoiceDrugItem_RunWorkerCompleted);
            // Progress stays visible until LoadEntityBck_RunWorkerCompleted clears it.
            // RunAsyncLoad passes base.Entity, which the load accepts as either a Certificate or a
            // CertificateView.
            base.TypedView.ShowProgress = true;
            base.RunAsyncLoad(base.Entity);
        }

        void TypedView_EditDeclarant(object sender, EventArgs e)
        {
            // The view sends the selected organization's id as a boxed Guid in sender, which
            // passes the Guid? test. Any other sender is ignored.
            if (sender != null && sender is Guid?)
            {
                EditOrganization((Guid)sender, base.TypedView.DeclaratorBindingSource, OrganizationType.Declarator);
            }
        }

        void TypedView_EditCertOrgan(object sender, EventArgs e)
        {

            if (sender != null && sender is Guid?)
            {
                EditOrganization((Guid)sender , base.TypedView.OrganizationViewBindingSource, OrganizationType.RegisterOrganization);
            }
        }

        /// <summary>
        /// Assumes the binding source's DataSource is the List&lt;OrganizationView&gt; set during
        /// loading. SingleOrDefault finds the row by id and throws if two rows share it. An unknown
        /// id does nothing. After the work item is shown, the row is re-read by type and id and
        /// replaced in place. For example, editing id X in the declarator list swaps that list
        /// entry for the freshly fetched view of X.
        /// </summary>
        private void EditOrganization(Guid id, BindingSource bindingSource, Guid organizationType)
        {
            List<OrganizationView> organizations = (List<OrganizationView>)bindingSource.DataSource;
            OrganizationView organizationView = organizations.SingleOrDefault(x => x.Id == id);
            if (organizationView != null)
            {
                WorkItem item = new OrganizationWorkItem(organizationView);
                SmartApplication.Instance.WindowWorkspace.ShowWorkItem(item);

                // The directory cache is cleared so the query below reads the edited values rather
                // than earlier cached ones.
                Directory<OrganizationView>.ClearCache();
                LogicalOperation logicalOperation = new LogicalOperation(LogicalOperationType.And);
                logicalOperation.Conditions.Add(new Condition("_organizationTypeId", Comparison.Equal, organizationType));
                logicalOperation.Conditions.Add(new Condition("_id", Comparison.Equal, organizationView.Id));
                try
                {
                    List<OrganizationView> list = Directory<OrganizationView>.Get(Proxy.Instance, logicalOperation);
                    // If the organization no longer matches both conditions, for example because
                    // its type changed, the list is empty and the old row stays as it was.
                    if (list.Count > 0)
                    {
                        for (int i = 0; i < organizations.Count; i++)
                        {
                            if (organizations[i].Id == id)
                            {
                                organizations[i] = list[0];
                                // Passing true signals a metadata change, so bound controls fully
                                // rebuild rather than update a single item.
                                bindingSource.ResetBindings(true);
                                break;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    OnException(ex);
                }
            }
        }

        /// <summary>
        /// Opens an organization work item for the given type and then inspects its presenter's
        /// entity. A row is appended only when that entity exists and has an Id, meaning the
        /// organization was saved. The row is re-queried as an OrganizationView because the binding
        /// list holds views, not Organization entities.
        /// </summary>
        private void AddOrganization(BindingSource bindingSource, Guid organizationType)
        {
            WorkItem item = new OrganizationWorkItem(organizationType);
            SmartApplication.Instance.WindowWorkspace.ShowWorkItem(item);
            if (item.Presenter.Entity != null)
            {
                if (((Organization)item.Presenter.Entity).Id.HasValue)
                {
                    LogicalOperation logicalOperation = new LogicalOperation(LogicalOperationType.And);
                    logicalOperation.Conditions.Add(new Condition("_organizationTypeId", Comparison.Equal, organizationType));
                    logicalOperation.Conditions.Add(new Condition("_id", Comparison.Equal, ((Organization)item.Presenter.Entity).Id));
                    try
                    {
                        List<OrganizationView> list = Directory<OrganizationView>.Get(Proxy.Instance, logicalOperation);
                        if (list.Count > 0)
                        {
                            ((List<OrganizationView>)bindingSource.DataSource).Add(list[0]);
                            // False is passed because only the list's contents changed, not its
                            // schema.
                            bindingSource.ResetBindings(false);
                        }
                    }
                    catch (Exception ex)
                    {
                        OnException(ex);
                    }
                }
            }
        }

        void TypedView_AddNewDeclarant(object sender, EventArgs e)
        {
            // Without the EditDrugsDictionary action the request is silently ignored; the
            // declarator and registering-organization handlers apply the same rule.
            if (User.Instance.Actions.Contains(ActionCode.EditDrugsDictionary))
            {
                AddOrganization(base.TypedView.DeclaratorBindingSource, OrganizationType.Declarator);
            }
        }

        void TypedView_AddNewCertOrgan(object sender, EventArgs e)
        {
            if (User.Instance.Actions.Contains(ActionCode.EditDrugsDictionary))
            {
                AddOrganization(base.TypedView.OrganizationViewBindingSource, OrganizationType.RegisterOrganization);
            }
        }

        void TypedView_FindInvoiceDrugItem(object sender, EventArgs e)
        {
            // The lookup needs a saved certificate, since it filters by its id. Requests arriving
            // while the worker is busy are dropped, because RunWorkerAsync throws on a busy
            // BackgroundWorker.
            if (_editableObject.Current.Id.HasValue && !_bw.IsBusy)
	        {
                base.TypedView.ShowDrugProgress = true;
                // The id is passed as the worker argument, and DoWork unboxes it as int, so Id's
                // underlying type must be int.
                _bw.RunWorkerAsync(_editableObject.Current.Id.Value);
	        }
        }

        /// <summary>
        /// Runs on the UI thread. The item progress indicator is hidden before the error check, so
        /// it also clears when the lookup fails. On failure the existing item list is left
        /// unchanged.
        /// </summary>
        void FindInvoiceDrugItem_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            base.TypedView.ShowDrugProgress = false;
            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }
            List<InvoiceCWDrugItem> list = (List<InvoiceCWDrugItem>)e.Result;
            base.TypedView.InvoiceDrugItemBindingSource.DataSource = list;
        }

        /// <summary>
        /// Runs on a worker thread. Any exception from the directory query is surfaced through
        /// e.Error in the completion handler.
        /// </summary>
        void FindInvoiceDrugItem_DoWork(object sender, DoWorkEventArgs e)
        {
            int certificateId = (int)e.Argument;
            e.Result = Directory<InvoiceCWDrugItem>.Get(Proxy.Instance, new Condition("_certificateId", Comparison.Equal, certificateId));
        }

        BackgroundWorker _bw = new BackgroundWorker();

        /// <summary>
        /// Builds a positional result: [0] the certificate, [1] the declarators, [2] the
        /// registering organizations. LoadEntityBck_RunWorkerCompleted reads the same indices, so
        /// the order must match. A CertificateView argument is expanded to its full Certificate.
        /// For any other argument, null is stored at [0].
        /// </summary>
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            List<object> result = new List<object>();

            Certificate cert = null;
            if(e.Argument is Certificate)
                cert = (Certificate)e.Argument;
            else if (e.Argument is CertificateView)
                cert = (Certificate) ((CertificateView)e.Argument).GetExtendEntity();
            result.Add(cert);
            List<OrganizationView> declarators = Directory<OrganizationView>.Get(Proxy.Instance, new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Declarator));
            result.Add(declarators);
            List<OrganizationView> certOrganizations = Directory<OrganizationView>.Get(Proxy.Instance, new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.RegisterOrganization));
            result.Add(certOrganizations);
            e.Result = result;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }
            // Entity is set to the editable object's Current, so the base presenter and the bound
            // view work on the same instance.
            _editableObject = new EditableObject<Certificate>((Certificate)((List<object>)e.Result)[0]);
            base.Entity = _editableObject.Current;
           
            // The as casts yield null rather than throwing if a slot holds another type, which
            // leaves the binding source empty.
            this.TypedView.DeclaratorBindingSource.DataSource = ((List<object>)e.Result)[1] as List<OrganizationView>;
            this.TypedView.OrganizationViewBindingSource.DataSource = ((List<object>)e.Result)[2] as List<OrganizationView>;

            base.TypedView.BindingData.DataSource = _editableObject.Current;
            // Saved is true only for a record that already has an Id; a new declaration starts
            // unsaved.
            base.Entity.Saved = _editableObject.Current.Id.HasValue;
            base.TypedView.ShowProgress = false;
        }

        void TypedView_Saving(object sender, EventArgs e)
        {
            TryToSaveEntity();
        }

        protected override void TryToSaveEntity()
        {
            try
            {
                // The new/existing flag is captured before Save, so the ADD or SAVE notification
                // reflects the state before saving. A certificate without an Id is reported as
                // ADD.
                bool isNewEntity = !_editableObject.Current.Id.HasValue;
                _editableObject.Current.Save();
                if (isNewEntity)
                {
                    SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.ADD);
                }
                else
                {
                    SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.SAVE);
                }
                // Runs only after a successful save. If Save throws, the edit is not ended, the
                // cache is not cleared and the view stays open.
                _editableObject.EndEdit();
                // Clears the certificate view cache so that later directory reads of certificate
                // views query again and include this change.
                Directory<CertificateView>.ClearCache();
                base.TypedView.CloseView();
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }
    }
}
