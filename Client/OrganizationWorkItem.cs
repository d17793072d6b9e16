/*
 * Wires a new OrganizationPresenter to an entity and a new OrganizationPanel view. The four
 * constructors differ only in the entity given to the presenter: a new Organization built with
 * Proxy.Instance, a passed-in Organization, a new Organization with its OrganizationType set, or
 * an OrganizationView.
 */
using System;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.ClientProxy;

namespace Client
{
    class OrganizationWorkItem : WorkItem
    {
        public OrganizationWorkItem()
        {
            this.Presenter = new OrganizationPresenter();
            this.Presenter.Entity = new GALBERIX.DorroDex.Entities.Organizations.Organization(Proxy.Instance);
            IView View = new OrganizationPanel();
            this.Presenter.View = View;
        }

        public OrganizationWorkItem(GALBERIX.DorroDex.Entities.Organizations.Organization contractor)
        {
            this.Presenter = new OrganizationPresenter();
            this.Presenter.Entity = contractor;
            IView View = new OrganizationPanel();
            this.Presenter.View = View;
        }

        public OrganizationWorkItem(Guid type)
        {
            this.Presenter = new OrganizationPresenter();
            // The type is set on the entity after the entity is read back from Presenter.Entity,
            // which is why a cast is used.
            this.Presenter.Entity = new GALBERIX.DorroDex.Entities.Organizations.Organization(Proxy.Instance);
            ((GALBERIX.DorroDex.Entities.Organizations.Organization)this.Presenter.Entity).OrganizationType = type;
            IView View = new OrganizationPanel();
            this.Presenter.View = View;
        }
    
        public OrganizationWorkItem(OrganizationView contractor)
        {
            this.Presenter = new OrganizationPresenter();
            // Presenter.Entity accepts an OrganizationView as well as an Organization.
            this.Presenter.Entity = contractor;
            IView View = new OrganizationPanel();
            this.Presenter.View = View;
        }   
    }
}
