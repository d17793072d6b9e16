using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using Microsoft.Reporting.WinForms;

namespace Client
{
    /// <summary>
    /// Быстрая печать отчета без предварительного просмотра: отчет обрабатывается и сразу
    /// уходит на принтер по умолчанию.
    /// </summary>
    internal static class QuickPrintHelper
    {
        /// <summary>
        /// Печатает отчет построчно; строки, не уместившиеся на странице, переходят на следующую.
        /// </summary>
        public static void Print(LocalReport report)
        {
            string[] lines = Encoding.UTF8.GetString(report.Render("Image")).Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            int next = 0;
            using (Font font = new Font(FontFamily.GenericMonospace, 9))
            using (PrintDocument document = new PrintDocument())
            {
                document.PrintPage += delegate(object sender, PrintPageEventArgs e)
                {
                    float y = e.MarginBounds.Top;
                    float height = font.GetHeight(e.Graphics);
                    while (next < lines.Length && y + height <= e.MarginBounds.Bottom)
                    {
                        e.Graphics.DrawString(lines[next].Replace("\t", "  "), font, Brushes.Black, e.MarginBounds.Left, y);
                        y += height;
                        next++;
                    }
                    e.HasMorePages = next < lines.Length;
                };
                document.Print();
            }
        }
    }
}
