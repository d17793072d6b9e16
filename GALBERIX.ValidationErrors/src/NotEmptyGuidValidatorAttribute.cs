namespace GALBERIX.ValidationErrors
{
    /// <summary>
    /// Проверка Guida на не пустое значение.
    /// </summary>
    public class NotEmptyGuidValidatorAttribute : Microsoft.Practices.EnterpriseLibrary.Validation.Validators.ValueValidatorAttribute
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        public NotEmptyGuidValidatorAttribute()
        {
        }

        /// <summary>
        /// Создание валидатора
        /// </summary>
        /// <param name="targetType">Тип целевого объекта</param>
        /// <returns>Возвращает валидатор</returns>
        protected override Microsoft.Practices.EnterpriseLibrary.Validation.Validator DoCreateValidator(
            System.Type targetType)
        {
            // An empty MessageTemplate uses the parameterless NotEmptyGuidValidator, which keeps
            // that validator's own default message.
            if (!string.IsNullOrEmpty(MessageTemplate))
                return new NotEmptyGuidValidator(MessageTemplate);
            else
                return new NotEmptyGuidValidator();
        }
    }
}
