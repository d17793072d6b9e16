// Stand-in for Microsoft.Practices.EnterpriseLibrary.Validation.Validators.NotNullValidator (Enterprise Library).
namespace Microsoft.Practices.EnterpriseLibrary.Validation.Validators
{
    /// <summary>Проверка, что значение задано (не null).</summary>
    public class NotNullValidator : ValueValidator
    {
        /// <summary>Создает проверку на null.</summary>
        public NotNullValidator()
            : base(null, null, false)
        {
        }

        /// <summary>Шаблон по умолчанию для обращенного правила.</summary>
        protected override string DefaultNegatedMessageTemplate { get { return "Значение должно быть пустым"; } }

        /// <summary>Шаблон по умолчанию для прямого правила.</summary>
        protected override string DefaultNonNegatedMessageTemplate { get { return "Значение не задано"; } }

        /// <summary>Нарушение, если значение равно null.</summary>
        protected override void DoValidate(
            object objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            Report(objectToValidate != null, objectToValidate, currentTarget, key, validationResults);
        }
    }
}
