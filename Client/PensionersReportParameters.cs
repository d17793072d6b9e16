/*
 * A user control that takes a report period from _writeOutInterval and, when the button is
 * clicked, checks that the period's end comes after its start, then raises SearchBegin. If the
 * period is valid, the event arguments carry two AND-joined condition trees: one for benefits
 * under "benefitCondition" and one for prescriptions under "prescriptionCondition". The condition
 * builders and StartDate/EndDate all read Interval, with index 0 as the start and index 1 as the
 * end, using only the date part.
 */
using System;
using System.Windows.Forms;
using Client.Controls;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using DevExpress.XtraPrintingLinks;
using GALBERIX.ValidationErrors;

namespace Client
{
    /// <summary>
    /// Параметры формирования отчета
    /// </summary>
    public partial class PensionersReportParameters : UserControl, IEntitySearch
    {
        #region События

        /// <summary>
        /// Raised by the search button with SearchEventExtArgs holding either validation errors or
        /// the condition trees.
        /// </summary>
        public event SearchEventHandler SearchBegin;

        #endregion События

        #region Конструкторы

        public PensionersReportParameters()
        {
            InitializeComponent();
        }

        #endregion Конструкторы

        #region Обработчики событий

        private void _searchButton_Click(object sender, EventArgs e)
        {
            // With no subscriber, nothing is validated or built.
            if (SearchBegin != null)
            {
                SearchEventExtArgs args = new SearchEventExtArgs();
                ValidationResults errors = ValidateConditions();
                if (errors != null && !errors.IsValid)
                {
                    // Errors are copied into the event args so the subscriber can show them.
                    args.ValidationResults.AddAllResults(errors);
                }

                // Condition trees are added only for a valid period, but SearchBegin is raised
                // either way.
                if (errors.IsValid)
                {
                    LogicalOperation benefitCondition = new LogicalOperation(LogicalOperationType.And);
                    args.Args.Add("benefitCondition", benefitCondition);
                    CreateBenefitConditions(benefitCondition);

                    LogicalOperation prescriptionCondition = new LogicalOperation(LogicalOperationType.And);
                    args.Args.Add("prescriptionCondition", prescriptionCondition);
                    CreatePrescriptionConditions(prescriptionCondition);
                }

                SearchBegin(args);
            }
        }

        #endregion Обработчики событий

        #region Методы

        /// <summary>
        /// Проверка корректности введенных параметров
        /// </summary>
        private ValidationResults ValidateConditions()
        {
            ValidationResults result = new ValidationResults();
            try
            {
                // Equal bounds fail too, so a period that starts and ends at the same moment is
                // rejected.
                if(_writeOutInterval.Interval[0] >= _writeOutInterval.Interval[1])
                {
                    result.AddResult(new ValidationResult("\"Дата\": Конечная дата интервала меньше или равна начальной",
                                                          null,
                                                          null,
                                                          null,
                                                          null));
                }
            }
            catch (BusinessLogicException valEx)
            {
                // A BusinessLogicException thrown while reading the interval becomes validation
                // results instead of escaping the click handler.
                result.AddAllResults(valEx.ValidationResults);
            }
            return result;
        }

        /// <summary>
        /// Создание условий для выборки льгот
        /// </summary>
        /// <param name="condition">Корневой объект для условий обычной выборки</param>
        private void CreateBenefitConditions(LogicalOperation condition)
        {
            // {Дата установки льготы} < @end_date [AND]
            condition.Conditions.Add(
                new Condition("_setupDate",
                                Comparison.Less,
                                _writeOutInterval.Interval[1].Date));

            // ( {Дата отмены льготы} >= @start_date  
            //   OR {Дата отмены льготы} IS NULL ) [AND]
            LogicalOperation cancelDateCondition = new LogicalOperation(LogicalOperationType.Or);
            // Together with the set-up condition, this selects benefits that overlap the period:
            // set up before the end and cancelled on or after the start.
            cancelDateCondition.Conditions.Add(
                new Condition("_cancelDate",
                                Comparison.GreaterOrEqual,
                                _writeOutInterval.Interval[0].Date));
            // Comparing with null stands for a cancel date that is not set, so benefits that were
            // never cancelled still match.
            cancelDateCondition.Conditions.Add(
                new Condition("_cancelDate",
                                Comparison.Equal,
                                null));
            // The OR group is added as one child of the root AND, so both cancel-date alternatives
            // sit under the set-up condition.
            condition.Conditions.Add(cancelDateCondition);
        }

        /// <summary>
        /// Создание условий для выборки рецептов
        /// </summary>
        /// <param name="condition">Корневой объект для условий обычной выборки</param>
        private void CreatePrescriptionConditions(LogicalOperation condition)
        {
            // {Дата рецепта} >= @start_date [AND]
            condition.Conditions.Add(
                new Condition("_releaseDate",
                                Comparison.GreaterOrEqual,
                                _writeOutInterval.Interval[0].Date));

            // {Дата рецепта} < @end_date
            condition.Conditions.Add(
                new Condition("_releaseDate",
                                Comparison.Less,
                                _writeOutInterval.Interval[1].Date));
        }

        #endregion Методы

        #region Свойства

        public DateTime StartDate
        {
            // Date drops the time of day, matching the day-level bounds used in the conditions.
            get { return _writeOutInterval.Interval[0].Date; }
        }

        public DateTime EndDate
        {
            get { return _writeOutInterval.Interval[1].Date; }
        }

        #endregion Свойства

        #region IEntitySearch Members

        /// <summary>
        /// Left empty, so this control adds no header to the printed composite link.
        /// </summary>
        public void PrintHeader(CompositeLink CompositeLink)
        {
        }

        #endregion
    }
}
