/*
 * Loads an organization on a background worker, wraps it for editing and binds it to the view.
 * Setting the view subscribes to the view's Saving event and starts the load. The load's
 * completion handler sets the editable object and Entity, so saving depends on that load having
 * finished. Saving stores the organization, tells other work items whether it was added or saved,
 * clears both organization directory caches and closes the view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.ConstRefs;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Organizations;

namespace Client
{
    class OrganizationPresenter : Presenter<IOrganizationView>
    {
        private EditableObject<Organization> _editableObject;

        protected override string GetCaption()
        {
            if (_editableObject != null)
                return _editableObject.Current.FullName;
            return "";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.Saving += this.TypedView_Saving;
            TypedView.ShowProgress = true;
            RunAsyncLoad(Entity);
        }

        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            var list = new List<object>();
            Organization o = null;
            // The argument is either an organization itself or an OrganizationView whose extended
            // entity is fetched; any other argument leaves o null.
            if (e.Argument is Organization)
            {
                o = (Organization)e.Argument;
            }
            else if (e.Argument is OrganizationView)
            {
                o = (Organization)((OrganizationView)e.Argument).GetExtendEntity();
            }

            // The result is wrapped in a list, and the completion handler reads it back as
            // list[0].
            list.Add(o);
            e.Result = list;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On error the exception is reported and nothing is bound.
            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }

            var list = (List<object>)e.Result;
            _editableObject = new EditableObject<Organization>((Organization)list[0]);
            Entity = _editableObject.Current;

            // A missing address is replaced by an empty one tagged Legal or Postal, so the address
            // fields have an object to bind to.
            if (_editableObject.Current.LegalAddress == null)
            {
                _editableObject.Current.LegalAddress = new Address();
                _editableObject.Current.LegalAddress.AddressType = AddressType.Legal;
            }

            if (_editableObject.Current.PostalAddress == null)
            {
                _editableObject.Current.PostalAddress = new Address();
                _editableObject.Current.PostalAddress.AddressType = AddressType.Postal;
            }

            TypedView.OrganizationTypeBindingSource.DataSource = ConstDirectory.Inst.OrganizationType;
            TypedView.BindingData.DataSource = _editableObject.Current;
            // An organization that already has an Id counts as saved; a new one without an Id does
            // not.
            Entity.Saved = _editableObject.Current.Id.HasValue;
            TypedView.ShowProgress = false;
        }

        private void TypedView_Saving(object sender, EventArgs e)
        {
            TryToSaveEntity();
        }

        protected override void TryToSaveEntity()
        {            
            try
            {
                // Captured before Save so that the ADD or SAVE choice reflects whether the record
                // had an Id before saving.
                bool isInsert = _editableObject.Current.Id.HasValue ? false : true;
                _editableObject.Current.Save();
                _editableObject.EndEdit();
                if (isInsert)
                    SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.ADD);
                else
                    SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.SAVE);

                // Both directory caches are cleared, so later lookups do not return the
                // organization as it was before the change.
                Directory<OrganizationView>.ClearCache();
                Directory<Organization>.ClearCache();
                
                TypedView.Close();
            }
            catch (Exception ex)
            {
                // On failure the view stays open with the unsaved edits.
                OnException(ex);
            }
        }
    }
}
