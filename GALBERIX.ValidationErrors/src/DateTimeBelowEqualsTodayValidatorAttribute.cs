namespace GALBERIX.ValidationErrors
{
    /// <summary>
    /// Проверка даты, что она меньше или равна текущему дню.
    /// </summary>
    public class DateTimeBelowEqualsTodayValidatorAttribute :
        Microsoft.Practices.EnterpriseLibrary.Validation.Validators.ValueValidatorAttribute
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        public DateTimeBelowEqualsTodayValidatorAttribute()
        {
        }

        /// <summary>
        /// Создание валидатора проверки типа DateTime
        /// </summary>
        /// <param name="targetType">Тип целевого объекта</param>
        /// <returns>Возвращает валидатор DateTimeBelowEqualsTodayValidator</returns>
        protected override Microsoft.Practices.EnterpriseLibrary.Validation.Validator DoCreateValidator(
            System.Type targetType)
        {
            // An empty or null MessageTemplate falls back to the parameterless constructor, so the
            // validator is built with an empty template instead of a null one.
            if (!string.IsNullOrEmpty(MessageTemplate))
                return new DateTimeBelowEqualsTodayValidator(MessageTemplate);
            else
                return new DateTimeBelowEqualsTodayValidator();
        }
    }
}
