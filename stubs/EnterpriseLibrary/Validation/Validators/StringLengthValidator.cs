// Stand-in for Microsoft.Practices.EnterpriseLibrary.Validation.Validators.StringLengthValidator (Enterprise Library).
namespace Microsoft.Practices.EnterpriseLibrary.Validation.Validators
{
    /// <summary>Проверка, что длина строки лежит в пределах; null — нарушение.</summary>
    public class StringLengthValidator : RangeValidator
    {
        /// <summary>Создает проверку длины.</summary>
        public StringLengthValidator(int lowerBound, RangeBoundaryType lowerBoundType,
            int upperBound, RangeBoundaryType upperBoundType)
            : base(lowerBound, lowerBoundType, upperBound, upperBoundType)
        {
        }

        /// <summary>Шаблон по умолчанию для обращенного правила.</summary>
        protected override string DefaultNegatedMessageTemplate { get { return "Длина строки не должна попадать в пределы"; } }

        /// <summary>Шаблон по умолчанию для прямого правила.</summary>
        protected override string DefaultNonNegatedMessageTemplate { get { return "Длина строки вне пределов"; } }

        /// <summary>Проверяет длину строки как значение диапазона.</summary>
        protected override void DoValidate(
            object objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            string text = objectToValidate as string;
            base.DoValidate(text == null ? null : (object)text.Length, currentTarget, key, validationResults);
        }
    }
}
