using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities;

namespace Client.UpdateManager
{
    /// <summary>
    /// Автообновление клиента: сравнивает файлы программы с файлами службы по MD5,
    /// скачивает отличающиеся в папку обновления и запускает сценарий, который после
    /// завершения клиента кладет их на место и снова запускает клиент.
    /// </summary>
    public class Updater
    {
        /// <summary>
        /// Папка обновления внутри папки программы
        /// </summary>
        private const string UPDATE_FOLDER = "Update";

        /// <summary>
        /// Папка программы
        /// </summary>
        private readonly string _programFolder;

        /// <summary>
        /// Файлы, которые служба пометила удаленными и которые есть в папке программы
        /// </summary>
        private readonly List<string> _deletedFiles = new List<string>();

        private bool _result;

        public Updater()
            : this(AppDomain.CurrentDomain.BaseDirectory)
        {
        }

        public Updater(string programFolder)
        {
            _programFolder = programFolder;
        }

        /// <summary>
        /// Найдены ли файлы для обновления
        /// </summary>
        public bool Result
        {
            get { return _result; }
        }

        /// <summary>
        /// Папка, в которую скачиваются новые файлы
        /// </summary>
        public string UpdateFolder
        {
            get { return Path.Combine(_programFolder, UPDATE_FOLDER); }
        }

        /// <summary>
        /// Сравнить файлы программы с файлами службы и скачать отличающиеся
        /// </summary>
        public void Update()
        {
            foreach (FileEntity file in FileEntity.GetFiles(BasicProxy.Instance))
            {
                string relativePath = file.Name.Replace('\\', Path.DirectorySeparatorChar);
                string localPath = Path.Combine(_programFolder, relativePath);
                bool exists = File.Exists(localPath);
                if (file.Deleted)
                {
                    if (exists)
                    {
                        _deletedFiles.Add(relativePath);
                        _result = true;
                    }
                    continue;
                }
                file.IsUpdateRequired = !exists || FileEntity.GetFileHash(localPath) != file.FileVersion;
                if (!file.IsUpdateRequired)
                    continue;
                string updatePath = Path.Combine(UpdateFolder, relativePath);
                Directory.CreateDirectory(Path.GetDirectoryName(updatePath));
                File.WriteAllBytes(updatePath, file.Get());
                _result = true;
            }
        }

        /// <summary>
        /// Запустить сценарий обновления: он ждет завершения клиента, переносит новые файлы
        /// в папку программы, удаляет помеченные файлы и снова запускает клиент
        /// </summary>
        public void ExecuteUpdateBatch()
        {
            int processId = Process.GetCurrentProcess().Id;
            string exe = Assembly.GetEntryAssembly().Location;
            var script = new StringBuilder();
            ProcessStartInfo start;
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                script.AppendLine("#!/bin/sh");
                script.AppendFormat("while kill -0 {0} 2>/dev/null; do sleep 1; done\n", processId);
                script.AppendFormat("cp -R \"{0}/.\" \"{1}\"\n", UpdateFolder, _programFolder);
                foreach (string file in _deletedFiles)
                    script.AppendFormat("rm -f \"{0}\"\n", Path.Combine(_programFolder, file));
                script.AppendFormat("rm -rf \"{0}\"\n", UpdateFolder);
                script.AppendFormat("cd \"{0}\" && exec mono \"{1}\"\n", _programFolder, exe);
                string path = Path.Combine(_programFolder, "update.sh");
                File.WriteAllText(path, script.ToString());
                start = new ProcessStartInfo("/bin/sh", "\"" + path + "\"");
            }
            else
            {
                script.AppendLine("@echo off");
                script.AppendLine(":wait");
                script.AppendFormat("tasklist /FI \"PID eq {0}\" | find \"{0}\" >nul && (timeout /t 1 /nobreak >nul & goto wait)\r\n", processId);
                script.AppendFormat("if exist \"{0}\" xcopy /E /Y /Q \"{0}\\*\" \"{1}\\\"\r\n", UpdateFolder, _programFolder.TrimEnd('\\'));
                foreach (string file in _deletedFiles)
                    script.AppendFormat("del /F /Q \"{0}\"\r\n", Path.Combine(_programFolder, file));
                script.AppendFormat("rmdir /S /Q \"{0}\"\r\n", UpdateFolder);
                script.AppendFormat("start \"\" \"{0}\"\r\n", exe);
                string path = Path.Combine(_programFolder, "update.bat");
                File.WriteAllText(path, script.ToString(), Encoding.GetEncoding(866));
                start = new ProcessStartInfo("cmd.exe", "/C \"" + path + "\"");
            }
            start.UseShellExecute = false;
            start.CreateNoWindow = true;
            Process.Start(start);
        }
    }
}
