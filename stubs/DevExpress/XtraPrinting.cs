// Stand-in for the DevExpress WinForms library: DevExpress.XtraPrinting and
// DevExpress.XtraPrintingLinks (printing system, links, page header, preview window), built on
// System.Drawing.Printing: a link turns its content into lines that are printed or previewed.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraPrinting.Localization;

namespace DevExpress.XtraPrinting
{
    /// <summary>Выравнивание содержимого колонтитула.</summary>
    public enum BrickAlignment { None, Near, Center, Far }

    /// <summary>Видимость команды окна просмотра.</summary>
    public enum CommandVisibility { None, All }

    /// <summary>Команды окна просмотра.</summary>
    public enum PrintingSystemCommand
    {
        Print, PrintDirect, PageSetup, ZoomIn, ZoomOut, FirstPage, PrevPage, NextPage, LastPage, ClosePreview,
        Scale, ScalePageWidth, Open, PageMargins, Save, File, Page, Zoom, PrintFile, ZoomTrackBar, ShowHelp, History,
        PageLayout, Watermark, EditPageHF, FillBackground, First, PrevFile, NextFile, ExportFile, SendFile, SendCsv,
        SendGraphic, SendMht, SendPdf, SendRtf, ExportCsv, ExportGraphic, ExportHtm, ExportMht, ExportPdf, ExportRtf,
        ExportTxt, ExportXls, SendXls, Exit, Background, Customize, View, SendXlsx, Pointer, ZoomToTextWidth,
        SendTxt, ViewWholePage, PageLayoutFacing, PageOrientation, PaperSize, SendXps, ExportXps
    }

    /// <summary>
    /// Колонтитул: до трёх частей (слева, по центру, справа). «[Дата печати]» заменяется датой,
    /// «[Страница #]» — номером страницы.
    /// </summary>
    public class PageHeaderArea
    {
        private readonly List<string> _content = new List<string>();

        public List<string> Content { get { return _content; } }

        public BrickAlignment LineAlignment { get; set; }
    }

    /// <summary>Верхний и нижний колонтитулы.</summary>
    public class PageHeaderFooter
    {
        private readonly PageHeaderArea _header;
        private readonly PageHeaderArea _footer;

        public PageHeaderFooter(PageHeaderArea header, PageHeaderArea footer)
        {
            _header = header;
            _footer = footer;
        }

        public PageHeaderArea Header { get { return _header; } }
        public PageHeaderArea Footer { get { return _footer; } }
    }

    /// <summary>Строка документа: ячейки с относительной шириной и шрифт.</summary>
    internal class PrintLine
    {
        public string[] Cells;
        public int[] Widths;
        public Font Font;
        public bool Bordered;
    }

    /// <summary>Часть документа; CreateDocument делает её документом системы печати.</summary>
    public abstract class LinkBase
    {
        private PrintingSystem _printingSystem;

        public PrintingSystem PrintingSystem
        {
            get { return _printingSystem; }
            set { _printingSystem = value; }
        }

        public PageHeaderFooter PageHeaderFooter { get; set; }

        /// <summary>Делает эту часть печатаемым документом системы печати.</summary>
        public void CreateDocument(PrintingSystem printingSystem)
        {
            // The stub only records this link as the system's document; its lines are built later,
            // when printing or preview starts. DevExpress generates the document's pages within
            // this call.
            _printingSystem = printingSystem;
            printingSystem.Link = this;
        }

        /// <summary>Добавляет строки своего содержимого.</summary>
        internal abstract void AddLines(List<PrintLine> lines);
    }

    /// <summary>Печать элемента: таблица печатается заголовками и строками своих колонок.</summary>
    public class PrintableComponentLink : LinkBase
    {
        public PrintableComponentLink()
        {
        }

        public PrintableComponentLink(PrintingSystem printingSystem)
        {
            PrintingSystem = printingSystem;
        }

        public IComponent Component { get; set; }

        /// <summary>
        /// Only a GridControl is printed here; any other component, even one implementing
        /// IPrintable, adds no lines. DevExpress prints any IPrintable component assigned to the
        /// link.
        /// </summary>
        internal override void AddLines(List<PrintLine> lines)
        {
            GridControl gridControl = Component as GridControl;
            if (gridControl == null) return;
            DataGridViewColumn[] columns = gridControl.Grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToArray();
            int[] widths = columns.Select(c => c.Width).ToArray();
            Font font = gridControl.Font;
            lines.Add(new PrintLine { Cells = columns.Select(c => c.HeaderText).ToArray(), Widths = widths, Font = new Font(font, FontStyle.Bold), Bordered = true });
            foreach (DataGridViewRow row in gridControl.Grid.Rows)
            {
                string[] cells = columns.Select(c => Convert.ToString(row.Cells[c.Index].FormattedValue)).ToArray();
                lines.Add(new PrintLine { Cells = cells, Widths = widths, Font = font, Bordered = true });
            }
        }
    }

