// Stand-in for Microsoft.Practices.EnterpriseLibrary.Validation.Validators.ValueValidator (Enterprise Library).
namespace Microsoft.Practices.EnterpriseLibrary.Validation.Validators
{
    /// <summary>Валидатор значения, правило которого может быть обращено (Negated).</summary>
    public abstract class ValueValidator : Validator
    {
        private readonly bool _negated;

        /// <summary>Создает валидатор значения.</summary>
        protected ValueValidator(string messageTemplate, string tag, bool negated)
            : base(messageTemplate, tag)
        {
            _negated = negated;
        }

        /// <summary>Истина, если правило обращено.</summary>
        public bool Negated { get { return _negated; } }

        /// <summary>Шаблон по умолчанию для обращенного или прямого правила.</summary>
        protected override string DefaultMessageTemplate
        {
            get { return _negated ? DefaultNegatedMessageTemplate : DefaultNonNegatedMessageTemplate; }
        }

        /// <summary>Шаблон по умолчанию для обращенного правила.</summary>
        protected abstract string DefaultNegatedMessageTemplate { get; }

        /// <summary>Шаблон по умолчанию для прямого правила.</summary>
        protected abstract string DefaultNonNegatedMessageTemplate { get; }

        /// <summary>Добавляет нарушение, если значение не удовлетворяет правилу с учетом Negated.</summary>
        protected void Report(bool ruleHolds, object objectToValidate, object currentTarget, string key,
            ValidationResults validationResults)
        {
            if (ruleHolds == _negated)
                validationResults.AddResult(
                    new ValidationResult(GetMessage(objectToValidate, key), currentTarget, key, Tag, this));
        }
    }
}
