/*
 * Creates a work item whose presenter is a SummaryOrderPresenter built from the given half-year,
 * year and budget, with a new SummaryOrderPanel as its view.
 */
using GALBERIX.DorroDex.Entities.Prescriptions;

namespace Client {
    class SummaryOrderWorkItem : WorkItem {
        public SummaryOrderWorkItem(byte halfYear, short year, Budget budget) {
            SummaryOrderPanel journalPanel = new SummaryOrderPanel();
            base.Presenter = new SummaryOrderPresenter(halfYear, year, budget);
           
            base.Presenter.View = journalPanel;
        }
    }
}
