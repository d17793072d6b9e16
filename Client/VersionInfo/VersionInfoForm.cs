using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Client.VersionInfo
{
    /// <summary>
    /// Окно со списком изменений версии: текст страниц VersionInfo/v{версия}.*.htm, одна за другой.
    /// </summary>
    public partial class VersionInfoForm : Form
    {
        /// <param name="files">Полные пути страниц, в порядке показа</param>
        public VersionInfoForm(List<string> files)
        {
            InitializeComponent();
            StringBuilder text = new StringBuilder();
            foreach (string file in files)
            {
                text.AppendLine(GetText(File.ReadAllText(file)));
                text.AppendLine();
            }
            _textBox.Text = text.ToString().TrimEnd();
        }

        /// <summary>
        /// Текст страницы: заголовки, абзацы и пункты списков с новой строки, без разметки.
        /// </summary>
        internal static string GetText(string html)
        {
            html = Regex.Replace(html, @"<(head|script|style)[^>]*>.*?</\1>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            html = Regex.Replace(html, @"\s+", " ");
            html = Regex.Replace(html, @"<(br|/p|/h\d|/li|/tr|/div)[^>]*>", "\r\n", RegexOptions.IgnoreCase);
            html = Regex.Replace(html, @"<li[^>]*>", "• ", RegexOptions.IgnoreCase);
            html = Regex.Replace(html, @"<[^>]*>", "");
            return Regex.Replace(WebUtility.HtmlDecode(html), @" *\r\n *", "\r\n").Trim();
        }
    }
}
