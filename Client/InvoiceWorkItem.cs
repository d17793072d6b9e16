/*
 * Builds an expense invoice work item by pairing an InvoicePresenter with an InvoicePanel view and
 * a document entity. The entity is a new InvoiceDocumentCW, an existing document, or an
 * InvoiceCWView.
 */
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities.Documents;

namespace Client
{
    /// <summary>
    /// Рабочий элемент расходной накладной
    /// </summary>
    [AllowMultiItems(false)]
    internal class InvoiceWorkItem : WorkItem
    {
        public InvoiceWorkItem()
        {
            Presenter = new InvoicePresenter();
            Presenter.Entity = new InvoiceDocumentCW(Proxy.Instance);
            ((InvoiceDocumentCW)Presenter.Entity).WarehouseDivisionId = 1;
            IView view = new InvoicePanel();
            Presenter.View = view;
        }

        public InvoiceWorkItem(InvoiceDocumentCW document)
        {
            Presenter = new InvoicePresenter();
            Presenter.Entity = document;
            IView view = new InvoicePanel();
            Presenter.View = view;
        }

        public InvoiceWorkItem(InvoiceCWView documentView)
        {
            Presenter = new InvoicePresenter();
            Presenter.Entity = documentView;
            IView view = new InvoicePanel();
            Presenter.View = view;
        }
    }
}
