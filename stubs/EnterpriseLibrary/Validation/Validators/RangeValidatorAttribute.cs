// Stand-in for Microsoft.Practices.EnterpriseLibrary.Validation.Validators.RangeValidatorAttribute (Enterprise Library).
using System;
using System.Globalization;

namespace Microsoft.Practices.EnterpriseLibrary.Validation.Validators
{
    /// <summary>Атрибут проверки диапазона.</summary>
    public sealed class RangeValidatorAttribute : ValueValidatorAttribute
    {
        private readonly IComparable _lowerBound;
        private readonly RangeBoundaryType _lowerBoundType;
        private readonly IComparable _upperBound;
        private readonly RangeBoundaryType _upperBoundType;

        /// <summary>Диапазон целых чисел.</summary>
        public RangeValidatorAttribute(int lowerBound, RangeBoundaryType lowerBoundType,
            int upperBound, RangeBoundaryType upperBoundType)
        {
            _lowerBound = lowerBound;
            _lowerBoundType = lowerBoundType;
            _upperBound = upperBound;
            _upperBoundType = upperBoundType;
        }

        /// <summary>Диапазон значений типа boundsType; границы записаны строками и приводятся к нему.</summary>
        public RangeValidatorAttribute(Type boundsType, string lowerBound, RangeBoundaryType lowerBoundType,
            string upperBound, RangeBoundaryType upperBoundType)
        {
            _lowerBound = ConvertBound(boundsType, lowerBound, lowerBoundType);
            _lowerBoundType = lowerBoundType;
            _upperBound = ConvertBound(boundsType, upperBound, upperBoundType);
            _upperBoundType = upperBoundType;
        }

        /// <summary>Создает RangeValidator с границами атрибута.</summary>
        protected override Validator DoCreateValidator(Type targetType)
        {
            // The validator is always built with its rule not negated, whereas Enterprise
            // Library's attribute passes on its Negated setting, which this stub lacks.
            return new RangeValidator(_lowerBound, _lowerBoundType, _upperBound, _upperBoundType);
        }

        /// <summary>Приводит строковую границу к типу; неиспользуемая граница не приводится.</summary>
        private static IComparable ConvertBound(Type boundsType, string bound, RangeBoundaryType boundType)
        {
            if (boundType == RangeBoundaryType.Ignore)
                return null;
            return (IComparable)Convert.ChangeType(bound, boundsType, CultureInfo.InvariantCulture);
        }
    }
}
