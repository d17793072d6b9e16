using System.Drawing;
using DevExpress.XtraPrinting;

namespace Client.Controls.PrintingLinks
{
    /// <summary>
    /// Заголовок печатного документа: строки List, по одной на строку, шрифтом заголовка
    /// </summary>
    public class WrappedStringListHeaderLink : Link
    {
        private readonly Font _font;
        private string[] _list = new string[0];

        public WrappedStringListHeaderLink(Font font)
        {
            _font = font;
        }

        /// <summary>
        /// Строки заголовка
        /// </summary>
        public string[] List
        {
            get { return _list; }
            set { _list = value; }
        }

        protected override void CreateReportHeaderArea(BrickGraphics graph)
        {
            graph.Font = _font;
            foreach (string line in _list)
                graph.DrawString(line ?? string.Empty, RectangleF.Empty);
        }
    }
}
