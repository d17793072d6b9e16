// Stand-in for Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResult (Enterprise Library).
using System;

namespace Microsoft.Practices.EnterpriseLibrary.Validation
{
    /// <summary>Одно нарушение правила проверки: текст, проверенный объект, имя члена, метка и валидатор.</summary>
    [Serializable]
    public class ValidationResult
    {
        private readonly string _message;
        [NonSerialized] private readonly object _target;
        private readonly string _key;
        private readonly string _tag;
        [NonSerialized] private readonly Validator _validator;

        /// <summary>Создает результат проверки.</summary>
        public ValidationResult(string message, object target, string key, string tag, Validator validator)
        {
            _message = message;
            _target = target;
            _key = key;
            _tag = tag;
            _validator = validator;
        }

        /// <summary>Текст нарушения.</summary>
        public string Message { get { return _message; } }

        /// <summary>Объект, в котором найдено нарушение.</summary>
        public object Target { get { return _target; } }

        /// <summary>Имя проверенного поля или свойства.</summary>
        public string Key { get { return _key; } }

        /// <summary>Метка валидатора.</summary>
        public string Tag { get { return _tag; } }

        /// <summary>Валидатор, который нашел нарушение.</summary>
        public Validator Validator { get { return _validator; } }
    }
}
