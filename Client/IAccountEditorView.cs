/*
 * This is the contract an account editor view offers its presenter. It exposes binding sources for
 * the account, its employee and roles, events the presenter handles to apply settings or roles and
 * to validate grid rows, the re-entered password, and a way to close.
 */
using System;
using DevExpress.XtraGrid.Views.Base;
using System.Windows.Forms;

namespace Client
{
    interface IAccountEditorView : IView
    {
        BindingSource AccountBindingSource {get;}
        BindingSource EmployeeInfoBindingSource { get; }
        BindingSource RoleBindingSource { get; }
        BindingSource AccountRolesBindingSource {get;}
        event EventHandler ApllyAccountSettings;
        event EventHandler ApplyRoles;
        event ValidateRowEventHandler ValidateRow;
        string PasswordCheck { get; }

        void Close();
    }
}
