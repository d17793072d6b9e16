/*
 * Checks that a date falls no later than the current local day, comparing calendar days only. The
 * validation framework calls DoValidate for each value. A null value passes, and a value of any
 * type other than a date throws instead of adding a result. A failing date adds one result,
 * carrying this validator's message template, the current target and the key.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace GALBERIX.ValidationErrors
{
    /// <summary>
    /// Проверка, что дата не позже текущего дня
    /// </summary>
    public class DateTimeBelowEqualsTodayValidator : ValueValidator
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        public DateTimeBelowEqualsTodayValidator()
            : this(string.Empty)
        {
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="messageTemplate">Шаблон уведомления</param>
        public DateTimeBelowEqualsTodayValidator(string messageTemplate)
            : base(messageTemplate, string.Empty, true)
        {
        }

        /// <summary>
        /// Шаблон уведомления об ошибке с указанием условия
        /// </summary>
        protected override string DefaultNegatedMessageTemplate
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Шаблон уведомления об ошибке без указания условия
        /// </summary>
        protected override string DefaultNonNegatedMessageTemplate
        {
            get { return string.Empty; }
        }

        protected override void DoValidate(
            object objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            // A missing value counts as valid and adds no result.
            if (objectToValidate == null) return;

            DateTime date;
            // A string or any other non-date type throws here instead of being reported as a
            // validation failure.
            if (objectToValidate is DateTime)
                date = (DateTime)objectToValidate;
            else if (objectToValidate is DateTime?)
                date = ((DateTime?)objectToValidate).Value;
            else
                throw new InvalidCastException(
                    "DateTimeBelowEqualsTodayValidator: невозможно привести тип к DateTime");

            // Times of day are dropped before comparing, so a value late today passes while any
            // time tomorrow fails.
            if (date.Date > DateTime.Today)
                validationResults.AddResult(
                    new ValidationResult(MessageTemplate, currentTarget, key, null, this));
        }
    }
}
