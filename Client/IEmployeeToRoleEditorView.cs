namespace Client
{
    using System;

    using GALBERIX.DorroDex.Entities.Person;

    /// <summary>
    /// Screen that assigns the selected role to the selected employee.
    /// </summary>
    interface IEmployeeToRoleEditorView : IView
    {
        event EventHandler ValueChanged; // выбор человека

        event EventHandler ApplyRole; // выбранной роли присвоена выбранному сотруднику

        /// <summary>
        /// Employee currently chosen in the view.
        /// </summary>
        Employee Employee { get; }
    }
}
