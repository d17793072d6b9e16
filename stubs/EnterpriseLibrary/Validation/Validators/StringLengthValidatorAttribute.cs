// Stand-in for Microsoft.Practices.EnterpriseLibrary.Validation.Validators.StringLengthValidatorAttribute (Enterprise Library).
using System;

namespace Microsoft.Practices.EnterpriseLibrary.Validation.Validators
{
    /// <summary>Атрибут проверки длины строки.</summary>
    public sealed class StringLengthValidatorAttribute : ValueValidatorAttribute
    {
        private readonly int _lowerBound;
        private readonly RangeBoundaryType _lowerBoundType;
        private readonly int _upperBound;
        private readonly RangeBoundaryType _upperBoundType;

        /// <summary>Длина не больше upperBound.</summary>
        public StringLengthValidatorAttribute(int upperBound)
            : this(0, RangeBoundaryType.Ignore, upperBound, RangeBoundaryType.Inclusive)
        {
        }

        /// <summary>Длина от lowerBound до upperBound включительно.</summary>
        public StringLengthValidatorAttribute(int lowerBound, int upperBound)
            : this(lowerBound, RangeBoundaryType.Inclusive, upperBound, RangeBoundaryType.Inclusive)
        {
        }

        /// <summary>Длина в пределах с заданным видом границ.</summary>
        public StringLengthValidatorAttribute(int lowerBound, RangeBoundaryType lowerBoundType,
            int upperBound, RangeBoundaryType upperBoundType)
        {
            _lowerBound = lowerBound;
            _lowerBoundType = lowerBoundType;
            _upperBound = upperBound;
            _upperBoundType = upperBoundType;
        }

        /// <summary>Создает StringLengthValidator с пределами атрибута.</summary>
        protected override Validator DoCreateValidator(Type targetType)
        {
            // The rule is never negated here, unlike Enterprise Library, whose attribute hands its
            // Negated setting to the validator.
            return new StringLengthValidator(_lowerBound, _lowerBoundType, _upperBound, _upperBoundType);
        }
    }
}
