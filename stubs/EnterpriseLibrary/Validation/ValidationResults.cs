// Stand-in for Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResults (Enterprise Library).
using System;
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Practices.EnterpriseLibrary.Validation
{
    /// <summary>Набор результатов проверки; пустой набор означает, что проверка пройдена.</summary>
    [Serializable]
    public class ValidationResults : IEnumerable<ValidationResult>
    {
        private readonly List<ValidationResult> _results = new List<ValidationResult>();

        /// <summary>Истина, если нарушений нет.</summary>
        public bool IsValid { get { return _results.Count == 0; } }

        /// <summary>Число нарушений.</summary>
        public int Count { get { return _results.Count; } }

        /// <summary>Добавляет одно нарушение.</summary>
        public void AddResult(ValidationResult validationResult)
        {
            _results.Add(validationResult);
        }

        /// <summary>Добавляет все нарушения из другого набора.</summary>
        public void AddAllResults(IEnumerable<ValidationResult> sourceValidationResults)
        {
            _results.AddRange(sourceValidationResults);
        }

        /// <summary>Перебирает нарушения в порядке добавления.</summary>
        public IEnumerator<ValidationResult> GetEnumerator()
        {
            return _results.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
