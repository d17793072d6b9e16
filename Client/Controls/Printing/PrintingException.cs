using System;

namespace Client.Controls.Printing
{
    /// <summary>
    /// Ошибка печати; её текст показывается пользователю как есть.
    /// </summary>
    public class PrintingException : Exception
    {
        public PrintingException(string message)
            : base(message)
        {
        }
    }
}