    /// <summary>Поверхность, на которой часть документа рисует строки текста.</summary>
    public class BrickGraphics
    {
        private readonly List<PrintLine> _lines;

        internal BrickGraphics(List<PrintLine> lines)
        {
            _lines = lines;
            Font = SystemFonts.DefaultFont;
        }

        public Font Font { get; set; }

        /// <summary>Добавляет строку текста шрифтом Font.</summary>
        public void DrawString(string text, RectangleF rect)
        {
            // The rectangle argument is ignored: each call appends one full-width line below the
            // previous text. In DevExpress the rectangle places the text on the page.
            _lines.Add(new PrintLine { Cells = new[] { text }, Widths = new[] { 1 }, Font = Font });
        }
    }

    /// <summary>Часть документа, содержимое которой рисует наследник (заголовок отчета).</summary>
    public class Link : LinkBase
    {
        protected virtual void CreateReportHeaderArea(BrickGraphics graph)
        {
        }

        internal override void AddLines(List<PrintLine> lines)
        {
            CreateReportHeaderArea(new BrickGraphics(lines));
        }
    }

    /// <summary>Элемент, который печатается ссылкой PrintableComponentLink (таблица).</summary>
    public interface IPrintable : IComponent
    {
    }

    /// <summary>Какие настройки принтера по умолчанию переносятся в настройки страницы.</summary>
    public class PrinterSettingsUsing
    {
        private readonly bool _useMargins;
        private readonly bool _usePaperKind;
        private readonly bool _useLandscape;

        public PrinterSettingsUsing(bool useMargins, bool usePaperKind, bool useLandscape)
        {
            _useMargins = useMargins;
            _usePaperKind = usePaperKind;
            _useLandscape = useLandscape;
        }

        public bool UseMargins { get { return _useMargins; } }
        public bool UsePaperKind { get { return _usePaperKind; } }
        public bool UseLandscape { get { return _useLandscape; } }
    }

    /// <summary>Поля, размер и ориентация страницы.</summary>
    public class XtraPageSettings
    {
        private readonly PrintDocument _document;

        internal XtraPageSettings(PrintDocument document)
        {
            _document = document;
        }

        private PaperKind _paperKind = PaperKind.A4;
        private bool _landscape;
        // Свои копии размера бумаги и полей: без принтера Mono их из PageSettings не отдает.
        private PaperSize _paperSize = new PaperSize("A4", 827, 1169);
        private Margins _margins = new Margins(100, 100, 100, 100);

        /// <summary>Размер бумаги; без принтера берётся размер A4.</summary>
        public PaperKind PaperKind
        {
            get { return _paperKind; }
            set
            {
                _paperKind = value;
                PaperSize paper = _document.PrinterSettings.IsValid
                    ? _document.PrinterSettings.PaperSizes.Cast<PaperSize>().FirstOrDefault(p => p.Kind == value)
                    : null;
                // Without a valid printer, every paper kind gets the A4 dimensions of 827 by 1169
                // hundredths of an inch. DevExpress gives each kind its own size.
                _document.DefaultPageSettings.PaperSize = _paperSize = paper ?? new PaperSize(value.ToString(), 827, 1169);
            }
        }

        public bool Landscape
        {
            get { return _landscape; }
            set { _landscape = value; _document.DefaultPageSettings.Landscape = value; }
        }

        /// <summary>Переносит выбранные настройки принтера по умолчанию (если он есть).</summary>
        public void AssignDefaultPrinterSettings(PrinterSettingsUsing settingsUsing)
        {
            if (!_document.PrinterSettings.IsValid)
                return;
            PageSettings printer = _document.PrinterSettings.DefaultPageSettings;
            PageSettings settings = _document.DefaultPageSettings;
            if (settingsUsing.UseMargins) settings.Margins = _margins = printer.Margins;
            if (settingsUsing.UsePaperKind) settings.PaperSize = _paperSize = printer.PaperSize;
            if (settingsUsing.UseLandscape) settings.Landscape = _landscape = printer.Landscape;
        }

