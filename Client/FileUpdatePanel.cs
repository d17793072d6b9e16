/*
 * Lets the user pick a local folder and ask for its files to be uploaded to the server, while the
 * embedded journal lists the server's files. The presenter fills the journal through BindingData
 * and receives the chosen folder through UploadFile.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Client.Controls;
using GALBERIX.DorroDex.Entities.File;

namespace Client
{
    /// <summary>
    /// Загрузка файлов обновления на сервер: папка, из которой берутся файлы, и список файлов
    /// сервера.
    /// </summary>
    public partial class FileUpdatePanel : UserControl, IFileUpdateView
    {
        public event EventHandler Closing;
        public event FileUploadEventHandler UploadFile;

        public FileUpdatePanel()
        {
            InitializeComponent();
        }

        public BindingSource BindingData
        {
            get { return _serversFilesJournal.JournalBindingSource; }
        }

        public bool ShowProgress
        {
            set { _serversFilesJournal.ShowProgression = value; }
        }

        public Journal ServersFilesJournal
        {
            get { return _serversFilesJournal; }
        }

        private void _browseButton_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                // The dialog opens at the folder already typed, and the text changes only when the
                // user confirms.
                dialog.SelectedPath = _folderTextEdit.Text;
                if (dialog.ShowDialog() == DialogResult.OK)
                    _folderTextEdit.Text = dialog.SelectedPath;
            }
        }

        private void _uploadButton_Click(object sender, EventArgs e)
        {
            string folder = _folderTextEdit.Text.Trim();
            // The trimmed path must name an existing folder; an empty or unknown path shows a
            // warning and raises nothing.
            if (!Directory.Exists(folder))
            {
                MessageBox.Show("Укажите существующую папку с файлами", "Загрузка файлов на сервер", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (UploadFile != null)
                UploadFile(new FileUploadEventArgs(folder));
        }
    }
}
