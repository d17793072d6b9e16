/*
 * Declares a view that raises search requests and can be made read-only.
 */
namespace Client {
    public interface IFSPatientTreeView : IView {
              
        //Начало поиска
        event Controls.SearchEventHandler SearchBegin;

        void ReadOnly(bool isReadOnly);
                
    }
}
