/*
 * Supplies Russian captions for the DevExpress print preview window, which reads Language and
 * calls GetLocalizedString for each PreviewStringId it shows. Only fourteen ids have Russian text
 * here.
 */
using DevExpress.XtraPrinting.Localization;

namespace Client
{
    /// <summary>
    /// Русские строки окна предварительного просмотра.
    /// </summary>
    public class PreviewRusLocalizer : PreviewLocalizer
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
        public override string GetLocalizedString(PreviewStringId id)
        {
            // Ids not listed below leave the switch without returning and reach the fallback at
            // its end.
            switch (id)
            {
                case PreviewStringId.PreviewFormCaption:
                    return "Предварительный просмотр";
                // The ampersand marks the following letter as the menu's keyboard access key.
                case PreviewStringId.MenuFile:
                    return "&Файл";
                case PreviewStringId.MenuPrint:
                    return "&Печать...";
                case PreviewStringId.MenuClose:
                    return "&Закрыть";
                case PreviewStringId.Print:
                    return "Печать...";
                case PreviewStringId.PrintDirect:
                    return "Быстрая печать";
                case PreviewStringId.PageSetup:
                    return "Параметры страницы";
                case PreviewStringId.ZoomIn:
                    return "Увеличить";
                case PreviewStringId.ZoomOut:
                    return "Уменьшить";
                case PreviewStringId.FirstPage:
                    return "Первая страница";
                case PreviewStringId.PreviousPage:
                    return "Предыдущая страница";
                case PreviewStringId.NextPage:
                    return "Следующая страница";
                case PreviewStringId.LastPage:
                    return "Последняя страница";
                // Same text as MenuClose but without the access-key ampersand, since this caption
                // is not a menu item.
                case PreviewStringId.ClosePreview:
                    return "Закрыть";
            }
            // The base implementation is never called, so every unlisted id gets an empty caption
            // instead of its default text.
            return "";
        }
    }
}
