/*
 * Builds a journal work item by assigning a new JournalPanel as the view of a new
 * DocumentJournalPresenter, which becomes the item's presenter. The attribute allows several such
 * items.
 */
using System.Windows.Forms;

using Client;

namespace Client {
    [AllowMultiItems(true)]
    class DocumentJournalWorkItem : WorkItem {
        public DocumentJournalWorkItem() {
            JournalPanel journalPanel = new JournalPanel();
            DocumentJournalPresenter documentJournalPresenter = new DocumentJournalPresenter();
            
            documentJournalPresenter.View = journalPanel;
            base.Presenter =  documentJournalPresenter;
        }
    }
}
