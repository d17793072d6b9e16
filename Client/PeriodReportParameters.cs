/*
 * Collects one date period for a report and hands it to SearchBegin subscribers when the build
 * button is pressed. StartDate and EndDate read the first and second entries of the interval
 * control's Interval and drop the time of day. The click handler gathers problems into the event's
 * ValidationResults instead of throwing, leaving the subscriber to decide what to do with a bad
 * period.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraPrintingLinks;
using GALBERIX.ValidationErrors;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace Client.Controls
{
    /// <summary>
    /// Параметры отчета за период: начало и конец периода (включительно)
    /// </summary>
    public partial class PeriodReportParameters : UserControl, IEntitySearch
    {
        public event SearchEventHandler SearchBegin;

        public PeriodReportParameters()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Начало периода
        /// </summary>
        public DateTime StartDate
        {
            // .Date truncates to midnight, so 15:30 on a day becomes 00:00 of that same day.
            get { return _interval.Interval[0].Date; }
        }

        /// <summary>
        /// Конец периода
        /// </summary>
        public DateTime EndDate
        {
            get { return _interval.Interval[1].Date; }
        }

        /// <summary>
        /// Проверяет период и передает его в аргументах "StartDate" и "EndDate"
        /// </summary>
        private void _searchButton_Click(object sender, EventArgs e)
        {
            if (SearchBegin == null)
                return;
            SearchEventExtArgs args = new SearchEventExtArgs();
            try
            {
                // Equal dates pass as a one-day period; a reversed period is reported, but both
                // dates are still added to Args.
                if (EndDate < StartDate)
                    args.ValidationResults.AddResult(new ValidationResult("\"Период\": конечная дата меньше начальной", null, null, null, null));
                args.Args.Add("StartDate", StartDate);
                args.Args.Add("EndDate", EndDate);
            }
            catch (BusinessLogicException ex)
            {
                // A BusinessLogicException raised while reading the dates becomes validation
                // results; any argument already added stays.
                args.ValidationResults.AddAllResults(ex.ValidationResults);
            }
            // Raised even when validation failed, so the subscriber must check ValidationResults
            // first.
            SearchBegin(args);
        }

        public void PrintHeader(CompositeLink CompositeLink)
        {
        }
    }
}
