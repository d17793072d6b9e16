/*
 * Lets the user pick a month and a four-digit year and, when the button is clicked, turns that
 * choice into a date range on _releaseDate for a search. The constructor fills the month list and
 * sets the year to the current one. The click handler creates new SearchEventArgs and has
 * CreateConditions append the two bounds to args.Condition. It then copies any validation failures
 * into the args and raises SearchBegin.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.ConstRefs;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using Client.Controls;

namespace Client
{
    /// <summary>
    /// Представляет контрол для построения отчета за мясяц
    /// </summary>
    public partial class BuhReportParams : UserControl, IEntitySearch
    {
        
        #region .ctor

        /// <summary>
        /// Инициалищирует новый экземпляр <see cref="BuhReportParams"/>.
        /// </summary>
        public BuhReportParams()
        {
            InitializeComponent();

            // Ids 1 to 12 are the calendar month numbers; CreateConditions passes the selected Id
            // straight to the DateTime constructor and to its switch, so they must stay in that
            // range.
            List<Ref> months = new List<Ref>();
            months.Add(new Ref(1, "январь"));
            months.Add(new Ref(2, "февраль"));
            months.Add(new Ref(3, "март"));
            months.Add(new Ref(4, "апрель"));
            months.Add(new Ref(5, "май"));
            months.Add(new Ref(6, "июнь"));
            months.Add(new Ref(7, "июль"));
            months.Add(new Ref(8, "август"));
            months.Add(new Ref(9, "сентябрь"));
            months.Add(new Ref(10, "октябрь"));
            months.Add(new Ref(11, "ноябрь"));
            months.Add(new Ref(12, "декабрь"));

            // Each Ref shows its Value text, and its Id serves as the value.
            _monthComboBox.DisplayMember = "Value";
            _monthComboBox.ValueMember = "Id";
            _monthComboBox.DataSource = months;

            // Overrides the fixed year set in the designer, so the control opens on the current
            // year.
            _yearTextEdit.EditValue = DateTime.Today.Year;

        }

        #endregion

        #region Properties

        /// <summary>
        /// Возвращает выбранный месяц
        /// </summary>
        public Ref Month
        {
            get
            {
                // The combo box is DropDownList style, so the selection can only be one of the
                // bound month Refs.
                return (Ref)_monthComboBox.SelectedItem;
            }
        }

        /// <summary>
        /// Возвращает выбранный год
        /// </summary>
        public int Year
        {
            get
            {
                // Reads the editor value as text and parses it. ToString throws if the value is
                // null, which is why CreateConditions checks for null first. Int32.Parse throws on
                // text that is not an integer.
                return Int32.Parse(_yearTextEdit.EditValue.ToString());
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Creates the conditions.
        /// </summary>
        private ValidationResults CreateConditions(LogicalOperation condition)
        {

            // An empty result set counts as valid; an entry is added only when no year is set.
            ValidationResults results = new ValidationResults();
            
            // With no year, no bounds are added, so the caller's condition is left unchanged.
            if (_yearTextEdit.EditValue != null)
            {
                // Midnight on the first day of the chosen month.
                DateTime begin = new DateTime(Year, ((Ref)_monthComboBox.SelectedItem).Id.Value, 1);
                DateTime end = new DateTime();
                // Picks the last day of the month. For example, month 2 of Year 2024 ends on day
                // 29 because that is a leap year, while Year 2023 ends on day 28.
                switch(((Ref)_monthComboBox.SelectedItem).Id.Value)
                {
                    case 1:
                        end = new DateTime(Year, 1, 31);
                        break;
                    case 2:
                        if (DateTime.IsLeapYear(Year))
                        {
                            end = new DateTime(Year, 2, 29);  // високосный
                        }
                        else
                        {
                            end = new DateTime(Year, 2, 28);
                        }
                        break;
                    case 3:
                        end = new DateTime(Year, 3, 31);
                        break;
                    case 4:
                        end = new DateTime(Year, 4, 30);
                        break;
                    case 5:
                        end = new DateTime(Year, 5, 31);
                        break;
                    case 6:
                        end = new DateTime(Year, 6, 30);
                        break;
                    case 7:
                        end = new DateTime(Year, 7, 31);
                        break;
                    case 8:
                        end = new DateTime(Year, 8, 31);
                        break;
                    case 9:
                        end = new DateTime(Year, 9, 30);
                        break;
                    case 10:
                        end = new DateTime(Year, 10, 31);
                        break;
                    case 11:
                        end = new DateTime(Year, 11, 30);
                        break;
                    case 12:
                        end = new DateTime(Year, 12, 31);
                        break;
                }
                // The range is added to the caller's condition: from and including midnight of the
                // 1st, up to and including midnight of the last day.
                condition.Conditions.Add(new Condition("_releaseDate", Comparison.GreaterOrEqual, begin));
                condition.Conditions.Add(new Condition("_releaseDate", Comparison.LessOrEqual, end));
                
            }
            else
            {
                // The error is recorded rather than thrown, so the click handler can pass it on to
                // subscribers.
                results.AddResult(
                    new ValidationResult("Не задан год.", null, null, null, null));
            }


            return results;
        }

        #endregion


        #region IEntitySearch Members

        /// <summary>
        /// Raised by the search button with the filled args; a click does nothing if no handler is
        /// attached.
        /// </summary>
        public event SearchEventHandler SearchBegin;

        /// <summary>
        /// Adds nothing to the printed output.
        /// </summary>
        public void PrintHeader(DevExpress.XtraPrintingLinks.CompositeLink CompositeLink)
        {
        }

        #endregion

        private void _searchButton_Click(object sender, EventArgs e)
        {

            if (SearchBegin != null)
            {
                SearchEventArgs args = new SearchEventArgs();

                ValidationResults results = CreateConditions(args.Condition);

                // Only failures are copied into the args.
                if (!results.IsValid)
                {
                    args.ValidationResults.AddAllResults(results);
                }
                
                // Fires even when validation failed. Handlers must check args.ValidationResults
                // before using args.Condition, which then holds no date bounds.
                SearchBegin(args);
            }
        }
    }
}
