/*
 * Builds an account editor work item: a new editor panel and presenter, with the account given to
 * the presenter as its entity before the view is assigned.
 */
using GALBERIX.DorroDex.Entities.Person.UserRoleManagement;

namespace Client
{
  class AccountEditorWorkItem : WorkItem
  {
    public AccountEditorWorkItem(Account account)
    {
      IView AccountEditorView = new AccountEditorPanel();

      Presenter = new AccountEditorPresenter();
      Presenter.Entity = account;
      Presenter.View = AccountEditorView;
    }
  }
}
