// Stand-in for Microsoft.Practices.EnterpriseLibrary.Logging.LogEntry (Enterprise Library).
using System;

namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    /// <summary>Запись журнала: текст и время создания.</summary>
    public class LogEntry
    {
        private string _message;
        private readonly DateTime _timeStamp = DateTime.Now;

        /// <summary>Текст записи.</summary>
        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }

        /// <summary>Время создания записи.</summary>
        public DateTime TimeStamp { get { return _timeStamp; } }
    }
}
