/*
 * Prints a grid control through a modal DevExpress preview. An optional search header link goes
 * first, then the grid, and a shared page header holds a blank left section, a print-date field
 * and a page-number field. The preview then has most toolbar commands hidden and is set to A4
 * landscape before it is shown.
 */
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;
using DevExpress.XtraGrid;

namespace Client.Controls
{
    public static class GridPrinting
    {
        public static void PrintGrid(GridControl gridControl, IEntitySearch journalSearch)
        {
            PrintingSystem printingSystem = new PrintingSystem();
            printingSystem.ShowMarginsWarning = false;

            CompositeLink compositeLink = new CompositeLink(printingSystem);

            // The search object adds its own links before the grid link, so its header comes first
            // in the document; with a null search the grid prints alone.
            if (journalSearch != null) journalSearch.PrintHeader(compositeLink);

            PrintableComponentLink printableComponentLink = new PrintableComponentLink() { Component = gridControl };
            printableComponentLink.CreateDocument(printingSystem);
            compositeLink.Links.Add(printableComponentLink);

            // Content entries fill the left, centre and right sections in order, so the blank
            // string keeps the left section empty.
            PageHeaderArea headerPageArea = new PageHeaderArea();
            headerPageArea.Content.Add(" ");
            headerPageArea.Content.Add("[Дата печати]");
            headerPageArea.Content.Add("[Страница #]");
            headerPageArea.LineAlignment = BrickAlignment.Center;


            PageHeaderFooter pageHeaderFooter = new PageHeaderFooter(headerPageArea, null);
            compositeLink.PageHeaderFooter = pageHeaderFooter;

            compositeLink.CreateDocument(printingSystem);
            //отключить панельку с кнопками
            printingSystem.PreviewFormEx.PrintBarManager.MainMenu.Visible = false;

            // Print and export commands are not in this list, so they keep their default
            // visibility.
            printingSystem.SetCommandVisibility(
                new PrintingSystemCommand[]{
                PrintingSystemCommand.ClosePreview,         
                PrintingSystemCommand.Scale,
                PrintingSystemCommand.ScalePageWidth,
                PrintingSystemCommand.Open,
                PrintingSystemCommand.PageMargins,
                PrintingSystemCommand.Save,
                PrintingSystemCommand.File,
                PrintingSystemCommand.Page,
                PrintingSystemCommand.PageSetup,
                PrintingSystemCommand.FirstPage,
                PrintingSystemCommand.PrevPage,
                PrintingSystemCommand.Zoom,
                PrintingSystemCommand.PrintFile,
                PrintingSystemCommand.ZoomIn,
                PrintingSystemCommand.ZoomOut,
                PrintingSystemCommand.ZoomTrackBar,
                PrintingSystemCommand.NextPage,
                PrintingSystemCommand.ShowHelp,
                PrintingSystemCommand.History,
                PrintingSystemCommand.LastPage},
                CommandVisibility.None);

            // Margins are in hundredths of an inch; the final true selects landscape.
            printingSystem.PageSettings.Assign(new System.Drawing.Printing.Margins(60, 60, 60, 60), System.Drawing.Printing.PaperKind.A4,true);

            // Blocks until the user closes the preview.
            printingSystem.PreviewFormEx.ShowDialog();
        }
    }
}
