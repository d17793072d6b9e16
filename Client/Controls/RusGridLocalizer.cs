/*
 * Supplies Russian captions for the DevExpress grid. The grid asks for each interface string by
 * its GridStringId, and the override maps the listed ids to fixed Russian text. Every other id is
 * passed on to the base localizer. The class holds no state, so each call depends only on the id.
 * The captions take effect only where an instance of this class is given to the grid as its
 * localizer.
 */
namespace Client.Controls
{
    /// <summary>
    /// Локализатор.
    /// </summary>
    public class RusGridLocalizer : DevExpress.XtraGrid.Localization.GridLocalizer
    {
        /// <summary>
        /// Язык.
        /// </summary>
        public override string Language
        {
            // The name is a constant, so the localizer reports Russian whatever the current thread
            // culture is.
            get { return "Russian"; }
        }

        /// <summary>
        /// Получить локализованную строку.
        /// </summary>
        /// <param name="id">CтрокаID</param>
        /// <returns>Локализованная строка</returns>
        public override string GetLocalizedString(DevExpress.XtraGrid.Localization.GridStringId id)
        {
            // Any id not listed here falls through the switch and yields the base class text, so
            // a caption left out of the cases keeps its default wording in the grid.
            // Each case returns at once, so no case needs a break, and the order of the cases has
            // no effect on the result.
            switch (id)
            {
                case DevExpress.XtraGrid.Localization.GridStringId.CardViewNewCard:
                    return "Новая карточка";
                case DevExpress.XtraGrid.Localization.GridStringId.CardViewQuickCustomizationButton:
                    return "Настроить";
                case DevExpress.XtraGrid.Localization.GridStringId.CardViewQuickCustomizationButtonFilter:
                    return "Фильтр";
                case DevExpress.XtraGrid.Localization.GridStringId.CardViewQuickCustomizationButtonSort:
                    return "Сортировать:";
                case DevExpress.XtraGrid.Localization.GridStringId.ColumnViewExceptionMessage:
                    return "Хотите исправить значение?";
                case DevExpress.XtraGrid.Localization.GridStringId.CustomFilterDialog2FieldCheck:
                    return "Колонка";
                case DevExpress.XtraGrid.Localization.GridStringId.CustomFilterDialogCancelButton:
                    return "Отмена";
                case DevExpress.XtraGrid.Localization.GridStringId.CustomFilterDialogCaption:
                    return "Показать только те строки, значения которых:";
                case DevExpress.XtraGrid.Localization.GridStringId.CustomFilterDialogClearFilter:
                    // In these captions an ampersand marks the next letter as the keyboard access
                    // key, shown underlined as in Windows Forms text. The ampersand itself is not
                    // displayed, so a literal one would have to be written as two ampersands. Here
                    // the key is Ч.
                    return "О&чистить фильтр";
                case DevExpress.XtraGrid.Localization.GridStringId.CustomFilterDialogConditionBlanks:
                    return "пустые";
                case DevExpress.XtraGrid.Localization.GridStringId.CustomFilterDialogConditionEQU:
                    return "равно";
                case DevExpress.XtraGrid.Localization.GridStringId.CustomFilterDialogConditionGT:
                    return "больше";
                case DevExpress.XtraGrid.Localization.GridStringId.CustomFilterDialogConditionGTE:
                    return "больше или равно";
                // The Like and NotLike conditions test values against a wildcard pattern, so the
                // text speaks of a mask rather than of plain equality.
                case DevExpress.XtraGrid.Localization.GridStringId.CustomFilterDialogConditionLike:
                    return "соответствует маске";
                case DevExpress.XtraGrid.Localization.GridStringId.CustomFilterDialogConditionLT:
                    return "меньше";
                case DevExpress.XtraGrid.Localization.GridStringId.CustomFilterDialogConditionLTE:
                    return "меньше или равно";
                case DevExpress.XtraGrid.Localization.GridStringId.CustomFilterDialogConditionNEQ:
                    return "не равно";
                case DevExpress.XtraGrid.Localization.GridStringId.CustomFilterDialogConditionNonBlanks:
                    return "непустые";
                case DevExpress.XtraGrid.Localization.GridStringId.CustomFilterDialogConditionNotLike:
                    return "не соответствует маске";
                case DevExpress.XtraGrid.Localization.GridStringId.CustomFilterDialogFormCaption:
                    return "Пользовательский автофильтр";
                // This OK button gets O as its access key, while the filter builder's OK button
                // below is plain "OK" and has none.
                case DevExpress.XtraGrid.Localization.GridStringId.CustomFilterDialogOkButton:
                    return "&OK";
                // The AND and OR radio buttons use different letters, И and Л. If both used И, the
                // key would be ambiguous within one dialog.
                case DevExpress.XtraGrid.Localization.GridStringId.CustomFilterDialogRadioAnd:
                    return "&И";
                case DevExpress.XtraGrid.Localization.GridStringId.CustomFilterDialogRadioOr:
                    return "И&ЛИ";
                case DevExpress.XtraGrid.Localization.GridStringId.CustomizationBands:
                    return "Категории";
                case DevExpress.XtraGrid.Localization.GridStringId.CustomizationCaption:
                    return "Выбор колонок";
                case DevExpress.XtraGrid.Localization.GridStringId.CustomizationColumns:
                    return "Колонки";
                // {0} is a composite-format placeholder filled with a value when the text is
                // formatted. Dropping it loses the value. Adding {1} with only one argument
                // supplied would make the formatting throw FormatException.
                case DevExpress.XtraGrid.Localization.GridStringId.FileNotFoundError:
                    return "Файл {0} не найден";
                case DevExpress.XtraGrid.Localization.GridStringId.FilterBuilderApplyButton:
                    return "&Применить";
                case DevExpress.XtraGrid.Localization.GridStringId.FilterBuilderCancelButton:
                    return "Отмена";
                case DevExpress.XtraGrid.Localization.GridStringId.FilterBuilderCaption:
                    return "Конструктор фильтра";
                case DevExpress.XtraGrid.Localization.GridStringId.FilterBuilderOkButton:
                    return "OK";
                case DevExpress.XtraGrid.Localization.GridStringId.FilterPanelCustomizeButton:
                    return "Конструктор фильтра...";
                case DevExpress.XtraGrid.Localization.GridStringId.GridGroupPanelText:
                    return "Перетащите сюда заголовок колонки, чтобы сгруппировать по этой колонке";
                case DevExpress.XtraGrid.Localization.GridStringId.GridNewRowText:
                    return "Нажмите сюда, чтобы добавить новую строку";
                // The entries are separated by semicolons, and each empty field between them still
                // counts as a position. Adding or removing one semicolon therefore shifts every
                // later caption onto a different slot.
                case DevExpress.XtraGrid.Localization.GridStringId.GridOutlookIntervals:
                    return "Раньше;В прошлом месяце;Три недели назад;Две недели назад;На прошлой неделе;;;;;;;;Вчера;Сегодня;Завтра;;;;;;;;На следующей неделе;Через две недели;Через три недели;В следующем месяце;Позже,чем через месяц;";
                // Within the column menu captions the access letters are all different: ш, П, О,
                // с, к, Ф, и, Г, в, у and Р. A new column caption should pick a letter not yet in
                // this set.
                case DevExpress.XtraGrid.Localization.GridStringId.MenuColumnBestFit:
                    return "Подбор &ширины";
                case DevExpress.XtraGrid.Localization.GridStringId.MenuColumnBestFitAllColumns:
                    return "&Подбор ширины (все колонки)";
                case DevExpress.XtraGrid.Localization.GridStringId.MenuColumnClearFilter:
                    return "&Отменить фильтр";
                case DevExpress.XtraGrid.Localization.GridStringId.MenuColumnClearSorting:
                    return "Отменить &сортировку по этой колонке";
                case DevExpress.XtraGrid.Localization.GridStringId.MenuColumnColumnCustomization:
                    return "Выбор &колонок";
                case DevExpress.XtraGrid.Localization.GridStringId.MenuColumnFilter:
                    return "&Фильтр";
                case DevExpress.XtraGrid.Localization.GridStringId.MenuColumnFilterEditor:
                    return "Конструктор ф&ильтра...";
                case DevExpress.XtraGrid.Localization.GridStringId.MenuColumnGroup:
                    return "&Группировать по этой колонке";
                case DevExpress.XtraGrid.Localization.GridStringId.MenuColumnGroupBox:
                    return "Область группировки";
                case DevExpress.XtraGrid.Localization.GridStringId.MenuColumnSortAscending:
                    return "Сортировка по &возрастанию";
                case DevExpress.XtraGrid.Localization.GridStringId.MenuColumnSortDescending:
                    return "Сортировка по &убыванию";
                case DevExpress.XtraGrid.Localization.GridStringId.MenuColumnUnGroup:
                    return "&Разгруппировать";
                // The footer summary captions also use distinct access letters: е, К, а, и, Н and
                // м.
                case DevExpress.XtraGrid.Localization.GridStringId.MenuFooterAverage:
                    return "Ср&еднее";
                // The custom format #.## gives at most two decimals and drops trailing zeros and a
                // bare point. An average of 7.5 shows as "Среднее=7.5", and 10 shows as
                // "Среднее=10". Zero yields an empty number, so the caption reads just "Среднее=".
                case DevExpress.XtraGrid.Localization.GridStringId.MenuFooterAverageFormat:
                    return "Среднее={0:#.##}";
                case DevExpress.XtraGrid.Localization.GridStringId.MenuFooterCount:
                    return "&Количество";
                // A count of 5 shows here as the bare "5", while the group-row format below labels
                // it: "Кол-во = 5".
                case DevExpress.XtraGrid.Localization.GridStringId.MenuFooterCountFormat:
                    return "{0}";
                case DevExpress.XtraGrid.Localization.GridStringId.MenuFooterCountGroupFormat:
                    return "Кол-во = {0}";
                case DevExpress.XtraGrid.Localization.GridStringId.MenuFooterCustomFormat:
                    return "Условие={0}";
                case DevExpress.XtraGrid.Localization.GridStringId.MenuFooterMax:
                    return "М&аксимум";
                case DevExpress.XtraGrid.Localization.GridStringId.MenuFooterMaxFormat:
                    return "Максимум={0}";
                case DevExpress.XtraGrid.Localization.GridStringId.MenuFooterMin:
                    return "М&инимум";
                case DevExpress.XtraGrid.Localization.GridStringId.MenuFooterMinFormat:
                    return "Минимум={0}";
                case DevExpress.XtraGrid.Localization.GridStringId.MenuFooterNone:
                    return "&Нет";
                case DevExpress.XtraGrid.Localization.GridStringId.MenuFooterSum:
                    return "Су&мма";
                // The sum carries no label and no thousands separator. For example, 1234.5 shows
                // as "1234.5" and 0 shows as an empty string.
                case DevExpress.XtraGrid.Localization.GridStringId.MenuFooterSumFormat:
                    return "{0:#.##}";
                // This is the same text and access key Р as the column-menu ungroup item. Within
                // the group panel menu the letters Р, С and а stay distinct.
                case DevExpress.XtraGrid.Localization.GridStringId.MenuGroupPanelClearGrouping:
                    return "&Разгруппировать";
                case DevExpress.XtraGrid.Localization.GridStringId.MenuGroupPanelFullCollapse:
                    return "&Свернуть группы";
                case DevExpress.XtraGrid.Localization.GridStringId.MenuGroupPanelFullExpand:
                    return "Р&аскрыть группы";
                case DevExpress.XtraGrid.Localization.GridStringId.PopupFilterAll:
                    return "(Все)";
                case DevExpress.XtraGrid.Localization.GridStringId.PopupFilterBlanks:
                    return "(Пустые)";
                case DevExpress.XtraGrid.Localization.GridStringId.PopupFilterCustom:
                    return "(Условие...)";
                case DevExpress.XtraGrid.Localization.GridStringId.PopupFilterNonBlanks:
                    return "(Непустые)";
                case DevExpress.XtraGrid.Localization.GridStringId.PrintDesignerBandedView:
                    return "Настройка печати (Таблица с категориями)";
                case DevExpress.XtraGrid.Localization.GridStringId.PrintDesignerBandHeader:
                    return "Категория";
                case DevExpress.XtraGrid.Localization.GridStringId.PrintDesignerCardView:
                    return "Настройка печати (Карточки)";
                case DevExpress.XtraGrid.Localization.GridStringId.PrintDesignerDescription:
                    return "Настроить опции печати для текущего представления.";
                case DevExpress.XtraGrid.Localization.GridStringId.PrintDesignerGridView:
                    return "Настройка печати (Таблица)";
            }
            return base.GetLocalizedString(id);
        }
    }
}
