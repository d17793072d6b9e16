using System;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace GALBERIX.ValidationErrors
{
    /// <summary>
    /// Проверка, что Guid не пустой
    /// </summary>
    public class NotEmptyGuidValidator : ValueValidator
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        public NotEmptyGuidValidator()
            : this(string.Empty)
        {
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="messageTemplate">Шаблон уведомления</param>
        public NotEmptyGuidValidator(string messageTemplate)
            : base(messageTemplate, string.Empty, false)
        {
        }

        /// <summary>
        /// Шаблон уведомления об ошибке с указанием условия
        /// </summary>
        protected override string DefaultNegatedMessageTemplate
        {
            get { return "Значение должно быть пустым"; }
        }

        /// <summary>
        /// Шаблон уведомления об ошибке без указания условия
        /// </summary>
        protected override string DefaultNonNegatedMessageTemplate
        {
            get { return "Значение не задано"; }
        }

        protected override void DoValidate(
            object objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            // Пустой Guid и null (Guid? без значения) считаются незаданными.
            if (objectToValidate == null || (Guid)objectToValidate == Guid.Empty)
                validationResults.AddResult(
                    new ValidationResult(MessageTemplate, currentTarget, key, null, this));
        }
    }
}
