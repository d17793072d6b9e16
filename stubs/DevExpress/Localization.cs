// Stand-in for the DevExpress WinForms library: the localizers of the editors
// (DevExpress.XtraEditors.Controls.Localizer) and of the print preview
// (DevExpress.XtraPrinting.Localization.PreviewLocalizer). The program sets its own; the stand-in's
// controls take their texts from the active one.
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>Строки редакторов, которые можно перевести: меню текстового поля.</summary>
    public enum StringId
    {
        TextEditMenuUndo, TextEditMenuCut, TextEditMenuCopy, TextEditMenuPaste, TextEditMenuDelete, TextEditMenuSelectAll
    }

    /// <summary>
    /// Переводчик строк редакторов. Active — действующий переводчик; без него показывается имя строки.
    /// </summary>
    public abstract class Localizer
    {
        private static Localizer _active;

        public static Localizer Active
        {
            get { return _active; }
            set { _active = value; }
        }

        /// <summary>Язык перевода.</summary>
        public abstract string Language { get; }

        /// <summary>Перевод строки.</summary>
        public abstract string GetLocalizedString(StringId id);

        internal static string GetString(StringId id)
        {
            return _active == null ? id.ToString() : _active.GetLocalizedString(id);
        }

        /// <summary>Контекстное меню текстового поля; подписи берутся у переводчика при открытии.</summary>
        internal static ContextMenuStrip CreateTextEditMenu(TextBoxBase box)
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Opening += delegate
            {
                menu.Items.Clear();
                AddItem(menu, StringId.TextEditMenuUndo, box.CanUndo && !box.ReadOnly, box.Undo);
                menu.Items.Add(new ToolStripSeparator());
                AddItem(menu, StringId.TextEditMenuCut, box.SelectionLength > 0 && !box.ReadOnly, box.Cut);
                AddItem(menu, StringId.TextEditMenuCopy, box.SelectionLength > 0, box.Copy);
                AddItem(menu, StringId.TextEditMenuPaste, !box.ReadOnly, box.Paste);
                AddItem(menu, StringId.TextEditMenuDelete, box.SelectionLength > 0 && !box.ReadOnly, delegate { box.SelectedText = ""; });
                menu.Items.Add(new ToolStripSeparator());
                AddItem(menu, StringId.TextEditMenuSelectAll, box.TextLength > 0, box.SelectAll);
            };
            return menu;
        }

        private static void AddItem(ContextMenuStrip menu, StringId id, bool enabled, MethodInvoker action)
        {
            ToolStripItem item = menu.Items.Add(GetString(id), null, delegate { action(); });
            item.Enabled = enabled;
        }
    }
}

namespace DevExpress.XtraPrinting.Localization
{
    /// <summary>Строки окна предварительного просмотра, которые можно перевести.</summary>
    public enum PreviewStringId
    {
        PreviewFormCaption, MenuFile, MenuPrint, MenuClose, Print, PrintDirect, PageSetup, ZoomIn, ZoomOut,
        FirstPage, PreviousPage, NextPage, LastPage, ClosePreview
    }

    /// <summary>
    /// Переводчик строк окна просмотра. Active — действующий переводчик; без него показывается имя строки.
    /// </summary>
    public abstract class PreviewLocalizer
    {
        private static PreviewLocalizer _active;

        public static PreviewLocalizer Active
        {
            get { return _active; }
            set { _active = value; }
        }

        /// <summary>Язык перевода.</summary>
        public abstract string Language { get; }

        /// <summary>Перевод строки.</summary>
        public abstract string GetLocalizedString(PreviewStringId id);

        internal static string GetString(PreviewStringId id)
        {
            return _active == null ? id.ToString() : _active.GetLocalizedString(id);
        }
    }
}
