
/*
 * Wires a new InputOldDrugDocumentPresenter to a new InputOldDrugDocumentPanel; each constructor
 * differs only in the entity handed to the presenter: a fresh document, a supplied document, or a
 * supplied document view.
 */
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Documents;

namespace Client
{
	[AllowMultiItems(false)]
	class InputOldDrugDocumentWorkItem : WorkItem
	{
		public InputOldDrugDocumentWorkItem()
		{
			// Presenter must be assigned first, since the following lines set Entity and View
			// through it.
			base.Presenter = new InputOldDrugDocumentPresenter();
			// With no argument, the entity is a new document built on the shared proxy instance.
			base.Presenter.Entity = new InputOldDrugDocument(GALBERIX.DorroDex.ClientProxy.Proxy.Instance);
			IView view = new InputOldDrugDocumentPanel();
			base.Presenter.View = view;
		}

        // 20120406 ÖÕÖ¹ÅúºÅÖÎÁÆÎ´Íê³ÉÁÙÊ±½èÁ¿·½°¸ÉêÇë
        /// <summary>
        /// ô­×÷·Ï¡¶¹ýÈ¥ÓÃÒ©¼ÇÂ¼¡·µ¥¾ÝÊôÐÔ¼°ÏÔÊ¾½çÃæ
        /// </summary>
        public InputOldDrugDocumentWorkItem(InputOldDrugDocument document)
        {
            base.Presenter = new InputOldDrugDocumentPresenter();
            base.Presenter.Entity = document;
            IView view = new InputOldDrugDocumentPanel();
            base.Presenter.View = view;
        }

        // 20120406 ÖÕÖ¹ÅúºÅÖÎÁÆÎ´Íê³ÉÁÙÊ±½èÁ¿·½°¸ÉêÇë
        /// <summary>
        /// ½¨ÉèÒ»¸öÖ¸¶¨ÁÙÊ±¹ýÈ¥ÓÃÒ©¼ÇÂ¼Êý¾ÝÔ´µÄÊôÐÔºÍ½çÃæ
        /// </summary>
        public InputOldDrugDocumentWorkItem(InputOldDrugDocumentView documentView)
        {
            base.Presenter = new InputOldDrugDocumentPresenter();
            // The supplied view object becomes the entity instead of a document.
            base.Presenter.Entity = documentView;
            IView view = new InputOldDrugDocumentPanel();
            base.Presenter.View = view;
        }
	}
}
