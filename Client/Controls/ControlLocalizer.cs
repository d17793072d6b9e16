/*
 * Supplies Russian captions for the editors' text context menu; the ampersand in each string marks
 * the letter used as that command's keyboard accelerator.
 */
using DevExpress.XtraEditors.Controls;

namespace Client.Controls
{
    /// <summary>
    /// Русские строки редакторов.
    /// </summary>
    public class ControlLocalizer : Localizer
    {
        /// <summary>
        /// Язык.
        /// </summary>
        public override string Language
        {
            get { return "Russian"; }
        }

        /// <summary>
        /// Получить локализованную строку.
        /// </summary>
        /// <param name="id">CтрокаID</param>
        /// <returns>Локализованная строка</returns>
        public override string GetLocalizedString(StringId id)
        {
            // Only the six context-menu commands are translated here.
            switch (id)
            {
                case StringId.TextEditMenuUndo:
                    return "&Отменить";
                case StringId.TextEditMenuCut:
                    return "&Вырезать";
                case StringId.TextEditMenuCopy:
                    return "&Копировать";
                case StringId.TextEditMenuPaste:
                    return "Вст&авить";
                case StringId.TextEditMenuDelete:
                    return "&Удалить";
                case StringId.TextEditMenuSelectAll:
                    return "Выделить &все";
            }
            // Any other id, including every string outside the context menu, returns an empty
            // string instead of calling the base localizer.
            return "";
        }
    }
}
