/*
 * Contract for a role editor whose only member is a generic Save event.
 */
namespace Client
{
    using System;

    interface IRoleEditorView : IView
    {
        event EventHandler<EventArgs> Save;
    }
}
