// Stand-in for Microsoft.Practices.EnterpriseLibrary.Validation.Validators.ValidatorAttribute (Enterprise Library).
using System;

namespace Microsoft.Practices.EnterpriseLibrary.Validation.Validators
{
    /// <summary>
    /// Базовый атрибут-валидатор поля или свойства: набор правил, шаблон сообщения и создание валидатора.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = true, Inherited = true)]
    public abstract class ValidatorAttribute : Attribute
    {
        private string _ruleset = string.Empty;
        private string _messageTemplate;

        /// <summary>Набор правил; пустая строка — набор по умолчанию.</summary>
        public string Ruleset
        {
            get { return _ruleset; }
            set { _ruleset = value ?? string.Empty; }
        }

        /// <summary>Шаблон сообщения о нарушении.</summary>
        public string MessageTemplate
        {
            get { return _messageTemplate; }
            set { _messageTemplate = value; }
        }

        /// <summary>Создает валидатор для члена типа targetType.</summary>
        protected abstract Validator DoCreateValidator(Type targetType);

        /// <summary>Создает валидатор и задает ему шаблон сообщения атрибута, если он указан.</summary>
        public Validator CreateValidator(Type targetType)
        {
            Validator validator = DoCreateValidator(targetType);
            if (!string.IsNullOrEmpty(_messageTemplate))
                validator.MessageTemplate = _messageTemplate;
            return validator;
        }
    }
}
