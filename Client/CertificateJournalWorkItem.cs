/*
 * Builds a certificate journal screen by creating its presenter first and then handing it a
 * journal panel as the view.
 */
using GALBERIX.DorroDex.ClientProxy;

namespace Client
{
    class CertificateJournalWorkItem : WorkItem
    {
        public CertificateJournalWorkItem()
        {
            IView view = new JournalPanel();
            base.Presenter = new CertificateJournalPresenter();
            base.Presenter.View = view;
        }
    }
}
