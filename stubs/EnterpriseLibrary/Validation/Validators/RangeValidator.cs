// Stand-in for Microsoft.Practices.EnterpriseLibrary.Validation.Validators.RangeValidator (Enterprise Library).
using System;

namespace Microsoft.Practices.EnterpriseLibrary.Validation.Validators
{
    /// <summary>Проверка, что значение лежит в диапазоне; null — нарушение.</summary>
    public class RangeValidator : ValueValidator
    {
        private readonly IComparable _lowerBound;
        private readonly RangeBoundaryType _lowerBoundType;
        private readonly IComparable _upperBound;
        private readonly RangeBoundaryType _upperBoundType;

        /// <summary>Создает проверку диапазона; границы того же типа, что и проверяемое значение.</summary>
        public RangeValidator(IComparable lowerBound, RangeBoundaryType lowerBoundType,
            IComparable upperBound, RangeBoundaryType upperBoundType)
            : base(null, null, false)
        {
            _lowerBound = lowerBound;
            _lowerBoundType = lowerBoundType;
            _upperBound = upperBound;
            _upperBoundType = upperBoundType;
        }

        /// <summary>Шаблон по умолчанию для обращенного правила.</summary>
        protected override string DefaultNegatedMessageTemplate { get { return "Значение {0} не должно попадать в диапазон"; } }

        /// <summary>Шаблон по умолчанию для прямого правила.</summary>
        protected override string DefaultNonNegatedMessageTemplate { get { return "Значение {0} вне диапазона"; } }

        /// <summary>Нарушение, если значение null или вне диапазона.</summary>
        protected override void DoValidate(
            object objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            Report(objectToValidate != null && IsInRange(objectToValidate),
                objectToValidate, currentTarget, key, validationResults);
        }

        /// <summary>Истина, если value не меньше нижней и не больше верхней границы с учетом их вида.</summary>
        private bool IsInRange(object value)
        {
            int lower = _lowerBoundType == RangeBoundaryType.Ignore ? -1 : _lowerBound.CompareTo(value);
            int upper = _upperBoundType == RangeBoundaryType.Ignore ? 1 : _upperBound.CompareTo(value);
            return (lower < 0 || (lower == 0 && _lowerBoundType == RangeBoundaryType.Inclusive))
                && (upper > 0 || (upper == 0 && _upperBoundType == RangeBoundaryType.Inclusive));
        }
    }
}
