using System.Collections.Generic;
using System.Runtime.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace GALBERIX.ValidationErrors
{
    /// <summary>
    /// Результаты бизнес-проверок для передачи через WCF / WP7
    /// </summary>
    [DataContract]
    public class BusinessLogicError
    {
        /// <summary>
        /// Enterprise Library: Validation Application Block result object.
        /// </summary>
        /// <remarks>This member is hidden from the WCF serialization mechanism to avoid backwards compatibility issues between different versions of the application.</remarks>
        private ValidationResults _validationResults;

        /// <summary>
        /// List of validation messages that are semantically equivalent to ValidationResults.
        /// </summary>
        [DataMember] private List<string> _validationMessages;

        /// <summary>
        /// Enterprise Library: Validation Application Block result object.
        /// </summary>
        /// <remarks>This property is hidden from the WCF serialization mechanism to avoid backwards compatibility issues between different versions of the application.</remarks>
        public ValidationResults ValidationResults
        {
            get
            {
                if (_validationResults == null)
                {
                    // Create validation results instance from list of strings.
                    _validationResults = new ValidationResults();
                    // After deserialization only _validationMessages is set, so the results are
                    // rebuilt lazily from it. Each message becomes a result with no target, key or
                    // validator. For example, two strings give two results holding only their
                    // messages.
                    foreach (string message in _validationMessages)
                        _validationResults.AddResult(new ValidationResult(message, null, null, null, null));
                }

                // The rebuilt object is cached, so later calls return the same instance and
                // messages added afterwards are not picked up.
                return _validationResults;
            }
        }

        /// <summary>
        /// Creates an instance of BusinessLogicError.
        /// </summary>
        /// <param name="results">Result of business rules validation.</param>
        public BusinessLogicError(ValidationResults results)
        {
            _validationResults = results;

            // Only message text goes on the wire; keys, targets and tags are lost across the
            // service boundary.
            _validationMessages = new List<string>();
            // A null results argument makes this loop throw, so the constructor needs a non-null
            // value.
            foreach (ValidationResult result in _validationResults)
            {
                _validationMessages.Add(result.Message);
            }
        }
    }
}
