/*
 * Uploads every file under a chosen local folder to the server, skips files whose stored version
 * already matches their hash, and shows the server's file list. The view's UploadFile event starts
 * a background run. The handler unsubscribes itself, so no second upload can start until the run
 * finishes. The completion handler then refreshes the list, subscribes again and reports success.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.File;
using GALBERIX.DorroDex.ClientProxy;

namespace Client
{
    class FileUpdatePresenter : Presenter<IFileUpdateView>
    {
        protected override string GetCaption()
        {
            return "Загрузка файлов на сервер";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.UploadFile += new FileUploadEventHandler(TypedView_UploadFile);
            UpdateFileList();
        }

        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            string[] fileNames = ((List<object>)e.Argument)[0] as string[];
            FileUploadEventArgs args = ((List<object>)e.Argument)[1] as FileUploadEventArgs;
            for(int i=0; i<fileNames.Length; i++)
            {
                string fullName = fileNames[i];
                // Makes the server name relative to the chosen folder with backslash separators;
                // for example, folder C:\data and file C:\data\sub\a.txt give sub\a.txt.
                string fileName = fileNames[i].Replace(args.FolderName + Path.DirectorySeparatorChar, "").Replace(Path.DirectorySeparatorChar, '\\');
                string fileHash = FileEntity.GetFileHash(fileNames[i]);
                List<FileEntity> t = FileEntity.GetFiles(fileName, GALBERIX.DorroDex.ClientProxy.BasicProxy.Instance);
                // A single server match is re-uploaded only when its FileVersion differs from the
                // local hash. No match means a first upload, and several matches are skipped.
                if (t.Count == 1)
                {
                    if (t[0].FileVersion != fileHash)
                    {
                        UploadFile(fullName, fileName);
                        // The reported value is the file's index, but
                        // LoadEntityBck_ProgressChanged does nothing with it.
                        worker.ReportProgress(i);
                    }
                }
                else if (t.Count == 0)
                {
                    UploadFile(fullName, fileName);
                    worker.ReportProgress(i);
                }
            }
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            UpdateFileList();
            TypedView.UploadFile += new FileUploadEventHandler(TypedView_UploadFile);
            MessageBox.Show("Все файлы загружены на сервер.", "Обновление", MessageBoxButtons.OK, MessageBoxIcon.Information);
            TypedView.ServersFilesJournal.ShowProgression = false;
        }

        protected override void LoadEntityBck_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            
        }

        private void TypedView_UploadFile(FileUploadEventArgs args)
        {
            // Gathers files from all subfolders. The names and args go into the worker argument in
            // this order because DoWork unpacks them by position.
            string[] fileNames = Directory.GetFiles(args.FolderName, "*.*", SearchOption.AllDirectories);
            List<object> param = new List<object>();
            param.Add(fileNames);
            param.Add(args);
            TypedView.ServersFilesJournal.ShowProgression = true;
            RunAsyncLoad(param);
            TypedView.UploadFile -= TypedView_UploadFile;
            
        }

        private void UploadFile(string fullName, string fileName)
        {
            try
            {
                // Reads the whole file into memory and sends it in one call. Any failure shows an
                // error naming the file, and the loop moves on to the next file.
                FileStream file = File.OpenRead(fullName);
                byte[] buffer = new byte[file.Length];
                file.Read(buffer, 0, (Int32)file.Length);
                FileEntity.Update(fileName, false, buffer, GALBERIX.DorroDex.ClientProxy.BasicProxy.Instance);
                file.Dispose();
            }
            catch
            {
                MessageBox.Show("Произошла ошибка при отправке файла " + fileName, 
                    "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void UpdateFileList()
        {            
            // Runs at start and after each upload run. If the fetch fails, an error is shown and
            // the journal keeps its previous data.
            try
            {
                List<FileEntity> t = FileEntity.GetFiles(GALBERIX.DorroDex.ClientProxy.BasicProxy.Instance);                
                TypedView.ServersFilesJournal.SetData<FileEntity>(t);
            }
            catch
            {
                MessageBox.Show("Не удалось получить список файлов с сервера.", 
                    "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

    }
}
