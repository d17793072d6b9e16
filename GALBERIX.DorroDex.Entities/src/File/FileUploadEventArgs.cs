/*
 * Passes either a file name with its full path, or a folder name, to upload event handlers; the
 * properties not set by the chosen constructor stay null.
 */
using System;

namespace GALBERIX.DorroDex.Entities.File
{
    public class FileUploadEventArgs : EventArgs
    {
        public string FileName { get; private set; }
        public string FileNameWithPath { get; private set; }
        public string FolderName { get; private set; }
        
        public FileUploadEventArgs(string fileName, string fileNameWithPath)
        {
            FileName = fileName;
            FileNameWithPath = fileNameWithPath;
        }

        /// <summary>
        /// Only FolderName is set here; FileName and FileNameWithPath remain null.
        /// </summary>
        public FileUploadEventArgs(string folderName)
        {
            FolderName = folderName;
        }
    }
}
