/*
 * Contract for a view exposing role, action-in-role and action journals plus role-action events
 * and a summary table.
 */
namespace Client
{
    using System;
    
    using Client.Controls;
    using GALBERIX.DorroDex.Entities.Person.UserRoleManagement;

    interface IRoleActionManagementView : IView
    {
        event EventHandler ApplyActionsToRole;

        /// <summary>
        /// The Action type is fully qualified because the System and UserRoleManagement using
        /// directives both bring an Action into scope, so the short name would be ambiguous.
        /// </summary>
        event Action<GALBERIX.DorroDex.Entities.Person.UserRoleManagement.Action> SelectedActionCodeChanged;

        Journal RoleJournal { get; }

        Journal ActionInRolesJournal { get; }

        Journal ActionsJournal { get; }

        void SetSummaryRolesActionsTable(System.Data.DataTable result);
    }
}