        /// <summary>
        /// Задаёт поля (в сотых дюйма), размер бумаги и альбомную ориентацию. Без принтера
        /// берётся размер A4.
        /// </summary>
        public void Assign(Margins margins, PaperKind paperKind, bool landscape)
        {
            PageSettings settings = _document.DefaultPageSettings;
            settings.Margins = _margins = margins;
            settings.Landscape = _landscape = landscape;
            PaperSize paper = _document.PrinterSettings.IsValid
                ? _document.PrinterSettings.PaperSizes.Cast<PaperSize>().FirstOrDefault(p => p.Kind == paperKind)
                : null;
            // The same A4 fallback as in PaperKind applies here when no valid printer exists,
            // whatever paperKind is passed.
            settings.PaperSize = _paperSize = paper ?? new PaperSize(paperKind.ToString(), 827, 1169);
        }

        /// <summary>Страница в сотых дюйма с учётом ориентации.</summary>
        internal Rectangle PageBounds
        {
            get { return _landscape ? new Rectangle(0, 0, _paperSize.Height, _paperSize.Width) : new Rectangle(0, 0, _paperSize.Width, _paperSize.Height); }
        }

        /// <summary>Страница без полей.</summary>
        internal Rectangle MarginBounds
        {
            get { return Rectangle.FromLTRB(_margins.Left, _margins.Top, PageBounds.Right - _margins.Right, PageBounds.Bottom - _margins.Bottom); }
        }
    }

    /// <summary>
    /// Система печати: печатает строки документа (Link) по страницам с колонтитулом; окно
    /// просмотра — PreviewFormEx.
    /// </summary>
    public class PrintingSystem : Component
    {
        private readonly PrintDocument _document = new PrintDocument();
        private readonly XtraPageSettings _pageSettings;
        private PreviewFormEx _previewForm;
        private List<PrintLine> _lines;
        private int _nextLine;
        private int _pageNumber;

        public PrintingSystem()
        {
            _pageSettings = new XtraPageSettings(_document);
            _document.BeginPrint += DocumentBeginPrint;
            _document.PrintPage += DocumentPrintPage;
        }

        /// <summary>Предупреждать ли о полях за пределами печатаемой области.</summary>
        public bool ShowMarginsWarning { get; set; }

        public XtraPageSettings PageSettings { get { return _pageSettings; } }

        /// <summary>Окно предварительного просмотра документа.</summary>
        public PreviewFormEx PreviewFormEx
        {
            get
            {
                if (_previewForm == null) _previewForm = new PreviewFormEx(this);
                return _previewForm;
            }
        }

        /// <summary>Показывает или скрывает команды окна просмотра.</summary>
        public void SetCommandVisibility(PrintingSystemCommand[] commands, CommandVisibility visibility)
        {
            // Only the ten commands that have toolbar buttons in PreviewFormEx react; any other
            // command in the array is ignored, and the call creates the preview window if it does
            // not exist yet. DevExpress applies the visibility to every listed command.
            PreviewFormEx.SetCommandVisibility(commands, visibility);
        }

        internal PrintDocument Document { get { return _document; } }

        /// <summary>Страницы документа картинками, как на бумаге: для просмотра принтер не нужен.</summary>
        internal List<Image> DrawPages()
        {
            List<Image> pages = new List<Image>();
            Rectangle page = _pageSettings.PageBounds;
            DocumentBeginPrint(this, new PrintEventArgs());
            PrintPageEventArgs args;
            do
            {
                Bitmap image = new Bitmap(page.Width, page.Height);
                using (Graphics graphics = Graphics.FromImage(image))
                {
                    graphics.Clear(Color.White);
                    args = new PrintPageEventArgs(graphics, _pageSettings.MarginBounds, page, _document.DefaultPageSettings);
                    DocumentPrintPage(this, args);
                }
                pages.Add(image);
            } while (args.HasMorePages);
            return pages;
        }

        internal LinkBase Link { get; set; }

        private void DocumentBeginPrint(object sender, PrintEventArgs e)
        {
            _lines = new List<PrintLine>();
            if (Link != null) Link.AddLines(_lines);
            _nextLine = 0;
            _pageNumber = 0;
        }

