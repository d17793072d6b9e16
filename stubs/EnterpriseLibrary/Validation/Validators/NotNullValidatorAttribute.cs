// Stand-in for Microsoft.Practices.EnterpriseLibrary.Validation.Validators.NotNullValidatorAttribute (Enterprise Library).
using System;

namespace Microsoft.Practices.EnterpriseLibrary.Validation.Validators
{
    /// <summary>Атрибут проверки, что значение задано.</summary>
    public sealed class NotNullValidatorAttribute : ValueValidatorAttribute
    {
        /// <summary>Создает NotNullValidator.</summary>
        protected override Validator DoCreateValidator(Type targetType)
        {
            return new NotNullValidator();
        }
    }
}
