/*
 * Pairs a new FSPatientTreeView with a new FSPatientTreePresenter as one work item.
 */
namespace Client {
    public class FSPatientTreeWorkItem : WorkItem {

        public FSPatientTreeWorkItem() : base() {

            IView view = new FSPatientTreeView();
            this.Presenter = new FSPatientTreePresenter();
            this.Presenter.View = view;
        }
    }
}
