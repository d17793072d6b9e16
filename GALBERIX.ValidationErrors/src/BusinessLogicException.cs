using System;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace GALBERIX.ValidationErrors
{
    /// <summary>
    /// Бизнес-ошибки логики
    /// </summary>
    [Serializable]
    public sealed class BusinessLogicException : Exception
    {
         /// <summary>
         /// This field has no special serialization handling, so sending the exception across a
         /// boundary requires ValidationResults to be serializable too.
         /// </summary>
         private ValidationResults _validationResults;

        /// <summary>
        /// Creates an instance of BusinessLogicException.
        /// </summary>
        /// <param name="message">Message describing what happened during the business logic processin in this layer.</param>
        public BusinessLogicException(string message)
            :base(message)
        {
            _validationResults = new ValidationResults();
            // A single message becomes one result with no target, key or validator, so handlers
            // can read ValidationResults in either case.
            _validationResults.AddResult(new ValidationResult(message, null, null, null, null));
        }

        /// <summary>
        /// Creates an instance of BusinessLogicException.
        /// </summary>
        /// <param name="results">Result of business rules validation.</param>
        public BusinessLogicException(ValidationResults results)
        {
            // Stored by reference without a null check; the base message stays at the default
            // text.
            _validationResults = results;
        }
        public ValidationResults ValidationResults
        {
            get { return _validationResults; }
        }
    }
}
