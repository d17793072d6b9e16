/*
 * Contract for a file update view that raises upload requests and exposes the server files
 * journal.
 */
using GALBERIX.DorroDex.Entities.File;
using Client.Controls;

namespace Client
{
    interface IFileUpdateView : IView
    {
        event FileUploadEventHandler UploadFile;
        Journal ServersFilesJournal { get; }
    }
}
