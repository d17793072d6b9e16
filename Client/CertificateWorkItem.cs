/*
 * Creates a work item that pairs a certificate presenter with a new certificate panel. The four
 * constructors differ only in what the presenter gets as its entity: an existing certificate, a
 * blank one, one with only a number, or a certificate view. Each constructor assigns the entity
 * before the view.
 */
using System;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.ClientProxy;

namespace Client
{
    class CertificateWorkItem : WorkItem
    {
        public CertificateWorkItem(Certificate certificate) 
        {
            Presenter = new CertificatePresenter();
            Presenter.Entity = certificate;
            IView view = new CertificatePanel();
            Presenter.View = view;

        }
        public CertificateWorkItem()
        {
            Presenter = new CertificatePresenter();
            // With no argument, a new certificate is built on Proxy.Instance.
            Presenter.Entity = new Certificate(Proxy.Instance);
            IView view = new CertificatePanel();
            Presenter.View = view;
            
        }
        public CertificateWorkItem(String number) {
            Presenter = new CertificatePresenter();
            Certificate cert = new Certificate(Proxy.Instance);
            // Only the number is filled in on an otherwise new certificate.
            cert.Number = number;
            Presenter.Entity = cert;
            IView view = new CertificatePanel();
            Presenter.View = view;
        }
        public CertificateWorkItem(CertificateView certificate)
        {
            Presenter = new CertificatePresenter();
            // A CertificateView goes into the same Entity property as a Certificate, so that
            // property's type must accept both.
            Presenter.Entity = certificate;
            IView view = new CertificatePanel();
            Presenter.View = view;

        }
    }
}