        private void DocumentPrintPage(object sender, PrintPageEventArgs e)
        {
            _pageNumber++;
            Rectangle bounds = e.MarginBounds;
            if (Link != null && Link.PageHeaderFooter != null && Link.PageHeaderFooter.Header != null)
                DrawHeader(e.Graphics, Link.PageHeaderFooter.Header, bounds);
            int top = bounds.Top;
            while (_nextLine < _lines.Count)
            {
                PrintLine line = _lines[_nextLine];
                int height = DrawLine(e.Graphics, line, bounds.Left, top, bounds.Width, false);
                if (top + height > bounds.Bottom && top > bounds.Top) break;
                DrawLine(e.Graphics, line, bounds.Left, top, bounds.Width, true);
                top += height;
                _nextLine++;
            }
            e.HasMorePages = _nextLine < _lines.Count;
        }

        private void DrawHeader(Graphics graphics, PageHeaderArea header, Rectangle bounds)
        {
            StringAlignment[] alignments = { StringAlignment.Near, StringAlignment.Center, StringAlignment.Far };
            Font font = SystemFonts.DefaultFont;
            RectangleF area = new RectangleF(bounds.Left, bounds.Top - font.Height - 8, bounds.Width, font.Height);
            // LineAlignment is never read: the header always uses the default font and sits just
            // above the top margin. DevExpress uses LineAlignment to place the header vertically.
            for (int i = 0; i < header.Content.Count && i < 3; i++)
            {
                string text = header.Content[i].Replace("[Дата печати]", DateTime.Now.ToShortDateString())
                    .Replace("[Страница #]", _pageNumber.ToString());
                using (StringFormat format = new StringFormat { Alignment = alignments[i] })
                {
                    graphics.DrawString(text, font, Brushes.Black, area, format);
                }
            }
        }

        /// <summary>Высота строки; при draw = true строка рисуется.</summary>
        private static int DrawLine(Graphics graphics, PrintLine line, int left, int top, int width, bool draw)
        {
            int total = Math.Max(1, line.Widths.Sum());
            int height = 0;
            int x = left;
            for (int i = 0; i < line.Cells.Length; i++)
            {
                int cellWidth = width * line.Widths[i] / total;
                height = Math.Max(height, (int)Math.Ceiling(graphics.MeasureString(line.Cells[i], line.Font, cellWidth - 4).Height) + 4);
                if (draw)
                {
                    graphics.DrawString(line.Cells[i], line.Font, Brushes.Black, new RectangleF(x + 2, top + 2, cellWidth - 4, 10000));
                }
                x += cellWidth;
            }
            if (draw && line.Bordered)
            {
                x = left;
                foreach (int w in line.Widths)
                {
                    int cellWidth = width * w / total;
                    graphics.DrawRectangle(Pens.Gray, x, top, cellWidth, height);
                    x += cellWidth;
                }
            }
            return height;
        }
    }

    /// <summary>Главное меню окна просмотра.</summary>
    public class PrintBarManager
    {
        private readonly ToolStrip _mainMenu;

        internal PrintBarManager(ToolStrip mainMenu)
        {
            _mainMenu = mainMenu;
        }

        public ToolStrip MainMenu { get { return _mainMenu; } }
    }

    /// <summary>
    /// Окно предварительного просмотра: страницы документа одна под другой, меню и кнопки команд;
    /// Escape закрывает окно.
    /// </summary>
    public class PreviewFormEx : Form
    {
        private readonly FlowLayoutPanel _preview = new FlowLayoutPanel();
        private readonly ToolStrip _toolBar = new ToolStrip();
        private readonly PrintBarManager _printBarManager;
        private readonly PrintingSystem _printingSystem;
        private readonly PrintDocument _document;
        private double _zoom = 1;
        private int _page;

