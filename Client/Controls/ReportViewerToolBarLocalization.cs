/*
 * Supplies fixed Russian captions, tool tips and prompts for the WinForms ReportViewer by
 * implementing IReportViewerMessages, so the viewer's toolbar, parameter area and dialogs show
 * Russian text instead of the library defaults. Each member is a read-only property returning a
 * constant literal, and the class holds no fields. One instance can therefore be shared and
 * assigned to a viewer at any time. Where the interface pairs a toolbar button tool tip with a
 * menu item text for the same command, both return the same wording.
 */
using Microsoft.Reporting.WinForms;

namespace Client.Controls
{
    public class ReportViewerToolBarLocalization : IReportViewerMessages
    {
        #region IReportViewerMessages Members

        /// <summary>
        /// The Back command's tool tip and its menu item both read "Назад".
        /// </summary>
        public string BackButtonToolTip
        {
            get { return "Назад"; }
        }

        public string BackMenuItemText
        {
            get { return "Назад"; }
        }

        public string ChangeCredentialsText
        {
            get { return "Изменить данные авторизации для доступа к отчетам"; }
        }

        public string CurrentPageTextBoxToolTip
        {
            get { return "Текущая страница"; }
        }

        public string DocumentMapButtonToolTip
        {
            get { return "Карта документа";}
        }

        public string DocumentMapMenuItemText
        {
            get { return "Карта документа"; }
        }

        public string ExportButtonToolTip
        {
            get { return "Экспорт"; }
        }

        public string ExportMenuItemText
        {
            get { return "Экспорт"; }
        }

        /// <summary>
        /// This value and TrueValueText label the two choices offered for a Boolean report
        /// parameter.
        /// </summary>
        public string FalseValueText
        {
            get { return "нет"; }
        }

        public string FindButtonText
        {
            get { return "Найти"; }
        }

        public string FindButtonToolTip
        {
            get { return "Найти"; }
        }

        /// <summary>
        /// The button caption is the short "Далее" ("Next"), while its tool tip spells out "find
        /// next".
        /// </summary>
        public string FindNextButtonText
        {
            get { return "Далее"; }
        }

        public string FindNextButtonToolTip
        {
            get { return "Найти далее"; }
        }

        public string FirstPageButtonToolTip
        {
            get { return "На первую страницу"; }
        }

        public string LastPageButtonToolTip
        {
            get { return "На последную страницу"; }
        }

        public string NextPageButtonToolTip
        {
            get { return "Следующая страница"; }
        }

        /// <summary>
        /// Shown when repeated Find Next searches run past the last hit, unlike TextNotFound, which
        /// covers a search with no hits at all.
        /// </summary>
        public string NoMoreMatches
        {
            get { return "Больше совпадений не найдено"; }
        }

        /// <summary>
        /// Caption of the check box beside a nullable parameter; its tool tip explains that a
        /// checked box leaves the parameter unused.
        /// </summary>
        public string NullCheckBoxText
        {
            get { return "Не задано"; }
        }

        public string NullCheckBoxToolTip
        {
            get { return "Параментр не используется, если флаг установлен"; }
        }

        public string NullValueText
        {
            get { return "без значения"; }
        }

        /// <summary>
        /// Only the connecting word between the current page number and the total page count, so
        /// the toolbar reads, for example, "3 из 10".
        /// </summary>
        public string PageOf
        {
            get { return @"из"; }
        }

        public string PageSetupButtonToolTip
        {
            get { return "Параметры страницы"; }
        }

        public string PageSetupMenuItemText
        {
            get { return "Параметры страницы"; }
        }

        public string ParameterAreaButtonToolTip
        {
            get { return "Параметры отчета"; }
        }

        /// <summary>
        /// This and UserNamePrompt label the fields of the credentials area reached through
        /// ChangeCredentialsText.
        /// </summary>
        public string PasswordPrompt
        {
            get { return "Пароль"; }
        }

        public string PreviousPageButtonToolTip
        {
            get { return "Предыдущая страница"; }
        }

        public string PrintButtonToolTip
        {
            get { return "Печать"; }
        }

        public string PrintLayoutButtonToolTip
        {
            get { return "Предварительный просмотр"; }
        }

        public string PrintLayoutMenuItemText
        {
            get { return "Предварительный просмотр"; }
        }

        public string PrintMenuItemText
        {
            get { return "Печать"; }
        }

        /// <summary>
        /// Displayed while the report is being generated and the user is asked to wait.
        /// </summary>
        public string ProgressText
        {
            get { return "Формирование отчета. Пожалуйста подождите."; }
        }

        public string RefreshButtonToolTip
        {
            get { return "Обновить отчет"; }
        }

        public string RefreshMenuItemText
        {
            get { return "Обновить отчет"; }
        }

        public string SearchTextBoxToolTip
        {
            get { return "Ввести текст для поиска"; }
        }

        public string SelectAValue
        {
            get { return "Выберите значение"; }
        }

        public string SelectAll
        {
            get { return "Выбрать все"; }
        }

        /// <summary>
        /// The Stop command cancels a refresh in progress, so its button and menu texts match the
        /// refresh wording.
        /// </summary>
        public string StopButtonToolTip
        {
            get { return "Остановить обновление"; }
        }

        public string StopMenuItemText
        {
            get { return "Остановить обновление"; }
        }

        public string TextNotFound
        {
            get { return "По заданному критерию ничего не найдено"; }
        }

        /// <summary>
        /// Tool tip for the total page count shown after the PageOf word.
        /// </summary>
        public string TotalPagesToolTip
        {
            get { return "Всего страниц"; }
        }

        public string TrueValueText
        {
            get { return "Да"; }
        }

        public string UserNamePrompt
        {
            get { return "Имя пользователя"; }
        }

        public string ViewReportButtonText
        {
            get { return "Посмотреть отчет"; }
        }

        public string ViewReportButtonToolTip
        {
            get { return "Посмотреть отчет"; }
        }

        public string ZoomControlToolTip
        {
            get { return "Изменение масштаба"; }
        }

        public string ZoomMenuItemText
        {
            get { return "Изменение масштаба"; }
        }

        /// <summary>
        /// This and ZoomToWholePage name the two fit-to-page entries in the zoom list, "fit page
        /// width" and "whole page".
        /// </summary>
        public string ZoomToPageWidth
        {
            get { return "По ширине страницы"; }
        }

        public string ZoomToWholePage
        {
            get { return "Страница целиком"; }
        }

        #endregion
    }
}
