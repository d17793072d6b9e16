// Stand-in for Microsoft.Practices.EnterpriseLibrary.Validation.SelfValidationAttribute (Enterprise Library).
using System;

namespace Microsoft.Practices.EnterpriseLibrary.Validation
{
    /// <summary>
    /// Помечает метод void M(ValidationResults) класса с HasSelfValidation как проверку набора правил Ruleset.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class SelfValidationAttribute : Attribute
    {
        private string _ruleset = string.Empty;

        /// <summary>Набор правил; пустая строка — набор по умолчанию.</summary>
        public string Ruleset
        {
            get { return _ruleset; }
            set { _ruleset = value ?? string.Empty; }
        }
    }
}
