// Stand-in for Microsoft.Practices.EnterpriseLibrary.Validation.Validator (Enterprise Library).
using System;

namespace Microsoft.Practices.EnterpriseLibrary.Validation
{
    /// <summary>Базовый валидатор: шаблон сообщения, метка и проверка значения.</summary>
    public abstract class Validator
    {
        private string _messageTemplate;
        private string _tag;

        /// <summary>Создает валидатор с шаблоном сообщения и меткой.</summary>
        protected Validator(string messageTemplate, string tag)
        {
            _messageTemplate = messageTemplate;
            _tag = tag;
        }

        /// <summary>Шаблон сообщения; пустой заменяется шаблоном по умолчанию.</summary>
        public string MessageTemplate
        {
            get { return string.IsNullOrEmpty(_messageTemplate) ? DefaultMessageTemplate : _messageTemplate; }
            set { _messageTemplate = value; }
        }

        /// <summary>Метка, переносимая в результаты.</summary>
        public string Tag { get { return _tag; } }

        /// <summary>Шаблон сообщения по умолчанию.</summary>
        protected abstract string DefaultMessageTemplate { get; }

        /// <summary>Проверяет значение члена объекта currentTarget и добавляет нарушения в validationResults.</summary>
        protected abstract void DoValidate(
            object objectToValidate, object currentTarget, string key, ValidationResults validationResults);

        /// <summary>Точка вызова DoValidate для Validation.</summary>
        internal void Validate(
            object objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            DoValidate(objectToValidate, currentTarget, key, validationResults);
        }

        /// <summary>Текст нарушения: шаблон, в который подставлены {0} значение, {1} имя члена, {2} метка.</summary>
        protected string GetMessage(object objectToValidate, string key)
        {
            string template = MessageTemplate ?? string.Empty;
            try
            {
                return string.Format(template, objectToValidate, key, Tag);
            }
            catch (FormatException)
            {
                return template;
            }
        }
    }
}
