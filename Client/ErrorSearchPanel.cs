/*
 * Builds a search request for the error log from the date interval and user name typed in the
 * panel, and hands it to SearchBegin subscribers.
 */
using System;
using System.Windows.Forms;
using Client.Controls;
using DevExpress.XtraPrintingLinks;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace Client
{
    /// <summary>
    /// Поиск в журнале ошибок: интервал дат и начало имени пользователя.
    /// </summary>
    public partial class ErrorSearchPanel : UserControl, IEntitySearch
    {
        public event SearchEventHandler SearchBegin;

        public ErrorSearchPanel()
        {
            InitializeComponent();
            // The interval starts as today to today, so an unchanged search covers the current
            // day.
            _interval.IsInterval = true;
            _interval.FixedState = true;
            _interval.Date = DateTime.Today;
            _interval.EndDate = DateTime.Today;
        }

        public void PrintHeader(CompositeLink CompositeLink)
        {
        }

        /// <summary>
        /// Условие: события с начала первого дня по конец последнего, имя пользователя по началу;
        /// незаданный или перевернутый интервал - ошибка проверки.
        /// </summary>
        private void _searchButton_Click(object sender, EventArgs e)
        {
            if (SearchBegin == null)
                return;
            SearchEventArgs args = new SearchEventArgs();
            // An unset or reversed interval adds a validation result instead of date conditions,
            // but the request is still raised and any user condition still added, so the handler
            // decides what to do with the errors.
            if (_interval.Date == null || _interval.EndDate == null || _interval.Date > _interval.EndDate)
            {
                args.ValidationResults.AddResult(new ValidationResult("\"Дата\": начальная дата интервала не задана или больше конечной", null, null, null, null));
            }
            else
            {
                args.Condition.Conditions.Add(new Condition("_date", Comparison.GreaterOrEqual, _interval.Date.Value.Date));
                // The upper bound is midnight after the end day and is exclusive: days 5 to 7 give
                // date >= day 5 00:00 and date < day 8 00:00, so events late on day 7 are
                // included.
                args.Condition.Conditions.Add(new Condition("_date", Comparison.Less, _interval.EndDate.Value.Date.AddDays(1)));
            }
            if (_userTextEdit.Text.Trim().Length > 0)
                args.Condition.Conditions.Add(new Condition("_username", Comparison.Equal, _userTextEdit.Text.Trim() + "%"));
            SearchBegin(args);
        }
    }
}
