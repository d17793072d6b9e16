/*
 * Declares a delegate type taking one FileUploadEventArgs argument and returning nothing.
 */
namespace GALBERIX.DorroDex.Entities.File
{
    public delegate void FileUploadEventHandler(FileUploadEventArgs args);
}