        internal PreviewFormEx(PrintingSystem printingSystem)
        {
            _printingSystem = printingSystem;
            _document = printingSystem.Document;
            Text = PreviewLocalizer.GetString(PreviewStringId.PreviewFormCaption);
            Size = new Size(900, 700);
            StartPosition = FormStartPosition.CenterScreen;
            _preview.Dock = DockStyle.Fill;
            _preview.AutoScroll = true;
            _preview.FlowDirection = FlowDirection.TopDown;
            _preview.WrapContents = false;
            _preview.BackColor = SystemColors.AppWorkspace;
            AddCommand(PrintingSystemCommand.Print, PreviewStringId.Print, PrintWithDialog);
            AddCommand(PrintingSystemCommand.PrintDirect, PreviewStringId.PrintDirect, _document.Print);
            AddCommand(PrintingSystemCommand.PageSetup, PreviewStringId.PageSetup, PageSetup);
            AddCommand(PrintingSystemCommand.ZoomIn, PreviewStringId.ZoomIn, delegate { ZoomPages(1.25); });
            AddCommand(PrintingSystemCommand.ZoomOut, PreviewStringId.ZoomOut, delegate { ZoomPages(0.8); });
            AddCommand(PrintingSystemCommand.FirstPage, PreviewStringId.FirstPage, delegate { GoToPage(0); });
            AddCommand(PrintingSystemCommand.PrevPage, PreviewStringId.PreviousPage, delegate { GoToPage(_page - 1); });
            AddCommand(PrintingSystemCommand.NextPage, PreviewStringId.NextPage, delegate { GoToPage(_page + 1); });
            AddCommand(PrintingSystemCommand.LastPage, PreviewStringId.LastPage, delegate { GoToPage(int.MaxValue); });
            AddCommand(PrintingSystemCommand.ClosePreview, PreviewStringId.ClosePreview, Close);
            MenuStrip menu = new MenuStrip();
            ToolStripMenuItem file = new ToolStripMenuItem(PreviewLocalizer.GetString(PreviewStringId.MenuFile));
            file.DropDownItems.Add(PreviewLocalizer.GetString(PreviewStringId.MenuPrint), null, delegate { PrintWithDialog(); });
            file.DropDownItems.Add(PreviewLocalizer.GetString(PreviewStringId.MenuClose), null, delegate { Close(); });
            menu.Items.Add(file);
            _printBarManager = new PrintBarManager(menu);
            Controls.Add(_preview);
            Controls.Add(_toolBar);
            Controls.Add(menu);
            MainMenuStrip = menu;
        }

        public PrintBarManager PrintBarManager { get { return _printBarManager; } }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ShowPages();
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData != Keys.Escape) return base.ProcessDialogKey(keyData);
            Close();
            return true;
        }

        /// <summary>Рисует страницы документа заново.</summary>
        private void ShowPages()
        {
            _preview.Controls.Clear();
            foreach (Image page in _printingSystem.DrawPages())
                _preview.Controls.Add(new PictureBox { Image = page, SizeMode = PictureBoxSizeMode.Zoom, Margin = new Padding(10) });
            ZoomPages(1);
        }

        private void ZoomPages(double factor)
        {
            _zoom *= factor;
            foreach (PictureBox page in _preview.Controls)
                page.Size = new Size((int)(page.Image.Width * _zoom), (int)(page.Image.Height * _zoom));
        }

        private void GoToPage(int page)
        {
            _page = Math.Max(0, Math.Min(page, _preview.Controls.Count - 1));
            if (_preview.Controls.Count > 0) _preview.ScrollControlIntoView(_preview.Controls[_page]);
        }

        internal void SetCommandVisibility(PrintingSystemCommand[] commands, CommandVisibility visibility)
        {
            foreach (ToolStripItem item in _toolBar.Items)
            {
                if (commands.Contains((PrintingSystemCommand)item.Tag)) item.Visible = visibility != CommandVisibility.None;
            }
        }

        private void AddCommand(PrintingSystemCommand command, PreviewStringId text, Action action)
        {
            ToolStripButton button = new ToolStripButton(PreviewLocalizer.GetString(text));
            button.Tag = command;
            button.Click += delegate { action(); };
            _toolBar.Items.Add(button);
        }

        private void PrintWithDialog()
        {
            using (PrintDialog dialog = new PrintDialog())
            {
                dialog.Document = _document;
                dialog.UseEXDialog = true;
                if (dialog.ShowDialog(this) == DialogResult.OK) _document.Print();
            }
        }

        private void PageSetup()
        {
            using (PageSetupDialog dialog = new PageSetupDialog())
            {
                dialog.Document = _document;
                if (dialog.ShowDialog(this) == DialogResult.OK) ShowPages();
            }
        }
    }
}

namespace DevExpress.XtraPrintingLinks
{
    using DevExpress.XtraPrinting;

    /// <summary>Документ из нескольких частей, печатаемых одна за другой.</summary>
    public class CompositeLink : LinkBase
    {
        private readonly Collection<LinkBase> _links = new Collection<LinkBase>();

        public CompositeLink(PrintingSystem printingSystem)
        {
            PrintingSystem = printingSystem;
        }

        public Collection<LinkBase> Links { get { return _links; } }

        internal override void AddLines(List<PrintLine> lines)
        {
            foreach (LinkBase link in _links) link.AddLines(lines);
        }
    }
}
