using System;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace GALBERIX.ValidationErrors
{
    /// <summary>
    /// Carries validation results like BusinessLogicException but is neither sealed nor marked
    /// Serializable.
    /// </summary>
    public class ProgramLogicException : Exception
    {
        private ValidationResults _validationResults;

        /// <summary>
        /// Creates an instance of ProgramLogicException.
        /// </summary>
        /// <param name="message">Message describing what happened during the program logic processing.</param>
        public ProgramLogicException(string message)
            : base(message)
        {
            _validationResults = new ValidationResults();
            // A single result with no target, key or validator, so callers can always read
            // ValidationResults for the message.
            _validationResults.AddResult(new ValidationResult(message, null, null, null, null));
        }

        /// <summary>
        /// Creates an instance of ProgramLogicException.
        /// </summary>
        /// <param name="results">Result of validation.</param>
        public ProgramLogicException(ValidationResults results)
        {
            // The results are stored as given; this constructor leaves the base message at its
            // default and does not guard against null.
            _validationResults = results;
        }

        public ValidationResults ValidationResults
        {
            get { return _validationResults; }
        }
    }
}
