// Stand-in for Microsoft.Practices.EnterpriseLibrary.Logging.Logger (Enterprise Library).
using System;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Text;

namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    /// <summary>
    /// Пишет записи в файл журнала: путь из настройки logFile, по умолчанию Client.log в текущей папке.
    /// </summary>
    public static class Logger
    {
        private static readonly object _sync = new object();

        /// <summary>Дописывает запись в конец файла журнала: время и текст.</summary>
        public static void Write(LogEntry log)
        {
            string path = ConfigurationManager.AppSettings["logFile"];
            if (string.IsNullOrEmpty(path))
                path = "Client.log";

            string line = log.TimeStamp.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)
                + " " + log.Message + Environment.NewLine;
            lock (_sync)
                File.AppendAllText(path, line, Encoding.UTF8);
        }
    }
}
